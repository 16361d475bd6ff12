/*
 * Handles the pause screen, the back-to-map confirmation and the token-paid revive after death.
 * Tokens are stored in PlayerPrefs under TokenHolder.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level27PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level27PlayerController theLevel27Player;
    public Level27LevelManager theLevel27LevelManager;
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

    public void PauseGame()
    {
        // A time scale of zero also freezes physics and scaled timers. Music is halved rather than
        // stopped.
        Time.timeScale = 0; //pauses the game
        Muzik.volume = Muzik.volume / 2;
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theLevel27Player.canMove = false;
    }

    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            // Each revive costs 20 more than the last: cost = 20 + 20 × noOfRevive. For example,
            // with noOfRevive 2 the cost is 60, so a balance of 75 leaves 15.
            if (tokenCount < (20 + theLevel27LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                // onDeathActive stays false while the NotEnoughTokens panel is shown. NoMoreTokens
                // sets it back to true.
                theLevel27LevelManager.onDeathActive = false;
            }
            else if (tokenCount >= (20 + theLevel27LevelManager.noOfRevive * 20))
            {
                tokenCount = tokenCount - (20 + theLevel27LevelManager.noOfRevive * 20);
                // The lowered balance is saved before Respawn runs.
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel27LevelManager.onDeathActive = false;
                theLevel27LevelManager.Respawn();
            }

        }
        else
        {
            // With no saved key, the player is treated as having no tokens.
            NotEnoughTokens.SetActive(true);
            theLevel27LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel27LevelManager.onDeathActive = true;
    }
}
