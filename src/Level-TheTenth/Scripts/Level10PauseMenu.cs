/*
 * Handles the pause button, the back-to-map confirmation and token revives, while resume, exit and
 * respawn run in Level10LevelManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level10PauseMenu : MonoBehaviour {
	public GameObject thePauseScreen;
	public Level10PlayerController theLevel10Player;
	public Level10LevelManager theLevel10LevelManager;
	public tenPlatformGen thetenPlatformGen;
	public GameObject AreYouSure;
	
	public int tokenCount;
	public GameObject NotEnoughTokens;
	public AudioSource countodowno;
	public AudioSource Muzik;
	public AudioSource bossMuzik;
	
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	public void BackToMap()
	{
		AreYouSure.SetActive(true);
	}
	
	public void AYSNo()
	{
		AreYouSure.SetActive(false);
	}
	
	
	public void PauseGame()
	{
		Time.timeScale = 0f;
		countodowno.Stop();
		// Halves the live track; ResumeGame doubles the same one.
		if(thetenPlatformGen.bossAppearTiming <= 0){
			bossMuzik.volume = bossMuzik.volume/2;
		} else {
			Muzik.volume = Muzik.volume/2;
		}
		thePauseScreen.SetActive (true);
		theLevel10Player.canMove = false;
	}
	
	
	public void TokenRevive()
	{
		if (PlayerPrefs.HasKey("TokenHolder"))
		{
			// Price is 20 + 20 × noOfRevive, so 40 after one revive. Each refusal stops the death
			// countdown while the notice shows; NoMoreTokens restarts it.
			tokenCount = PlayerPrefs.GetInt("TokenHolder");
			//if TokenCount is less than whatever wanted
			if (tokenCount < (20 + theLevel10LevelManager.noOfRevive * 20))
				{
					NotEnoughTokens.SetActive(true);
					theLevel10LevelManager.onDeathActive = false;
				}
			else 
				{
					// Deducts and saves the price before respawning.
					tokenCount -= (20 + theLevel10LevelManager.noOfRevive * 20);
					PlayerPrefs.SetInt("TokenHolder", tokenCount);
					theLevel10LevelManager.onDeathActive = false;
					theLevel10LevelManager.Respawn();
				}
			
		}
		else 
		{
			// A missing TokenHolder key counts as having no tokens.
			NotEnoughTokens.SetActive(true);
			theLevel10LevelManager.onDeathActive = false;
		}
		
		
	}
	
	public void NoMoreTokens()
	{
			NotEnoughTokens.SetActive(false);
			theLevel10LevelManager.onDeathActive = true;
	}
}
