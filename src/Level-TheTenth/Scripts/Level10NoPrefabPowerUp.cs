/*
 * Applies a timed power-up when a player-tagged collider touches this object, choosing the effect
 * from the object's own tag and the duration from its fields, then hides the object.
 */
using UnityEngine;

public class Level10NoPrefabPowerUp : MonoBehaviour {
	public Level10PowerUpManager theLevel10PowerUpManager;
	
	public int coinValue;
	public bool isCollidingDesu;
	
	public float x2CoinLength;
	public float normalShieldLength; //new for Ver 1.2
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
		
		// Clearing the guard here means only the first trigger before the next Update counts, so a
		// player with several colliders collects once.
		isCollidingDesu = false;
		
		
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// Accepts the normal, post-revive and blue-shield player tags.
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
		{
			if(isCollidingDesu){
				return;
			}
			isCollidingDesu = true;
			PUpickUp.Play ();
			
			
			
			if(PlayerPrefs.HasKey("BoughtGoldenShield")){
				boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
			} else {
				boughtGoldenShield = 0;
			}
			
			
			if(gameObject.tag == "Power Up Coin x2")
			{
				theLevel10PowerUpManager.Coinx2PowerUp(x2CoinLength);
			}
			else if (gameObject.tag == "Power Up Coin Spinner")
			{
				theLevel10PowerUpManager.coinSpinnerPowerUp(coinSpinnerLength);
			}
			else if (gameObject.tag == "Power Up Normal Shield")
			{
				theLevel10PowerUpManager.ShieldPowerUp(normalShieldLength);
			}
			
			else if (gameObject.tag == "Power Up ATK")
			{
				theLevel10PowerUpManager.ATKPowerUp(ATKLength);
			}
			
			else if (gameObject.tag == "Power Up Golden Shield"){
				
				theLevel10PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
			}
			
			else if (gameObject.tag == "Power Up DEF"){
				
				// Power Up DEF gives the golden shield once BoughtGoldenShield is stored as
				// nonzero, and the normal shield otherwise.
				if(boughtGoldenShield == 0)
				{
					theLevel10PowerUpManager.ShieldPowerUp(normalShieldLength);
				} else {
					theLevel10PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
				}
			}
			
			gameObject.SetActive(false);
			
			
		}
	}
}
