/*
 * Pause-menu button handlers for level 8. PauseGame freezes time, lowers the music, stops the
 * countdown sound and blocks player movement. BackToMap and AYSNo show and hide a confirmation
 * panel. TokenRevive spends saved tokens from PlayerPrefs on a revive through the level manager,
 * and otherwise shows a not-enough-tokens panel. NoMoreTokens closes that panel and sets the
 * manager's onDeathActive flag back to true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level8PauseMenu : MonoBehaviour {

    public GameObject thePauseScreen;
    public Level8PlayerController theLevel8Player;
    public Level8LevelManager theLevel8LevelManager;
    public GameObject AreYouSure;
    public int tokenCount;
    public GameObject NotEnoughTokens;
    public AudioSource countodowno;
    public AudioSource Muzik;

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
        // A timeScale of 0 stops scaled time, so physics and time-based motion halt until
        // something restores it.
        Time.timeScale = 0f;
        Muzik.volume = Muzik.volume / 2;
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theLevel8Player.canMove = false;
    }

    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            // Revive cost rises by 20 per earlier revive: noOfRevive 0 costs 20, and noOfRevive 2
            // costs 60.
            if (tokenCount < (20 + (theLevel8LevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);
                theLevel8LevelManager.onDeathActive = false;

            }

            else
            {
                tokenCount = tokenCount - (20 + (theLevel8LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel8LevelManager.onDeathActive = false;
                theLevel8LevelManager.Respawn();


            }
        }

        else
        {
            // With no saved token key, the player is treated as having too few tokens.
            NotEnoughTokens.SetActive(true);
            theLevel8LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel8LevelManager.onDeathActive = true;
    }
}
