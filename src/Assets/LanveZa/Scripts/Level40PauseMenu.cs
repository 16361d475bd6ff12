/*
 * Pause-menu buttons for confirming a return to the map, pausing, and paying tokens to revive.
 * TokenRevive and NoMoreTokens stop and restart the level manager's death countdown around the
 * not-enough-tokens panel, so no time is lost while it shows.
 */
using UnityEngine;
using UnityEngine.SceneManagement; //Scenes
using UnityEngine.UI;

public class Level40PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;

    public Level40PlayerController theLevel40Player;

    public Level40LevelManager theLevel40LevelManager;

    public fourtyPlatformGen thefourtyPlatformGen;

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
        // Halves whichever track is playing; ResumeGame in the level manager doubles it back.
        if (thefourtyPlatformGen.bossAppearTiming <= 0f)
        {
            bossMuzik.volume = bossMuzik.volume / 2f;
        }
        else
        {
            Muzik.volume = Muzik.volume / 2f;
        }

        thePauseScreen.SetActive(true);
        theLevel40Player.canMove = false;
    }

    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            // The price is 20 plus 20 per revive already used: with 50 tokens a second revive
            // costs 40 and leaves 10.
            if(tokenCount < (20+(theLevel40LevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);

                theLevel40LevelManager.onDeathActive = false;
            }
            else
            {


                tokenCount -= (20 + (theLevel40LevelManager.noOfRevive * 20));

                PlayerPrefs.SetInt("TokenHolder", tokenCount);

                theLevel40LevelManager.onDeathActive = false;

                theLevel40LevelManager.Respawn();
            }
        }
        else
        {
            // A missing TokenHolder key is treated like too few tokens.
            NotEnoughTokens.SetActive(true);

            theLevel40LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);

        // Hiding the panel restarts the countdown from where it stopped.
        theLevel40LevelManager.onDeathActive = true;
    }
}
