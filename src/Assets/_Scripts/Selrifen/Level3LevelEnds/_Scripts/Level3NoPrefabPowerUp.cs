/*
 * Handles a power-up pickup: when the player touches it, it plays a sound, asks the power-up
 * manager to start the effect matching its own tag, and deactivates itself.
 */
using UnityEngine;

public class Level3NoPrefabPowerUp : MonoBehaviour {

	//SingletonGameManager
	public Level3PowerUpManager theLevel3PowerUpManager;
	public int coinValue;
	public bool isCollidingDesu;

	public float x2CoinLength;
	public float normalShieldLength;
	public float goldenShieldLength;
	public float magnetLength;
	public float coinSpinnerLength;
	public float heavensCoinsLength;

	public AudioSource PUpickUp;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// The flag is cleared every frame, so only the first trigger within a frame applies the
		// power-up.
		isCollidingDesu = false;
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "GodMood") {
			if (isCollidingDesu) {
				return;
			} else {
				isCollidingDesu = true;
				PUpickUp.Play ();
				// A tag matching none of these branches still plays the sound and disappears
				// without any effect.
				if (gameObject.tag == "Power Up Coin x2") {
					theLevel3PowerUpManager.Coinx2PowerUp (x2CoinLength);
				}else if (gameObject.tag == "Power Up Coin Spinner") {
					theLevel3PowerUpManager.coinSpinnerPowerUp (coinSpinnerLength);
				}else if (gameObject.tag == "Power Up Heavens Coins") {
					theLevel3PowerUpManager.HeavensCoinPowerUp (heavensCoinsLength);
				}
			}


			gameObject.SetActive(false);
		}
			
		//Kill
	}
}
