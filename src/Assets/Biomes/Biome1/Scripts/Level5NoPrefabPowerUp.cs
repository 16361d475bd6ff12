/*
 * Pickup that, when an object tagged Player or GodMood enters it, plays a sound, asks the power-up
 * manager to start the effect matching this object's own tag for the configured length, then hides
 * itself.
 */
using UnityEngine;

public class Level5NoPrefabPowerUp : MonoBehaviour {
    public Level5PowerUpManager theLevel5PowerUpManager;
	
    public int coinValue;
    public bool isCollidingDesu;

    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;
    public float magnetLength;

    public float coinSpinnerLength;
    public AudioSource PUpickUp;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Reset each frame, so the guard only blocks a second trigger arriving before the next
        // Update.
        isCollidingDesu = false;

    }

     
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player" || other.tag == "GodMood")
        {
            if (isCollidingDesu)
            {
                return;
            }
            isCollidingDesu = true;
            PUpickUp.Play();
            // Any other tag still plays the sound and vanishes without starting an effect.
            if (gameObject.tag =="Power Up Coin x2")
            {
                theLevel5PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }

            else if (gameObject.tag =="Power Up Coin Spinner")
            {
                theLevel5PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
            }

            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel5PowerUpManager.ShieldPowerUp(normalShieldLength);

            }
            


            gameObject.SetActive(false);
        }

    }
}
