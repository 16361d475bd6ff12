/*
 * Scene-placed power-up pickup: when a collider tagged Player, GodMood or BlueShieldMode enters
 * its trigger, it plays the pickup sound, calls the manager method matching this object's own tag
 * with its configured duration, then deactivates itself.
 */
using UnityEngine;

public class SEMNoPrefabPowerUp : MonoBehaviour {

	public SEMPowerUpManager theSEMPowerUpManager;

	public int coinValue;
	public bool isCollidingDesu;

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
		// Cleared every frame, so the guard below only blocks extra trigger events within the same
		// frame.
		isCollidingDesu = false;
	}

	private void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode") {

			if (isCollidingDesu) {
				return;
			}
			isCollidingDesu = true;

			PUpickUp.Play ();

			// A tag matching none of these branches still plays the sound and deactivates the
			// object.
			if (gameObject.tag == "Power Up Coin x2") {
				theSEMPowerUpManager.Coinx2PowerUp (x2CoinLength);
			} else if (gameObject.tag == "Power Up Coin Spinner") {
				theSEMPowerUpManager.coinSpinnerPowerUp (coinSpinnerLength);
			} else if (gameObject.tag == "Power Up Heavens Coins") {
				theSEMPowerUpManager.HeavensCoinPowerUp (heavensCoinsLength);
			}else if (gameObject.tag == "Power Up Normal Shield") {
				theSEMPowerUpManager.ShieldPowerUp (normalShieldLength);
			} else if (gameObject.tag == "Power Up Golden Shield") {
				theSEMPowerUpManager.goldenShieldPowerUp(goldenShieldLength);
			}
			gameObject.SetActive (false);
		}
	}
}
