/*
 * Coin pickup: when a collider tagged Player, GodMood or BlueShieldMode enters its trigger, it
 * adds coinValue to the Level27LevelManager and deactivates itself.
 */
using UnityEngine;

public class Level27NoPrefabXoins : MonoBehaviour
{
    public Level27LevelManager theLevel27LevelManager;

    public int coinValue;

    public bool playerIsColliding;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reset each frame, so the flag only filters duplicate trigger entries within a single
        // frame.
        playerIsColliding = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding == true)
            {
                return;
            }
            else
            {
                playerIsColliding = true;
                theLevel27LevelManager.AddCoins(coinValue);
                gameObject.SetActive(false);
            }
        }
    }
}
