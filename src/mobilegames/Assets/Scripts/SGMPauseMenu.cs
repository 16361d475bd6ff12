/*
 * Pauses play and spends saved tokens to revive the player. PauseGame freezes time, halves the
 * music volume and blocks movement. TokenRevive reads the "TokenHolder" balance from PlayerPrefs
 * and charges a cost that grows with the level manager's revive count. It then either respawns the
 * player or shows the not-enough-tokens panel, which NoMoreTokens closes while setting
 * onDeathActive back to true.
 */
using UnityEngine;


public class SGMPauseMenu : MonoBehaviour
{

    public GameObject thePauseScreen;
    public SGMPlayerController theSGMPlayer;
    public SGMLevelManager theSGMLevelManager;
    public GameObject AreYouSure;
    public int tokenCount;
    public GameObject NotEnoughTokens;
    public AudioSource countodowno;
    public AudioSource Muzik;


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
        Muzik.volume = Muzik.volume / 2f;
        thePauseScreen.SetActive(true);
        theSGMPlayer.canMove = false;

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
        
        if(PlayerPrefs.HasKey("TokenHolder"))
        {
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The cost rises by 20 per earlier revive; with noOfRevive at 2 it is 20 + 40 = 60
            // tokens.
            if(tokenCount < 20 + theSGMLevelManager.noOfRevive * 20)
            {
                NotEnoughTokens.SetActive(true);
                theSGMLevelManager.onDeathActive = false;

            }

            else
            {
                tokenCount = tokenCount -(20 + theSGMLevelManager.noOfRevive * 20);
                // Writes the reduced balance back so the spend persists across sessions.
                PlayerPrefs.SetInt("TokenHolder",tokenCount);
                theSGMLevelManager.onDeathActive = false;
                theSGMLevelManager.Respawn();
            }

        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theSGMLevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theSGMLevelManager.onDeathActive = true;
    }

}
