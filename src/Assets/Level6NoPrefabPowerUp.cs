/*
 * Works as a power-up pickup: when a collider tagged Player, GodMood or BlueShieldMode enters its
 * trigger, it plays a sound, asks the level 6 power-up manager to start the effect matching this
 * object's own tag for the configured length, then deactivates itself.
 */
using UnityEngine;

public class Level6NoPrefabPowerUp : MonoBehaviour
{

    public Level6PowerUpManager theLevel6PowerUpManager;

    public int coinValue;

    public bool isCollidingDesu;

    public float x2CoinLength;

    public float normalShieldLength;

    public float goldenShieldLength;

    public float magnetLength;

    public float coinSpinnerLength;

    public AudioSource PUpickUp;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Cleared every frame, so the guard only blocks repeat trigger entries within a single
        // frame.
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

            // Set before any effect runs, so a second entry in the same frame returns early
            // instead of granting twice.
            isCollidingDesu = true;

            PUpickUp.Play();

            // If none of the four tags match, the sound still plays and the object still
            // deactivates.
            if (this.gameObject.tag == "Power Up Coin x2")
            {

                theLevel6PowerUpManager.Coinx2PowerUp(x2CoinLength);


            }
            else
            if (this.gameObject.tag == "Power Up Coin Spinner")
            {

                theLevel6PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);


            }
            else
            if (this.gameObject.tag == "Power Up Normal Shield")
            {

                theLevel6PowerUpManager.ShieldPowerUp(normalShieldLength);


            }
            else
            if (this.gameObject.tag == "Power Up Golden Shield")
            {

                theLevel6PowerUpManager.goldenShieldPowerUp(goldenShieldLength);


            }

            gameObject.SetActive(false);
        }


    }
}
