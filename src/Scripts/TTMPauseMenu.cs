/*
 * Pauses a run and offers a paid revive. PauseGame freezes time and quiets play, BackToMap and
 * AYSNo show and hide a confirmation panel, and TokenRevive spends tokens saved in PlayerPrefs
 * under "TokenHolder" before calling the level manager's Respawn.
 */
using UnityEngine;

public class TTMPauseMenu : MonoBehaviour {

    public GameObject thePauseScreen;
    public TTMPlayerController theTTMPlayer;
    public TTMLevelManager theTTMLevelManager;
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
        Time.timeScale = 0;
        countodowno.Stop();
        // The volume is halved from its current value, so each call lowers it again rather than
        // setting a fixed level.
        Muzik.volume = Muzik.volume/2;
        thePauseScreen.SetActive(true);
        theTTMPlayer.canMove = false;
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

            // The price grows with revives already used: with noOfRevive at 2 it is 60, so 75
            // saved tokens leave 15.
            if(tokenCount >= 20 + theTTMLevelManager.noOfRevive * 20)
            {
                tokenCount = tokenCount - (20 + theTTMLevelManager.noOfRevive * 20);
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theTTMLevelManager.onDeathActive = false;
                theTTMLevelManager.Respawn();
            }
            else
            {
                NotEnoughTokens.SetActive(true);
                // Every branch clears onDeathActive; only NoMoreTokens sets it back to true.
                theTTMLevelManager.onDeathActive = false;
            }
        }
        else
        {
            NotEnoughTokens.SetActive(true);
            theTTMLevelManager.onDeathActive = false;
        }
    }
    public void NoMoreTokens()
    {
        NotEnoughTokens.SetActive(false);
        theTTMLevelManager.onDeathActive = true;
    }
}
