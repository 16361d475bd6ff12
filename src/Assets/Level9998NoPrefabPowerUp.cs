/*
 * When an object tagged Player, GodMood or BlueShieldMode enters its trigger, this pickup plays a
 * sound, calls the power-up manager method picked by its own tag with the matching duration field,
 * then deactivates itself.
 */
using UnityEngine;

public class Level9998NoPrefabPowerUp : MonoBehaviour
{
    public Level9998PowerUpManager theLevel9998PowerUpManager;
    public int coinValue;
    public bool isCollidingDesu;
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
        // Clearing the flag every frame means the guard below only blocks repeat triggers within
        // the same frame.
        isCollidingDesu = false;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (isCollidingDesu)
            {
                return;
            }
            // Set before any work so a second collider entering in the same frame returns early
            // instead of granting the power-up twice.
            isCollidingDesu = true;
            PUpickUp.Play();
            if (gameObject.tag == "Power Up Coin x2")
            {
                theLevel9998PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }

            else if (gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel9998PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }

            else if (gameObject.tag == "Power Up Heavens Coins")
            {
                theLevel9998PowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel9998PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (gameObject.tag == "Power Up Golden Shield")
            {
                theLevel9998PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            
            // Reached for any matching collider, so a pickup whose tag fits no branch still plays
            // the sound and disappears.
            gameObject.SetActive(false);
        }
        
    }
}
