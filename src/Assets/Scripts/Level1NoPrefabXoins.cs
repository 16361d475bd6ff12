/*
 * Coin pickup that adds coinValue through the level manager on its first trigger by a Player,
 * GodMood or BlueShieldMode object before the next Update, then deactivates itself.
 */
using UnityEngine;

public class Level1NoPrefabXoins : MonoBehaviour
{
	public Level1LevelManager theLevel1LevelManager;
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
			if (playerIsColliding)
			{
				return;
			}

			playerIsColliding = true;

			theLevel1LevelManager.AddCoins(coinValue);

			gameObject.SetActive(false);
		}
	}

}
