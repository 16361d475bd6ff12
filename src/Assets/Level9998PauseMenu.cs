/*
 * Pause-menu and token-revive buttons that act on the level manager. PauseGame freezes time and
 * halves the music, as the manager's back-key pause does. The token flow takes its cost from the
 * "TokenHolder" PlayerPrefs key and switches the manager's onDeathActive, which stops or resumes
 * the death countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9998PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level9998PlayerController theLevel9998Player;
    public Level9998LevelManager theLevel9998LevelManager;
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
        Time.timeScale = 0f;
        countodowno.Stop();
        Muzik.volume /= 2;
        thePauseScreen.SetActive(true);
        theLevel9998Player.canMove = false;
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
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The price is 20 plus 20 per revive already used, so 60 tokens after two revives.
            // When the player is short, the death countdown stops while the not-enough pop-up
            // shows.
            if (tokenCount < 20 + theLevel9998LevelManager.noOfRevive * 20)
            {
                NotEnoughTokens.SetActive(true); /////////// Not Enough Tokens Pop Up
                theLevel9998LevelManager.onDeathActive = false; //// Turn off the Death Pop Up
            }
            else
            {
                tokenCount = tokenCount - (20 + theLevel9998LevelManager.noOfRevive * 20);
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel9998LevelManager.onDeathActive = false;
                theLevel9998LevelManager.Respawn();
            }
            
        }
        else
        {
            // A missing key counts as zero tokens.
            NotEnoughTokens.SetActive(true);
            theLevel9998LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        // Closing the pop-up resumes the death countdown from where it stopped.
        theLevel9998LevelManager.onDeathActive = true;
    }
}
