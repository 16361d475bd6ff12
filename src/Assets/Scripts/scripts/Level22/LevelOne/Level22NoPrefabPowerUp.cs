/*
 * Power-up pickup: when a collider tagged with one of three player modes enters its trigger, it
 * plays the pickup sound, starts the manager effect chosen by this object's own tag with that
 * effect's duration, then deactivates itself.
 */
using UnityEngine;

public class Level22NoPrefabPowerUp : MonoBehaviour
{
    public Level22PowerUpManager theLevel22PowerUpManager;

    public int coinValue;

    /// <summary>
    /// Set on the first qualifying trigger and cleared each Update, so further triggers before then
    /// return early.
    /// </summary>
    public bool isCollidingDesu;

    public float x2CoinLength, normalShieldLength, goldenShieldLength, magnetLength, coinSpinnerLength;
    public AudioSource PUpickUp;


    void Start()
    {

    }

    void Update()
    {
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
            isCollidingDesu = true;
        PUpickUp.Play();

            // A tag matching none of these four still plays the sound and hides the object, but
            // starts no effect.
            if (gameObject.tag == "Power Up Coin x2")
            {
                theLevel22PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel22PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel22PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (gameObject.tag == "Power Up Golden Shield")
            {
                theLevel22PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            gameObject.SetActive(false);
        }
        }


    
}
