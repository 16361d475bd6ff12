/*
 * Pause and revive buttons for one level. It pauses the game, shows the confirm-quit box, and
 * charges saved tokens for a revive, stopping or restarting the level manager's death countdown
 * through onDeathActive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level25PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;

    public Level25PlayerController theLevel25Player;
    public Level25LevelManager theLevel25LevelManager;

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
    /// Halves the music volume; ResumeGame in the level manager doubles it back.
    /// </summary>
    public void PauseGame()
    {
        Time.timeScale = 0f;
        Muzik.volume = Muzik.volume / 2;
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theLevel25Player.canMove = false;
    }

    /// <summary>
    /// Charges 20 + 20 × the number of revives used. For example, with one revive used and 50 saved
    /// tokens, 40 are taken and 10 remain. With 30 tokens, or no saved token key at all, the
    /// not-enough box appears instead.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            if (tokenCount < 20 + (theLevel25LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                // Stops the death countdown while the not-enough box is open; NoMoreTokens
                // restarts it.
                theLevel25LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel25LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel25LevelManager.onDeathActive = false;
                theLevel25LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel25LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel25LevelManager.onDeathActive = true;
    }
}
