/*
 * Gives the player a power-up on contact. Entry by an object tagged "Player", "GodMood" or
 * "BlueShieldMode" triggers it. The pickup's own tag picks which Level70PowerUpManager call runs
 * with the matching duration, and the pickup then deactivates.
 */
using UnityEngine;

public class Level70NoPrefabPowerUp : MonoBehaviour
{
    public Level70PowerUpManager theLevel70PowerUpManager;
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
        // Cleared every frame so that at most one trigger entry is handled between two Updates.
        isCollidingDesu = false;

    }
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode"){
            if(isCollidingDesu){
                return;
            }
            isCollidingDesu = true;

            PUpickUp.Play();
            // A missing "BoughtGoldenShield" key counts as not bought.
            if (PlayerPrefs.HasKey("BoughtGoldenShield")){
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
            } else{
                boughtGoldenShield = 0;
            }
            if (gameObject.tag =="Power Up Coin x2"){
                theLevel70PowerUpManager.Coinx2PowerUp(x2CoinLength);
            } else if (gameObject.tag == "Power Up Normal Shield"){
                theLevel70PowerUpManager.ShieldPowerUp(normalShieldLength);
            }  else if (gameObject.tag == "Power Up ATK"){
                theLevel70PowerUpManager.ATKPowerUp(ATKLength);
            }  else if (gameObject.tag == "Power Up DEF"){
               // "Power Up DEF" gives the golden shield only when the stored value is nonzero;
               // otherwise it gives the normal shield.
               if (boughtGoldenShield == 0){
                theLevel70PowerUpManager.ShieldPowerUp(normalShieldLength);
               } else{
                theLevel70PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
               }
            }

            gameObject.SetActive(false);
        }

    }
}
