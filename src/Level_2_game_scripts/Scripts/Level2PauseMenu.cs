/*
 * Handles the pause menu buttons and the paid token revive for Level2LevelManager. TokenRevive
 * reads the stored TokenHolder balance, then either shows the not-enough-tokens panel or deducts
 * the revive price and calls Respawn. Both paths stop the manager's death countdown, and
 * NoMoreTokens restarts it when that panel closes.
 */
using UnityEngine;

public class Level2PauseMenu : MonoBehaviour
{
	public GameObject thePauseScreen;
	public Level2PlayerController theLevel2Player;
	public Level2LevelManager theLevel2LevelManager;
	public GameObject AreYouSure;
	public int tokenCount;
	public GameObject NotEnoughTokens;
	public AudioSource countodowno;
	public AudioSource Muzik;
	// Start is called before the first frame update
	void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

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
		// Same steps as Level2LevelManager.pauseWithBack, but without the backOnce guard or the
		// back sound.
		Time.timeScale = 0f;
		countodowno.Stop();
		Muzik.volume = Muzik.volume / 2;
		thePauseScreen.SetActive(true);
		theLevel2Player.canMove = false;
	}

	public void TokenRevive()
	{
		if (PlayerPrefs.HasKey("TokenHolder"))
		{
			tokenCount = PlayerPrefs.GetInt("TokenHolder");
			// The price matches the death screen label: with one revive used, 40 tokens are
			// needed.
			if (tokenCount < (20 + theLevel2LevelManager.noOfRevive * 20))
			{
				NotEnoughTokens.SetActive(true);
				theLevel2LevelManager.onDeathActive = false;
			}
			else
			{
				tokenCount = tokenCount - (20 + theLevel2LevelManager.noOfRevive * 20);
				PlayerPrefs.SetInt("TokenHolder", tokenCount);
				theLevel2LevelManager.onDeathActive = false;
				theLevel2LevelManager.Respawn();
			}
		}
		else
		{
			NotEnoughTokens.SetActive(true);
			theLevel2LevelManager.onDeathActive = false;
		}
	}

    public void NoMoreTokens()
    {
		NotEnoughTokens.SetActive(false);
		theLevel2LevelManager.onDeathActive = true;

    }
}
