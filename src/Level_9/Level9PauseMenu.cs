/*
 * Handles the pause menu buttons, the leave-level confirmation and paying for a revive with saved
 * tokens. These buttons work on Level9LevelManager's fields and call its Respawn. A revive costs
 * 20 tokens plus 20 for each earlier revive. When tokens run short, the death countdown stops
 * while the notice is shown, and NoMoreTokens restarts it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level9PlayerController theLevel9Player;
    public Level9LevelManager theLevel9LevelManager;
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
        Time.timeScale = 0;
        Muzik.volume = Muzik.volume / 2;
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theLevel9Player.canMove = false;


    }

    /// <summary>
    /// A missing key counts as having no tokens. Each failure path stops the death countdown so
    /// that the notice can be read. On success the price is taken from the saved balance, for
    /// example 50 tokens with one earlier revive leaves 10, and the countdown stops before Respawn
    /// runs.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            if (tokenCount < (20 + (theLevel9LevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);
                theLevel9LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel9LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel9LevelManager.onDeathActive = false;
                theLevel9LevelManager.Respawn();

            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel9LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {

        NotEnoughTokens.SetActive(false);
        theLevel9LevelManager.onDeathActive = true;
    }
}
