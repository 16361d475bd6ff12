using UnityEngine;

public class SGMNoPrefabPowerUp : MonoBehaviour {

    public SGMPowerUpManager theSGMPowerUpManager;
    public int coinValue;
    public bool isCollidingDesu;

    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;
    public float magnetLength;
    public float coinSpinnerLength;
    public float heavensCoinsLength;

    public AudioSource PUpickUp;

	
	private void Start () {
		
	}
	
	private void Update () {
        isCollidingDesu = false;
	}

    void OnTriggerEnter2D(Collider2D other) {
        //This is to look for the number of coins from the prefab in order to set the amount
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode") {
            //This is to add or not to add coins in the case
            if (isCollidingDesu) {
                return;
            }

            //The bool that it is playing is true now.
            isCollidingDesu = true;
            PUpickUp.Play();
            if (this.gameObject.tag == "Power Up Coin x2") {
                theSGMPowerUpManager.Coinx2PowerUp(x2CoinLength);
            } else if (this.gameObject.tag == "Power Up Coin Spinner") {
                theSGMPowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            } else if (this.gameObject.tag == "Power Up Heavens Coins") {
                theSGMPowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            } else if (this.gameObject.tag == "Power Up Normal Shield") {
                theSGMPowerUpManager.ShieldPowerUp(normalShieldLength);
            } else if (this.gameObject.tag == "Power Up Golden Shield") {
                theSGMPowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            this.gameObject.SetActive(false);
        }

    }
}
