using UnityEngine;
using UnityEngine.UI;

public class SGMRPB : MonoBehaviour {

	//sets the basic objects, those being the main bar and the image inside
	public Transform LoadingBar;
	public Transform PowerUpImage;

	//sets the progress the bar has
	[SerializeField]
	public float currentAmount;

	[SerializeField]
	private float speed;
	public int division;

	//gets the powerupmanager
	public SGMPowerUpManager theSGMPowerUpManager;

	//sets the powerups' bools to use in other scripts
	public bool Coinx2Power;
	public bool ShieldPower;
	public bool GoldenShieldPower;
	
	// Update is called once per frame
	void Update () {

		//Checks whether or not CoinPower is activated
		if (Coinx2Power == true) {
			//Creates the necessary progress bar and sets it accordingly

			currentAmount = theSGMPowerUpManager.x2CoinCountdown * 10;

			currentAmount -= speed * Time.deltaTime;

			if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
				//Sets up the Radial Progress Bar again
				division = PlayerPrefs.GetInt ("DoubleCoinLength") * 10;
			} else
				division = 100;
			

		}
		else if (ShieldPower == true) {
			//Creates the necessary progress bar and sets it accordingly

			currentAmount = theSGMPowerUpManager.NormalShieldCountdown * 10;
			
			currentAmount -= speed * Time.deltaTime;

			if (PlayerPrefs.HasKey ("BlueShieldLength")) {
				//Sets up the Radial Progress Bar again
				division = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
			} else
				division = 100;
			

		}
		else if (GoldenShieldPower == true) {
			//Creates the necessary progress bar and sets it accordingly

			currentAmount = theSGMPowerUpManager.NormalShieldCountdown * 10;
			
			currentAmount -= speed * Time.deltaTime;

			if (PlayerPrefs.HasKey ("BlueShieldLength")) {
				//Sets up the Radial Progress Bar again
				division = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
			} else
				division = 100;
		}

		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount / division; 
		//should be 1 to zero, depends on how large of a value currentAmount will have, specified

	}

}
