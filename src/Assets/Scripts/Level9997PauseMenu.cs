/*
 * Holds the buttons for the pause and death screens, which act on the level manager's shared
 * state. PauseGame stops time and halves the music, as the manager's Escape handler does. The exit
 * confirmation is shown and hidden here, while the manager performs the exit. TokenRevive spends
 * saved tokens on a revive, and it and NoMoreTokens switch the manager's onDeathActive, which
 * freezes or resumes the death countdown.
 */
using UnityEngine;

public class Level9997PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level9997PlayerController theLevel9997Player;
    public Level9997LevelManager theLevel9997LevelManager;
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
        Muzik.volume = Muzik.volume / 2;
        thePauseScreen.SetActive(true);
        theLevel9997Player.canMove = false;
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
            // The price rises by 20 per revive used. Example: with noOfRevive 1 it needs 40
            // tokens.
            if (tokenCount < 20 + (theLevel9997LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                // Clearing onDeathActive freezes the death countdown while the message is shown.
                // NoMoreTokens sets it again.
                theLevel9997LevelManager.onDeathActive = false;
            }
            else
            {
                // Tokens are deducted and saved before Respawn runs.
                tokenCount = tokenCount - (20 + (theLevel9997LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);

                theLevel9997LevelManager.onDeathActive = false;
                theLevel9997LevelManager.Respawn();
            }
        }
        else
        {
            // A missing TokenHolder key is treated as having no tokens.
            NotEnoughTokens.SetActive(true);
            theLevel9997LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        //NOT ENOUGH TOKENS
        NotEnoughTokens.SetActive(false);
        // Resumes the death countdown where it stopped.
        theLevel9997LevelManager.onDeathActive = true;

    }
}
