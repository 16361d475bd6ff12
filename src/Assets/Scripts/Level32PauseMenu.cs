using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Button handlers that toggle the pause, confirmation and not-enough-tokens panels and spend saved
/// tokens to revive the player.
/// </summary>
public class Level32PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level32PlayerController theLevel32Player;
    public Level32LevelManager theLevel32LevelManager;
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
        // A time scale of zero freezes scaled time while the pause screen is up.
        Time.timeScale = 0;
        countodowno.Stop();
        
        // Each call halves the current music volume again.
        Muzik.volume = Muzik.volume / 2.0f;
        thePauseScreen.SetActive(true);
        theLevel32Player.canMove = false;
    }
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The revive cost rises by 20 per earlier revive: with noOfRevive at 2 it is 20 + 2*20
            // = 60 tokens.
            if (tokenCount < (20 + (theLevel32LevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);
                // Every branch clears onDeathActive, and NoMoreTokens sets it back.
                theLevel32LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel32LevelManager.noOfRevive * 20));
                // The reduced balance is saved before respawning.
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel32LevelManager.onDeathActive = false;
                theLevel32LevelManager.Respawn();

            }

        
        }
        else
        {
            // A missing TokenHolder key is handled like too few tokens.
            NotEnoughTokens.SetActive(true);
            theLevel32LevelManager.onDeathActive = false;
        }
    }
    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel32LevelManager.onDeathActive = true;
    }
    
}
