/*
 * Pause-menu and death-screen buttons: pausing, the confirm-leave dialog, and buying a revive with
 * saved tokens. TokenRevive prices the revive from the level manager's revive count. It then
 * either spends the tokens and calls Respawn, or shows the not-enough-tokens panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level21PauseMenu : MonoBehaviour
{

    public GameObject thePauseScreen;

    public Level21PlayerController theLevel21Player;

    public Level21LevelManager theLevel21LevelManager;

    public GameObject AreYouSure;

    public int tokenCount;

    public GameObject NotEnoughTokens;

    public AudioSource countodowno, Muzik;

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

        Muzik.volume = Muzik.volume / 2;

        countodowno.Stop();

        thePauseScreen.SetActive(true);

        theLevel21Player.canMove = false;
    }

    /// <summary>
    /// Price is 20 + 20 * noOfRevive. For the second revive (noOfRevive = 1) it costs 40, so 30
    /// saved tokens show the panel and 45 leave 5.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            if (tokenCount < 20 + (theLevel21LevelManager.noOfRevive) * 20)
            {
                NotEnoughTokens.SetActive(true);

                // Clearing onDeathActive stops the death countdown while the panel is open;
                // NoMoreTokens sets it back.
                theLevel21LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel21LevelManager.noOfRevive) * 20);

                PlayerPrefs.SetInt("TokenHolder", tokenCount);

                theLevel21LevelManager.onDeathActive = false;

                theLevel21LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);

            theLevel21LevelManager.onDeathActive = false;
        }


    }

    /// <summary>
    /// Closing the panel resumes the death countdown from where it stopped.
    /// </summary>
    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);

        theLevel21LevelManager.onDeathActive = true;
    }
}
