/*
 * Power-up pickup that, when touched by the player in any of its three tags, plays a sound, calls
 * the power-up on the manager that matches this object's own tag, and then deactivates itself.
 */
using UnityEngine;

public class Level40NoPrefabPowerUp : MonoBehaviour
{
    public Level40PowerUpManager theLevel40PowerUpManager;

    public int coinValue;

    public bool isCollidingDesu;

    public float x2CoinLength;

    public float normalShieldLength;

    public float goldenShieldLength;

    public float magnetLength;

    public float coinSpinnerLength;

    public float ATKLength;

    public int boughtGoldenShield;

    public AudioSource PUpickUp;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Cleared every frame, so the guard below only blocks a second trigger before the next
        // Update.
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

            isCollidingDesu = true;

            PUpickUp.Play();

            //For Golden Shield
            if (PlayerPrefs.HasKey("BoughtGoldenShield"))
            {
                boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
            }
            else
            {
                boughtGoldenShield = 0;
            }

            // The pickup's own tag picks the power-up; a tag matching none of these still plays
            // the sound and disappears.
            if (gameObject.tag == "Power Up Coin x2")
            {
                theLevel40PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (gameObject.tag == "Power Up Coin Spinner")
            {
                theLevel40PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel40PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (gameObject.tag == "Power Up ATK")
            {
                theLevel40PowerUpManager.ATKPowerUp(ATKLength);
            }
            else if (gameObject.tag == "Power Up DEF")
            {
                //Shield - Normal or Golden Decider
                if(boughtGoldenShield == 0)
                {
                    // Power Up DEF gives the normal shield when BoughtGoldenShield is missing or
                    // 0, and the golden shield for any other value.
                    theLevel40PowerUpManager.ShieldPowerUp(normalShieldLength);
                }
                else
                {
                    theLevel40PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
                }
                
            }


            gameObject.SetActive(false);
        }
    }
}
