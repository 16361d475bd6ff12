/*
 * Pause-menu buttons for the level: pausing, the are-you-sure prompt for leaving, and paying
 * tokens for a revive. Token revives read and write the "TokenHolder" balance in PlayerPrefs and
 * use Level3LevelManager's noOfRevive for the price, then call its Respawn. When the balance is
 * too small, the death countdown is paused until NoMoreTokens resumes it.
 */
using UnityEngine;

public class Level3PauseMenu : MonoBehaviour {

	public GameObject thePauseScreen;
	public Level3PlayerController theLevel3Player;
	public Level3LevelManager theLevel3LevelManager;
	public GameObject AreYouSure;
	public  int tokenCount;
	public GameObject NotEnoughTokens;
	public AudioSource countodowno;
	public AudioSource Muzik;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void PauseGame() {
		Time.timeScale = 0;
		countodowno.Stop ();
		Muzik.volume = Muzik.volume / 2;
		thePauseScreen.SetActive (true);
		theLevel3Player.canMove = false;
	}
	public void  BackToMap () {
		AreYouSure.SetActive (true);
	}
	public void AYSNo () {
		AreYouSure.SetActive (false);
	}
	public void TokenRevive () {

		// A missing key is treated the same as too few tokens.
		if (PlayerPrefs.HasKey ("TokenHolder")) {
			tokenCount = PlayerPrefs.GetInt ("TokenHolder");


			// Price is 20 plus 20 per revive used. Example: 50 tokens with one revive used costs
			// 40, leaving 10.
			if (tokenCount < 20 + (theLevel3LevelManager.noOfRevive * 20)) {
				NotEnoughTokens.SetActive (true);
				// Pauses the death countdown while the not-enough-tokens panel is shown.
				theLevel3LevelManager.onDeathActive = false;
			} else {

				tokenCount = tokenCount - (20 + (theLevel3LevelManager.noOfRevive * 20));
				PlayerPrefs.SetInt ("TokenHolder", tokenCount);

				theLevel3LevelManager.onDeathActive = false;
				theLevel3LevelManager.Respawn ();

			}
		}else {
			NotEnoughTokens.SetActive (true);
			theLevel3LevelManager.onDeathActive = false;
		}
			}
	public void NoMoreTokens () {
		NotEnoughTokens.SetActive (false);
		// Restarts the death countdown that was paused when the panel opened.
		theLevel3LevelManager.onDeathActive = true;	
	}
}
