/*
 * Pause-screen buttons: pausing, the back-to-map confirmation, and the token revive, which charges
 * tokens and hands off to the level manager's Respawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level20PauseMenu : MonoBehaviour {

	public GameObject thePauseScreen;
	public Level20PlayerController theLevel20Player;
	public Level20LevelManager theLevel20LevelManager;
	public twentyPlatformGen thetwentyPlatformGen;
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

	/// <summary>
	/// Halves whichever track is active, using the same boss test as the level manager's
	/// ResumeGame, which doubles it back.
	/// </summary>
	public void PauseGame()
	{
		Time.timeScale = 0f;
		if (thetwentyPlatformGen.bossAppearTiming <= 0)
		{
			bossMuzik.volume = bossMuzik.volume / 2;
		}
		else
		{
			Muzik.volume = Muzik.volume / 2;
		}
		countodowno.Stop();

			thePauseScreen.SetActive(true);
			theLevel20Player.canMove = false;
	}

	/// <summary>
	/// Cost is 20 + 20 × revives used: with one revive used and 50 tokens, 40 is taken and 10
	/// saved. Every branch clears onDeathActive, which halts the death countdown, and a missing
	/// TokenHolder key counts as not enough tokens.
	/// </summary>
	public void TokenRevive()
	{
		if (PlayerPrefs.HasKey("TokenHolder"))
		{
			tokenCount = PlayerPrefs.GetInt("TokenHolder");
			if (tokenCount < 20 + theLevel20LevelManager.noOfRevive * 20)
			{
				NotEnoughTokens.SetActive(true);
				theLevel20LevelManager.onDeathActive = false;
			}
			else
			{
				tokenCount = tokenCount - (20 + theLevel20LevelManager.noOfRevive * 20);
				PlayerPrefs.SetInt("TokenHolder", tokenCount);
				theLevel20LevelManager.onDeathActive = false;
				theLevel20LevelManager.Respawn();
			}
		}
		else
		{
			NotEnoughTokens.SetActive(true);
			theLevel20LevelManager.onDeathActive = false;
		}
	}

	/// <summary>
	/// Restarts the death countdown from where it stopped, since onDeathCountDown is not reset.
	/// </summary>
	public void NoMoreTokens()
	{
		NotEnoughTokens.SetActive(false);
		theLevel20LevelManager.onDeathActive = true;
	}

}
