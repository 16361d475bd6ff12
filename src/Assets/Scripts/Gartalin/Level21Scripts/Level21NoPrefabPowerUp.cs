/*
 * Picks up a power-up already placed in the scene. When an object tagged Player, GodMood or
 * BlueShieldMode enters its trigger, it plays the pickup sound and chooses a manager call by this
 * object's own tag, passing the matching duration field. It then deactivates itself. Any other tag
 * still plays the sound and deactivates without granting an effect.
 */
using UnityEngine;

public class Level21NoPrefabPowerUp : MonoBehaviour
{

    public Level21PowerUpManager theLevel21PowerUpManager;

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
        // Cleared every frame, so the guard below only blocks repeat triggers within a single
        // frame.
        isCollidingDesu = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if ((other.tag == "Player") || (other.tag == "GodMood") || (other.tag == "BlueShieldMode") )
        {
            if (isCollidingDesu)
            {
                return;
            }

            // Set before any effect runs, so a second player collider entering in the same frame
            // returns early instead of applying the power-up twice.
            isCollidingDesu = true;

            PUpickUp.Play();

            if (this.gameObject.tag == "Power Up Coin x2")
            {
                theLevel21PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (this.gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel21PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if ((this.gameObject.tag == "Power Up Normal Shield"))
            {
                theLevel21PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            this.gameObject.SetActive(false);
        }


    }
}
