/*
 * Coin pickup: when a collider tagged Player, GodMood or BlueShieldMode enters the trigger,
 * coinValue is added through the level manager once and the coin is hidden.
 */
using UnityEngine;

public class Level40NoPrefabXoins : MonoBehaviour
{
    public Level40LevelManager theLevel40LevelManager;

    public int coinValue;

    public bool playerIsColliding;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Cleared every frame, so the guard only blocks repeat trigger hits that arrive before the
        // next Update.
        playerIsColliding = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding)
            {
                return;
            }

            // Set before adding coins so a second overlapping collider cannot award the same coin
            // twice.
            playerIsColliding = true;

            theLevel40LevelManager.AddCoins(coinValue);

            gameObject.SetActive(false);

        }
    }
}
