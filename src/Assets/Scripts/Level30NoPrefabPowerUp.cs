/*
 * Handles a power-up item that the player picks up by touching it. The object's own tag chooses
 * which Level30PowerUpManager method to call, and the duration passed comes from this object's
 * fields. The "Power Up DEF" item gives the golden shield only if one was bought, otherwise the
 * normal shield. After a pickup the object deactivates itself.
 */
using UnityEngine;

public class Level30NoPrefabPowerUp : MonoBehaviour
{
    public Level30PowerUpManager theLevel30PowerUpManager;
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
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Cleared each frame, so at most one pickup is applied per frame even if several player
        // colliders touch the item.
        isCollidingDesu = false;
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        // All three player tags count, so a shielded or just-revived player can still collect
        // items.
        if(other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")  
        {
            if(isCollidingDesu == true)
            {
                return;
            }

            isCollidingDesu = true;
            PUpickUp.Play();
            // A missing "BoughtGoldenShield" key counts as not bought.
            if(PlayerPrefs.HasKey("BoughtGoldenShield"))
            {
                boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
            }
            else 
            {
                boughtGoldenShield = 0;
            }

            if(transform.tag == "Power Up Coin x2")
            {
                theLevel30PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if(transform.tag == "Power Up Coin Spinner")
            {
                theLevel30PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }
            else if(transform.tag == "Power Up Normal Shield")
            {
                theLevel30PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if(transform.tag == "Power Up ATK")
            {
                theLevel30PowerUpManager.ATKPowerUp(ATKLength);
            }
            else if(transform.tag == "Power Up DEF")
            {
                if(boughtGoldenShield == 0)
                {
                    theLevel30PowerUpManager.ShieldPowerUp(normalShieldLength);
                }
                else
                {
                    theLevel30PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
                }
            }

            gameObject.SetActive(false);
        }        
    }
}
