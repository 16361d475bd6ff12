/*
 * Handles pause-screen buttons, quitting to the map, and paying tokens for a revive. Token
 * balances live in PlayerPrefs under "TokenHolder". It toggles the level manager's onDeathActive
 * to freeze or resume the death countdown while token prompts are shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1PauseMenu : MonoBehaviour
{
	public GameObject thePauseScreen;
	public Level1PlayerController theLevel1Player;
	public Level1LevelManager theLevel1LevelManager;
	public GameObject AreYouSure;
	public int tokenCount;
	public GameObject NotEnoughTokens;
	public AudioSource countodowno;
	public AudioSource Muzik;

	void Start()
	{

	}

	void Update()
	{

	}

	public void PauseGame()
	{
		Time.timeScale = 0;
		Muzik.volume = Muzik.volume / 2;
		countodowno.Stop();
		thePauseScreen.SetActive(true);
		theLevel1Player.canMove = false;
	}

	public void BackToMap()
	{

		AreYouSure.SetActive(true);
	}

	/// <summary>
	/// Quitting counts as a loss with no orb, but the coins collected so far are still saved.
	/// </summary>
	public void AYSYes()
	{
		string sceneName = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("EndthLevel", sceneName);

		PlayerPrefs.SetInt("CoinCount", theLevel1LevelManager.coinCount);
		PlayerPrefs.SetInt("OrbNumber", 0);
		SceneManager.LoadScene("Game Over");
	}

	public void AYSNo()
	{

		AreYouSure.SetActive(false);
	}

	public void TokenRevive()
	{
		if (PlayerPrefs.HasKey("TokenHolder"))
		{
			tokenCount = PlayerPrefs.GetInt("TokenHolder");

			// Example: with one revive already used, the cost is 40 tokens. Clearing onDeathActive
			// freezes the death countdown while the not-enough-tokens prompt is open.
			if (tokenCount < (20 + theLevel1LevelManager.noOfRevive * 20))
			{
				NotEnoughTokens.SetActive(true);
				theLevel1LevelManager.onDeathActive = false;
			}
			else
			{
				tokenCount = tokenCount - (20 + theLevel1LevelManager.noOfRevive * 20);
				PlayerPrefs.SetInt("TokenHolder", tokenCount);
				theLevel1LevelManager.onDeathActive = false;
				theLevel1LevelManager.Respawn();
			}
		}
		else
		{
			NotEnoughTokens.SetActive(true);
			theLevel1LevelManager.onDeathActive = false;
		}

		
	}

	public void NoMoreTokens()
	{
		NotEnoughTokens.SetActive(false);
		// Closing the prompt restarts the death countdown from where it was frozen.
		theLevel1LevelManager.onDeathActive = true;
	}

	public void YesMoreTokens()
	{
		theLevel1LevelManager.onDeathActive = false;
		SceneManager.LoadScene("Store");
	}

}
