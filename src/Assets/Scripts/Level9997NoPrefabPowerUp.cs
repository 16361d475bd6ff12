/*
 * A pickup that, when a collider tagged Player, GodMood or BlueShieldMode enters it, plays a
 * sound, calls the Level9997PowerUpManager method matching this object's own tag with that
 * power-up's length field, then deactivates itself.
 */
using UnityEngine;

public class Level9997NoPrefabPowerUp : MonoBehaviour
{
    public Level9997PowerUpManager theLevel9997PowerUpManager;

    public int coinValue;
    public bool isCollidingDesu;

    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;
    public float magnetLength;
    public float coinSpinnerLength;
    public float heavensCoinsLength;

    public AudioSource PUpickUp;

    private void Start()
    {
    }

    private void Update()
    {
        // Resetting each frame means the guard only blocks repeat trigger calls that arrive before
        // the next Update.
        isCollidingDesu = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (isCollidingDesu)
            {
                return;
            }

            // Set before granting, so a second player collider entering in the same frame returns
            // early instead of granting the effect twice.
            isCollidingDesu = true;

            PUpickUp.Play();
            // An unmatched tag still plays the sound and deactivates the object, granting nothing.
            if (gameObject.tag == "Power Up Coin x2")
            {
                theLevel9997PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel9997PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (gameObject.tag == "Power Up Heavens Coins")
            {
                theLevel9997PowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel9997PowerUpManager.ShieldPowerUp(normalShieldLength);
            }

            else if (gameObject.tag == "Power Up Golden Shield")
            {
                theLevel9997PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            gameObject.SetActive(false);
        }
    }
}
