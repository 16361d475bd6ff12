/*
 * Runs the in-level pause and revive panels. PauseGame freezes time, silences the countdown audio,
 * halves the music and locks player movement. BackToMap and AYSNo show and hide a confirmation
 * panel. TokenRevive spends tokens saved in PlayerPrefs to respawn through the level manager, and
 * NoMoreTokens closes the refusal panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VCMPauseMenu : MonoBehaviour {

    public GameObject thePauseScreen;

    
    public VCMPlayerController theVCMPlayer;
    public VCMLevelManager theVCMLevelManager;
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

    public void PauseGame()
    {
        // A time scale of zero stops every time-scaled update and physics step. The volume halves
        // on each call, so two calls without restoring it leave a quarter.
        Time.timeScale = 0f;
        countodowno.Stop();
        Muzik.volume = Muzik.volume / 2;
    	thePauseScreen.SetActive(true);
        theVCMPlayer.canMove = false;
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
    /// The cost rises by 20 with each recorded revive. With noOfRevive at 2 it is 20 + 40 = 60, so
    /// 75 saved tokens drop to 15 and respawn. A missing key counts as having too few tokens. All
    /// three outcomes clear onDeathActive.
    /// </summary>
    public void TokenRevive()
    {
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            if (tokenCount < 20 + (theVCMLevelManager.noOfRevive * 20))
            {
                NotEnoughTokens.SetActive(true);
                theVCMLevelManager.onDeathActive = false;
                return;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theVCMLevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theVCMLevelManager.onDeathActive = false;
                theVCMLevelManager.Respawn();
                return;
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theVCMLevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        // This re-enables the death state that TokenRevive cleared when it showed the refusal
        // panel.
        theVCMLevelManager.onDeathActive = true;
    }
}
