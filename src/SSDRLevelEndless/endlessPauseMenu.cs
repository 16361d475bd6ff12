/*
 * Handles pause and revive actions for the endless level. PauseGame freezes time, stops the
 * countdown sound, halves the music volume, shows the pause screen and stops player movement.
 * TokenRevive spends tokens stored in PlayerPrefs under TokenHolder to respawn the player, and the
 * cost rises with each revive already used. NoMoreTokens hides the shortage notice and sets the
 * level manager's onDeathActive back to true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9999PauseMenu : MonoBehaviour 
{

    public GameObject thePauseScreen;
    public Level9999PlayerController theLevel9999Player;
    public Level9999LevelManager theLevel9999LevelManager;
    public GameObject AreYouSure;
    public int tokenCount;
    public GameObject NotEnoughTokens;
    public AudioSource countodowno;
    public AudioSource Muzik;

	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
		
	}
    public void PauseGame()
    {
        Time.timeScale = 0f;
        countodowno.Stop();
        Muzik.volume = Muzik.volume / 2;
        thePauseScreen.SetActive(true);
        theLevel9999Player.canMove = false;
    }
    public void BackToMap()
    {
        AreYouSure.SetActive(true);
    }
    public void AYSNo()
    {
        AreYouSure.SetActive(false);
    }
    public void TokenRevive()
    {
        if(PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The cost is 20 + 20 × noOfRevive: with noOfRevive at 2 the revive needs 60 tokens,
            // so a balance of 59 shows the notice instead.
            if(tokenCount < 20 + (theLevel9999LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                theLevel9999LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel9999LevelManager.noOfRevive * 20));
                // Saves the reduced balance so the spend lasts beyond this scene.
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel9999LevelManager.onDeathActive = false;
                theLevel9999LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel9999LevelManager.onDeathActive = false;

        }
    }
    public void NoMoreTokens() 
    {
        NotEnoughTokens.SetActive(false);
        theLevel9999LevelManager.onDeathActive = true;
    }
}
