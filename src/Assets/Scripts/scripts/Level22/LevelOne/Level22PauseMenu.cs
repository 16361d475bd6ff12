/*
 * Pause-menu buttons for pausing, confirming an exit, and paying tokens from the TokenHolder pref
 * to revive through the level manager.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Level22PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;

    public Level22PlayerController theLevel22Player;
    public Level22LevelManager theLevel22LevelManager;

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

    /// <summary>
    /// Freezes time and halves the music; the level manager's ResumeGame doubles the volume back
    /// and restores time.
    /// </summary>
    public void PauseGame()
    {
        Time.timeScale = 0f;
        countodowno.Stop();
        Muzik.volume = Muzik.volume / 2f;
        thePauseScreen.SetActive(true);
        theLevel22Player.canMove = false;
    }

    /// <summary>
    /// The cost is 20 plus 20 per revive already used, so 60 after two revives. With too few tokens
    /// or no key, the not-enough panel opens. Every path sets onDeathActive to false, which pauses
    /// the death countdown in Update.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            if (tokenCount < (20 + theLevel22LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                theLevel22LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + theLevel22LevelManager.noOfRevive * 20);
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel22LevelManager.onDeathActive = false;

                theLevel22LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel22LevelManager.onDeathActive = false;
        }
    }

    /// <summary>
    /// Closing the panel resumes the death countdown from where it stopped.
    /// </summary>
    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel22LevelManager.onDeathActive = true;
    }
}
