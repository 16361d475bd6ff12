/*
 * Power-up pickup: when a player-tagged collider enters, this object's own tag chooses which
 * Level20PowerUpManager method to call with the matching duration, and then the pickup hides
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level20NoPrefabPowerUp : MonoBehaviour {

	public Level20PowerUpManager theLevel20PowerUpManager;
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

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Cleared every frame, so the guard in OnTriggerEnter2D only stops a second trigger within
		// the same frame.
		isCollidingDesu = false;

	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// Colliders with the shielded and grace-period player tags can collect too.
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
		{
			if (isCollidingDesu)
				return;
			else
			{
				isCollidingDesu = true;

				PUpickUp.Play();
				if (PlayerPrefs.HasKey("BoughtGoldenShield"))
				{
					boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
				}
				else
				{
					boughtGoldenShield = 0;
				}
				if (gameObject.tag == "Power Up Coin x2")
				{
					theLevel20PowerUpManager.Coinx2PowerUp(x2CoinLength);
					
				}
				else if (gameObject.tag == "Power Up Coin Spinner")
				{
					theLevel20PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
					
				}
				else if (gameObject.tag == "Power Up Normal Shield")
				{
					theLevel20PowerUpManager.ShieldPowerUp(normalShieldLength); 
				}
				else if (gameObject.tag == "Power Up ATK")
				{
					theLevel20PowerUpManager.ATKPowerUp(ATKLength);
					
				}
				else if (gameObject.tag == "Power Up Golden Shield")
				{
					theLevel20PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
					
				}
				else if (gameObject.tag == "Power Up DEF")
				{
					// The DEF pickup gives the golden shield when the BoughtGoldenShield
					// preference is non-zero, and the normal shield otherwise, including when the
					// key is missing.
					if (boughtGoldenShield == 0)
					{
						theLevel20PowerUpManager.ShieldPowerUp(normalShieldLength);
					}
					else
					{
						theLevel20PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
					}
				}
				gameObject.SetActive(false);
			}
		}

	}



}
