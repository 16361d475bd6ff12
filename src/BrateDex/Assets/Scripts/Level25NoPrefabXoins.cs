/*
 * Coin pickup: a trigger entry by Player, GodMood or BlueShieldMode adds coinValue through
 * Level25LevelManager, then deactivates the coin.
 */
using UnityEngine;

public class Level25NoPrefabXoins : MonoBehaviour
{
    public Level25LevelManager theLevel25LevelManager;

    public int coinValue;

    public bool playerIsColliding;

    void Start()
    {
    }

    void Update()
    {
        playerIsColliding = false;
    }

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
		{

            if (playerIsColliding == true)
            {
                return;
            }

            // Cleared in Update, this blocks double-counting when several trigger entries arrive
            // before then.
            playerIsColliding = true;
            theLevel25LevelManager.AddCoins(coinValue);
            gameObject.SetActive(false);
        }
	}
}
