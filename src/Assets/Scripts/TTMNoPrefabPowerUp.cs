/*
 * Turns a scene object into a one-shot pickup: when a player-tagged collider enters its trigger,
 * it plays a sound, starts the power-up matching its own tag on the shared manager with the
 * configured duration, and deactivates itself.
 */
using UnityEngine;

public class TTMNoPrefabPowerUp : MonoBehaviour {

	public TTMPowerUpManager theTTMPowerUpManager;

	public int coinValue; //only for coins, don't touch it


	public bool isCollidingDesu; //basically you need this to avoid collecting more than once if you collect it IMMEDIATELY...

	public float x2CoinLength;
	public float normalShieldLength;
	public float goldenShieldLength;
	public float magnetLength;
	public float coinSpinnerLength;
	public float heavensCoinsLength;

	public AudioSource PUpickUp;

	void Start () {

	}



	void Update () {

		// Cleared every frame, so the guard only blocks repeat triggers arriving before the next
		// Update.
		isCollidingDesu = false;
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode") 
		{

			if (isCollidingDesu)

			{

				return;

			}

			isCollidingDesu = true;

			PUpickUp.Play ();

			if (gameObject.tag == "Power Up Coin x2")

			{

				theTTMPowerUpManager.Coinx2PowerUp (x2CoinLength);


			}

			else if (gameObject.tag == "Power Up Coin Spinner")

			{

				theTTMPowerUpManager.coinSpinnerPowerUp (coinSpinnerLength);
			}

			else if (gameObject.tag == "Power Up Heavens Coins")

			{

				theTTMPowerUpManager.HeavensCoinPowerUp (heavensCoinsLength);
			}

			else if (gameObject.tag == "Power Up Normal Shield")

			{

				theTTMPowerUpManager.ShieldPowerUp (normalShieldLength);
			}

			else if (gameObject.tag == "Power Up Golden Shield")

			{

				theTTMPowerUpManager.goldenShieldPowerUp (goldenShieldLength);
			}



			// Runs even when no tag matches, so a pickup with another tag still plays the sound
			// and disappears.
			gameObject.SetActive (false);
		}


	}

}
