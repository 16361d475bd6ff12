/*
 * Turns a pickup placed in the scene into a timed power-up: when a collider tagged as the player
 * enters, it plays the pickup sound, chooses a power-up manager call by this object's own tag and
 * passes the matching duration, then hides itself.
 */
using UnityEngine;

public class Level9999NoPrefabPowerUp : MonoBehaviour 
{
    public Level9999PowerUpManager theLevel9999PowerUpManager;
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
	void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Clearing the flag every frame means the guard below only blocks repeat trigger entries
        // within a single frame, such as two player colliders touching at once.
        isCollidingDesu = false;
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (isCollidingDesu == true)
            {
                return;
            }
            isCollidingDesu = true;
            PUpickUp.Play();
            // Tags are compared exactly; a tag matching none of these branches still plays the
            // sound and deactivates the pickup without granting anything.
            if (this.gameObject.tag == "Power Up Coin x2")
            {
                theLevel9999PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (this.gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel9999PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (this.gameObject.tag == "Power Up Heavens Coins")
            {
                theLevel9999PowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            }
            else if (this.gameObject.tag == "Power Up Normal Shield")
            {
                theLevel9999PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (this.gameObject.tag == "Power Up Golden Shield")
            {
                theLevel9999PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            this.gameObject.SetActive(false);
        }
    }
}
