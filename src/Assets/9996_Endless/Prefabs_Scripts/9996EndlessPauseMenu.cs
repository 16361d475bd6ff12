/*
 * Pauses the run and handles the token-paid revive offered on the death screen, working through
 * the player controller and the level manager. PauseGame freezes time, stops the countdown sound,
 * halves the music and stops player movement; the level manager's ResumeGame undoes this.
 * TokenRevive reads the stored token balance and either charges the revive cost and calls Respawn,
 * or shows the not-enough-tokens panel. While that panel is up the death countdown is held by
 * clearing onDeathActive, and NoMoreTokens sets it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9996PauseMenu : MonoBehaviour
{

    public GameObject thePauseScreen;
    public Level9996PlayerController theLevel9996Player;
    public Level9996LevelManager theLevel9996LevelManager;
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

    public void PauseGame()
    {
        // Zero time scale halts scaled timers and physics until ResumeGame sets a tiny scale and
        // runs its countdown.
        Time.timeScale = 0f;
        countodowno.Stop();
        //do volumes
        Muzik.volume = Muzik.volume / 2f;
        thePauseScreen.SetActive(true);
        // The pause screen's buttons still work, but player input is blocked until the resume
        // countdown ends.
        theLevel9996Player.canMove = false;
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

            // The cost grows by 20 per revive already used: noOfRevive 0 costs 20, 1 costs 40, 2
            // costs 60, matching the "Revive" label the level manager shows.
            if(tokenCount < (20 + (theLevel9996LevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);
                // The level manager only drains its death countdown while onDeathActive is true,
                // so clearing it holds the game-over timer while this panel is shown.
                theLevel9996LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel9996LevelManager.noOfRevive * 20));

                PlayerPrefs.SetInt("TokenHolder", tokenCount);

                theLevel9996LevelManager.onDeathActive = false;

                // Respawn only starts the revive coroutine if an ad revive or shield mode is set;
                // otherwise it just keeps the player hidden.
                theLevel9996LevelManager.Respawn();
            }
        }
        //if they dont have 
        else
        {
            NotEnoughTokens.SetActive(true);

            theLevel9996LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);

        // Restarts the death countdown from where it was held.
        theLevel9996LevelManager.onDeathActive = true;
    }
}
