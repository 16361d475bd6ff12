/*
 * A coin that, on touching a player-tagged collider, adds coinValue to the level manager once and
 * then deactivates itself.
 */
using UnityEngine;

public class Level9996NoPrefabXoins : MonoBehaviour
{
    public Level9996LevelManager theLevel9996LevelManager;
    public int coinValue;
    public bool playerIsColliding;

    // Update is called once per frame
    void Update()
    {
        playerIsColliding = false;
    }

    // if the player collides with coin
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            // The flag is cleared every Update, so a second trigger in the same frame cannot add
            // the coins twice.
            if (playerIsColliding)
            {
                return;
            }

            playerIsColliding = true;
            theLevel9996LevelManager.AddCoins(coinValue);
            this.gameObject.SetActive(false);
        }
    }
}
