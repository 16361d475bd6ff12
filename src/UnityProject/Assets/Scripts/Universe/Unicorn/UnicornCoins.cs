/*
 * A coin adds valueOfCoins to the unicorn score manager and deactivates itself when a collider
 * tagged Player or GodMood enters its trigger.
 */
using UnityEngine;

public class UnicornCoins : MonoBehaviour
{
    PlayerController thePlayerController;
    public UnicornScoreManager theUnicornScoreManager;
    public GameObject thePlayer;
    public int valueOfCoins;

    void Start()
    {
    }

    void Update()
    {
        gameObject.SetActive(true);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood")
        {
            theUnicornScoreManager.AddedCoins(valueOfCoins);
            gameObject.SetActive(false);
        }
    }
}
