/*
 * A pickup that, when touched by a collider tagged Player, GodMood or BlueShieldMode, plays its
 * pickup sound, calls the power-up manager method chosen by its own GameObject tag with the
 * matching duration field, and then deactivates itself. The isCollidingDesu flag is set on the
 * first hit and cleared in each Update, so any further trigger in the same frame returns early and
 * the effect is granted once.
 */
using UnityEngine;

public class Level9996NoPrefabPowerUp : MonoBehaviour
{
    public Level9996PowerUpManager theLevel9996PowerUpManager;
    public int coinValue;
    /// <summary>
    /// True only between a pickup and the next Update; while set, any more trigger events this
    /// frame are ignored.
    /// </summary>
    public bool isCollidingDesu;

    //power up stats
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
        isCollidingDesu = false;
    }

    // if the player's collider hits the power up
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

            // The pickup's own tag picks the effect; a tag matching none of these still plays the
            // sound and deactivates the object without granting anything.
            if (this.gameObject.tag == "Power Up Coin x2")
            {
                theLevel9996PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (this.gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel9996PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (this.gameObject.tag == "Power Up Heavens Coins")
            {
                theLevel9996PowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            }
            else if (this.gameObject.tag == "Power Up Normal Shield")
            {
                theLevel9996PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (this.gameObject.tag == "Power Up Golden Shield")
            {
                theLevel9996PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            // An inactive object gets no more trigger callbacks, so the pickup cannot be collected
            // again unless something reactivates it.
            this.gameObject.SetActive(false);
        }

    }
}
