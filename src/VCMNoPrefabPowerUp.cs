using UnityEngine;

public class VCMNoPrefabPowerUp : MonoBehaviour
{
    public VCMPowerUpManager theVCMPowerUpManager;       //Getting the info from the VCMPowerUpManager script

    public int coinValue;                                //Determines if the powerup is for the coincount or something else

    public bool isCollidingDesu;                         //Determines if powerup is colliding

    public float x2CoinLength;                           //Duration for x2coin powerUp
    public float normalShieldLength;                     //Duration for normalShield powerUp
    public float goldenShieldLength;                     //Duration for goldenShield powerUp
    public float magnetLength;                           //Duration for the magnet powerUp
    public float coinSpinnerLength;                      //Duration for the coinSpinner powerUp
    public float heavensCoinsLength;                     //Duration for the heavensCoin powerUp

    public AudioSource PUpickUp;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        isCollidingDesu = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (isCollidingDesu) { return; }

            isCollidingDesu = true;

            PUpickUp.Play();
            if (gameObject.tag == "Power Up Coin x2")  //Checking  the tag name of the powerup object and then activating that details
            {
                theVCMPowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (gameObject.tag == "Power Up Coin Spinner")
            {
                theVCMPowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if (gameObject.tag == "Power Up Heavens Coins")
            {
                theVCMPowerUpManager.HeavensCoinPowerUp(heavensCoinsLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theVCMPowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (gameObject.tag == "Power Up Golden Shield")
            {
                theVCMPowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }

            gameObject.SetActive(false);  //Reset the object parsed
        }

    }

}
