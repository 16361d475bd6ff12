/*
 * Collectible power-up: when a collider tagged Player or GodMood enters its trigger, it plays a
 * pickup sound, calls the Level27PowerUpManager method that matches this object's own tag with
 * that kind's duration field, and deactivates itself. A flag reset each frame keeps several
 * trigger entries in one frame from applying it twice.
 */
using UnityEngine;

public class Level27NoPrefabPowerUp : MonoBehaviour
{
    public Level27PowerUpManager theLevel27PowerUpManager;

    public int coinValue;

    public bool isCollidingDesu;

    /// <summary>
    /// Durations handed to the manager, one per power-up kind; only the field that matches this
    /// object's tag is read.
    /// </summary>
    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;
    public float magnetLength;
    public float coinSpinnerLength;
    public float heavensCoinsLength;

    public AudioSource PUpickUp;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Cleared every frame, so the guard below only blocks repeat trigger entries that arrive
        // before the next Update.
        isCollidingDesu = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood")
        {
            if (isCollidingDesu)
            {
                return;
            }
            else
            {
                isCollidingDesu = true;
                PUpickUp.Play();
                // A tag matching none of the five branches still plays the sound and deactivates
                // the object, with no effect applied.
                if (gameObject.tag == "Power Up Coin x2")
                {
                    //x2 Coin
                    theLevel27PowerUpManager.Coinx2PowerUp(x2CoinLength);
                }
                else if (gameObject.tag == "Power Up Coin Spinner")
                {
                    //Coin Spinner
                    theLevel27PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
                }
                else if (gameObject.tag == "Power Up Normal Shield")
                {
                    //Normal Shield
                    theLevel27PowerUpManager.ShieldPowerUp(normalShieldLength);
                }
                else if (gameObject.tag == "Power Up Heavens Coins")
                {
                    //Heaven's Coins
                    theLevel27PowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
                }
                else if (gameObject.tag == "Power Up Golden Shield")
                {
                    //Golden Shield
                    theLevel27PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
                }
            }
            gameObject.SetActive(false);
        }

    }
}
