/*
 * When a Player, GodMood or BlueShieldMode collider enters this trigger, plays the pickup sound,
 * has the Level7PowerUpManager start the power-up matching this object's tag with its configured
 * length, then deactivates the object. The isCollidingDesu flag blocks a second trigger from
 * applying it again before the next Update.
 */
using UnityEngine;


public class Level7NoPrefabPowerUp : MonoBehaviour
{

    public Level7PowerUpManager theLevel7PowerUpManager;
    public int coinValue;
    public bool isCollidingDesu;
    public float x2CoinLength, normalShieldLength, goldenShieldLength, magnetLength, coinSpinnerLength;

    public AudioSource PUpickUp;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Clearing the flag each frame means the guard only blocks repeat triggers that arrive
        // before the next Update.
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

            if (this.gameObject.tag == "Power Up Coin x2")
            {
                theLevel7PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }

            else if (this.gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel7PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }

            else if (this.gameObject.tag == "Power Up Normal Shield")
            {
                theLevel7PowerUpManager.ShieldPowerUp(normalShieldLength);
            }

            else if (this.gameObject.tag == "Power Up Golden Shield")
            {
                theLevel7PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            // This runs even when the tag matches none of the four branches, so such a pickup
            // plays its sound and vanishes without granting a power-up.
            this.gameObject.SetActive(false);
        }
    }
}
