/*
 * Pickup that, when a collider tagged Player or GodMood enters its 2D trigger, adds coinValue to
 * the scene's LevelManager and deactivates itself.
 */
using UnityEngine;

public class Coins : MonoBehaviour
{

    public LevelManager theLevelManager;

    public int coinValue;


    void Start()
    {
        theLevelManager = FindObjectOfType<LevelManager>();
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        // Tags are compared exactly; any other collider is ignored.
        if (other.tag == "Player" || other.tag == "GodMood")
        {
            theLevelManager.AddCoins(coinValue);
            if(!gameObject.GetComponent<SpriteRenderer>()){
                gameObject.SetActive(false);
            }else
            {
                gameObject.SetActive(false);
            }
        }
    }
}
