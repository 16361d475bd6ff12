/*
 * Runs the pause and revive panels. Pausing freezes game time, stops the countdown sound, halves
 * the music volume, shows the pause screen and stops player movement. Going back to the map only
 * shows or hides a confirmation panel. A revive spends tokens saved in PlayerPrefs under
 * "TokenHolder", at a price that rises with the level manager's revive count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class SEMPauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public SEMPlayerController theSEMPlayer;
    public SEMLevelManager theSEMLevelManager;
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
        theSEMPlayer.canMove = false;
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
        if (PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The revive price is 20 + noOfRevive * 20, so with noOfRevive at 2 it costs 60. With
            // fewer tokens, or no saved key at all, nothing is spent and the shortage panel opens.
            if (tokenCount < (20 + (theSEMLevelManager.noOfRevive * 20)))
            {
                NotEnoughTokens.SetActive(true);
                theSEMLevelManager.onDeathActive = false;
            }
            else
            {
                tokenCount = tokenCount - (20 + (theSEMLevelManager.noOfRevive * 20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theSEMLevelManager.onDeathActive = false;
                theSEMLevelManager.Respawn();
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theSEMLevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        // Closing the shortage panel sets onDeathActive back to true, which the other paths
        // cleared when they opened it or respawned.
        theSEMLevelManager.onDeathActive = true;
    }

}
