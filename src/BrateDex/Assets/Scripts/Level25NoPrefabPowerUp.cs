/*
 * Power-up pickup: when a collider tagged Player or GodMood enters its trigger, it plays the
 * pickup sound, calls the Level25PowerUpManager method chosen by this object's own tag with the
 * matching duration field, and deactivates itself. Update clears the guard flag every frame.
 */
using UnityEngine;


public class Level25NoPrefabPowerUp : MonoBehaviour
{
    public Level25PowerUpManager theLevel25PowerUpManager;

    public int coinValue;

    public bool isCollidingDesu;

    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;

    public float magnetLength;
    public float coinSpinnerLength;
    public float heavensCoinsLength;

    public AudioSource PUpickUp;

    void Start()
    {
        
    }

    void Update()
    {
        isCollidingDesu = false;
    }

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "GodMood")
		{

            // The flag stays set until the next Update, so extra trigger entries before then
            // return here and cannot grant the power-up twice.
            if (isCollidingDesu == true)
            {
                return;
            }

            isCollidingDesu = true;
            PUpickUp.Play();

            // A tag matching none of these branches still plays the sound and deactivates the
            // pickup, granting nothing.
            if (gameObject.tag == "Power Up Coin x2")
            {
                theLevel25PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel25PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel25PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (gameObject.tag == "Power Up Heavens Coins")
            {
                theLevel25PowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            }
            else if (gameObject.tag == "Power Up Golden Shield")
            {
                theLevel25PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            gameObject.SetActive(false);
        }

    }
}
