/*
 * Handles the buttons on the pause screen, the quit confirmation and token revives. PauseGame
 * freezes time, halves the music and stops movement, and Level6LevelManager.ResumeGame undoes
 * this. TokenRevive charges tokens from the TokenHolder key and asks the level manager to respawn.
 * When the player cannot pay, it clears the manager's onDeathActive so the death countdown holds
 * while the not-enough-tokens panel shows, and NoMoreTokens lets the countdown continue.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level6PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;

    public Level6PlayerController theLevel6Player;

    public Level6LevelManager theLevel6LevelManager;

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



        // At time scale 0 the manager's timers stop while the pause screen is open.
        Time.timeScale = 0f;

        Muzik.volume = Muzik.volume / 2f;

        countodowno.Stop();

        thePauseScreen.SetActive(true);

        theLevel6Player.canMove = false;

    }

    //REVIVE WITH TOKENS

    public void TokenRevive()
    {
        
        // A missing TokenHolder key is treated like having too few tokens.
        if (PlayerPrefs.HasKey("TokenHolder"))
        {

            tokenCount = PlayerPrefs.GetInt("TokenHolder");

            // The price is 20 plus 20 per revive used. For example, with one revive used it costs
            // 40: 35 tokens brings up the not-enough panel, and 50 leaves 10 after paying.
            if (tokenCount < 20 + (theLevel6LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);


                theLevel6LevelManager.onDeathActive = false;



            }
            else
            {

                tokenCount = tokenCount - (20 + (theLevel6LevelManager.noOfRevive * 20));

                PlayerPrefs.SetInt("TokenHolder", tokenCount);

                // The death countdown is stopped before respawning, so Update cannot end the level
                // during the revive.
                theLevel6LevelManager.onDeathActive = false;

                theLevel6LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel6LevelManager.onDeathActive = false;
        }



    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel6LevelManager.onDeathActive = true;
    }
}
