/*
 * Pause-menu buttons for the level: pausing, the leave-level confirmation, and the token-paid
 * revive, which works with the level manager's death state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level28PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level28PlayerController theLevel28Player;
    public Level28LevelManager theLevel28LevelManager;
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
    /// Halves the music volume to match ResumeGame in the level manager, which doubles it back.
    /// </summary>
    public void PauseGame()
    {
        Time.timeScale = 0f;
        Muzik.volume = Muzik.volume / 2f;

        countodowno.Stop(); 
        thePauseScreen.SetActive(true);
        theLevel28Player.canMove = false;
    }

    /// <summary>
    /// The price is 20 tokens plus 20 per earlier revive, e.g. noOfRevive 1 costs 40, and a balance
    /// of 50 leaves 10. With too few tokens, or no stored balance, it shows the shortage panel and
    /// halts the death countdown.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder") == true)
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            if (tokenCount < 20 +(theLevel28LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                theLevel28LevelManager.onDeathActive = false;

            }
            else
            {
                tokenCount -= (20 + (theLevel28LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel28LevelManager.onDeathActive = false;
                theLevel28LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel28LevelManager.onDeathActive = false;
        }




    }

    /// <summary>
    /// Closing the shortage panel restarts the death countdown from where it stopped.
    /// </summary>
    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel28LevelManager.onDeathActive = true;
    }








}
