/*
 * Handles the pause panel, the quit confirmation and token revives for the level. PauseGame
 * freezes time, halves the live track's volume and stops player movement, and
 * Level50LevelManager.ResumeGame undoes these. TokenRevive charges 20 plus 20 per earlier revive
 * from the saved TokenHolder balance. For example, after one revive it costs 40, leaving 10 of 50.
 * When the balance is too low, the not-enough panel opens and the death countdown stops.
 * NoMoreTokens closes the panel and restarts the countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level50PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level50PlayerController theLevel50Player;
    public Level50LevelManager theLevel50LevelManager;
    public fiftyPlatformGen thefiftyPlatformGen;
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
        // The track halved here depends on the boss timer, matching the track that ResumeGame
        // doubles back.
        if (thefiftyPlatformGen.bossAppearTiming <= 0)
        {
            bossMuzik.volume = bossMuzik.volume / 2;
        }

        else { Muzik.volume = Muzik.volume / 2; }
        thePauseScreen.SetActive(true);
        theLevel50Player.canMove = false;

    }


    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            if (tokenCount < (20 + (theLevel50LevelManager.noOfRevive) * 20))
            {
                NotEnoughTokens.SetActive(true);
                theLevel50LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel50LevelManager.noOfRevive) * 20);
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                
                theLevel50LevelManager.onDeathActive = false;
                theLevel50LevelManager.Respawn();
            }

        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel50LevelManager.onDeathActive = false;
        }
         
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel50LevelManager.onDeathActive = true;
    }


}
