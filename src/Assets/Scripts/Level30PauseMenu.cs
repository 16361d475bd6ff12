/*
 * Holds the pause-screen buttons and the token revive. PauseGame freezes time and halves the
 * playing track like the level manager's Escape pause, but without its once-per-pause latch or
 * back sound. TokenRevive charges 20 + 20 × the revives used so far, from "TokenHolder". With
 * enough tokens it stops the death countdown and calls the level manager's Respawn; otherwise it
 * shows a not-enough panel and pauses the countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;


public class Level30PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level30PlayerController theLevel30Player;
    public Level30LevelManager theLevel30LevelManager;
    public thirtyPlatformGen thethirtyPlatformGen;

    public GameObject AreYouSure;

    public int tokenCount;

    public GameObject NotEnoughTokens;

    public AudioSource countodowno;
    public AudioSource Muzik;
    public AudioSource bossMuzik;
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
        Time.timeScale = 0f;
        countodowno.Stop();
        if(thethirtyPlatformGen.bossAppearTiming <= 0)
        {
            bossMuzik.volume = bossMuzik.volume / 2;
        }
        else 
        {
            Muzik.volume = Muzik.volume / 2;
        }
        thePauseScreen.SetActive(true);
        theLevel30Player.canMove = false;
    }

    /// <summary>
    /// Example: after one revive, noOfRevive is 1, so the price is 40 and a balance of 35 shows the
    /// not-enough panel.
    /// </summary>
    public void TokenRevive()
    {
        if(PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            if(tokenCount < (20 + (theLevel30LevelManager.noOfRevive*20)))
            {
                NotEnoughTokens.SetActive(true);
                // Clearing onDeathActive freezes the level manager's death countdown while the
                // panel is open; NoMoreTokens sets it back.
                theLevel30LevelManager.onDeathActive = false;
            }
            else 
            {
                tokenCount = tokenCount - (20 + (theLevel30LevelManager.noOfRevive*20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel30LevelManager.onDeathActive = false;
                theLevel30LevelManager.Respawn();
            }
        }
        else 
        {
            // A player with no "TokenHolder" key is treated as having too few tokens.
            NotEnoughTokens.SetActive(true);
            theLevel30LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel30LevelManager.onDeathActive = true;
    }
}
