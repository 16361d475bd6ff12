/*
 * Adds coinValue to the Level4LevelManager once when a player-tagged body enters its trigger, then
 * deactivates itself.
 */
using UnityEngine;

public class Level4NoPrefabXoins : MonoBehaviour
{
    public Level4LevelManager theLevel4LevelManager;
    public int coinValue;
    public bool playerIsColliding;

    void Update()
    {
        playerIsColliding = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // BlueShieldMode counts here too, unlike in the power-up, so a shielded player still
        // collects coins.
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding)
            {
                return;
            }
            playerIsColliding = true;
            theLevel4LevelManager.AddCoins(coinValue);
            gameObject.SetActive(false);
        }
    }
}
