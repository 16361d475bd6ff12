/*
 * Pause-menu and death-screen buttons for the level. PauseGame freezes time and halves the music
 * in the same way as Level123LevelManager.pauseWithBack. TokenRevive charges tokens stored in
 * PlayerPrefs and hands a paid revive to Level123LevelManager.Respawn, whose noOfRevive sets the
 * price.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level123PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level123PlayerController theLevel123Player;
    public Level123LevelManager theLevel123LevelManager;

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
        theLevel123Player.canMove = false;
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
        // With no TokenHolder key, or with too few tokens, the not-enough panel opens and
        // onDeathActive is cleared so the death countdown pauses behind it; NoMoreTokens resumes
        // it.
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            if (tokenCount < (20 + (theLevel123LevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);
                theLevel123LevelManager.onDeathActive = false;
            }
            else
            {
                // Example: 50 tokens with one earlier revive costs 40, leaving 10 saved before the
                // respawn.
                tokenCount -= (20 + (theLevel123LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel123LevelManager.onDeathActive = false;
                theLevel123LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel123LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel123LevelManager.onDeathActive = true;
    }
}
