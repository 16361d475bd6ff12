/*
 * Handles the level's pause and death-screen buttons. PauseGame freezes time and halves the music,
 * and Level7LevelManager.ResumeGame undoes both. TokenRevive spends stored tokens to revive
 * through the level manager. While the not-enough-tokens dialog is open, the manager's death
 * countdown is paused, and NoMoreTokens starts it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class Level7PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level7PlayerController theLevel7Player;
    public Level7LevelManager theLevel7LevelManager;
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
        // ResumeGame restores the volume by doubling it.
        Muzik.volume = Muzik.volume / 2; 
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theLevel7Player.canMove = false;
    }

    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {

            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The price rises with each revive used: with noOfRevive at 1, a balance of 39 is
            // refused and a balance of 40 drops to 0.
            if (tokenCount < 20 + (theLevel7LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                // Clearing the flag freezes the death countdown while the dialog is shown.
                // NoMoreTokens sets the flag again.
                theLevel7LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount -= (20 + (theLevel7LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel7LevelManager.onDeathActive = false;
                theLevel7LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel7LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel7LevelManager.onDeathActive = true;
    }
}
