/*
 * Pickup that, when touched by an object tagged Player or GodMood, calls the power-up manager
 * method chosen by its own tag, passes the matching duration field, then deactivates itself; a tag
 * matching none of the three branches is still deactivated.
 */
using UnityEngine;

public class Level1NoPrefabPowerUp : MonoBehaviour
{
	public Level1PowerUpManager theLevel1PowerUpManager;
	public int coinValue;
	public bool isCollidingDesu;

	public float x2CoinLength;
	public float normalShieldLength;
	public float goldenShieldLength;
	public float magnetLength;
	public float coinSpinnerLength;

	void Start()
	{

	}

	void Update()
	{
		// Cleared every frame, so the flag blocks only extra trigger calls that arrive before the
		// next Update.
		isCollidingDesu = false;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "GodMood")
		{
			if (isCollidingDesu)
			{
				return;
			}

			isCollidingDesu = true;

			if (gameObject.tag == "Power Up Coin x2")
			{
				theLevel1PowerUpManager.Coinx2PowerUp(x2CoinLength);
			}
			else if (gameObject.tag == "Power Up Coin Spinner")
			{
				theLevel1PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);

			}
			else if (gameObject.tag == "Power Up Normal Shield")
			{
				theLevel1PowerUpManager.ShieldPowerUp(normalShieldLength);
			}

			gameObject.SetActive(false);
		}

	}


}
