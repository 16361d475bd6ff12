/*
 * Buttons for the pause and death screens: pausing, the leave-level confirmation, and buying a
 * revive with saved tokens. The revive purchase works through the level manager's noOfRevive,
 * onDeathActive and Respawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level5PauseMenu : MonoBehaviour {

    public GameObject thePauseScreen;
    public Level5PlayerController theLevel5Player;
    public Level5LevelManager theLevel5LevelManager;

    public GameObject AreYouSure;
    public int tokenCount;
    public GameObject NotEnoughTokens;

    public AudioSource countodowno;
    public AudioSource Muzik;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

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
        // Does the same steps as the level manager's Escape pause but without its backOnce guard;
        // ResumeGame there doubles the volume back.
        Muzik.volume = Muzik.volume / 2f;
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theLevel5Player.canMove = false;
    }

    /// <summary>
    /// The price is 20 + 20 * noOfRevive; e.g. 50 tokens with one revive used pays 40 and keeps 10,
    /// while 30 tokens shows the not-enough panel. In every case onDeathActive is cleared, so the
    /// death countdown stops.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            if (tokenCount < 20 + (theLevel5LevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                theLevel5LevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theLevel5LevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel5LevelManager.onDeathActive = false;
                theLevel5LevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theLevel5LevelManager.onDeathActive = false;
        }
    }

    /// <summary>
    /// Closing the panel restarts the death countdown that TokenRevive paused.
    /// </summary>
    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theLevel5LevelManager.onDeathActive = true;
    }
}
