/*
 * Tracks the run's coin total, runs the death countdown and revive, and switches scenes. Start
 * rebuilds coinCount from PlayerPrefs when the coin spinner flag is set, and AddCoins raises it on
 * each pickup. onDeath shows the death screen and starts a 10-second countdown that Update runs
 * down. At zero, Update banks coinCount into CoinHolder, clears the carry-over keys and loads a
 * game-over scene. Respawn either starts RespawnCo or keeps the player hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{

    public float waitToRespawn;
    public PlayerController thePlayer;
    public GameObject theMainPlayer;
    public ScoreManager theScoreManager;
    public int coinCount;
    public int coinHolder;
    public bool respawnCoActive;
    public bool adRevive;
    public bool Reviving;
    public Vector3 respawnPosition;
    public bool activateUnicorn;
    public bool activateMoon;
    public float UnicornCountDown;
    public float MoonCountDown;

    public GameObject onDeathScreen;
    public bool onDeathActive;
    public float onDeathCountDown = 3f;
    public Text coinText;
    public bool deathing;

    public int coinsForObj;
    public bool objOne;
    public bool objTwo;
    public bool objThree;

    public int fromTheMooncoinCount;
    public int previousTempoCoinCount;
    public int activateCoinSpinnerBefore;

    // Start is called before the first frame update
    void Start()
    {
        coinText.text = " " + coinCount;
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        // A flag of 1 or more carries the total over, e.g. 40 moon coins plus 15 saved level coins
        // starts the count at 55.
        if(activateCoinSpinnerBefore >=1){
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Checked every frame, so setting either flag loads its scene, and Unicorn wins when both
        // are set.
        if(activateUnicorn){
            SceneManager.LoadScene("Unicorn");
        }else if(activateMoon){
            SceneManager.LoadScene("Moon");
        }

        string sceneAct = SceneManager.GetActiveScene ().name;
        
        //for deathing UI
        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            deathing = true;
            if (onDeathCountDown <= 0)
            {
                // Banking example: CoinHolder 100 and coinCount 25 stores 125, then the carry-over
                // keys are reset so the next Start begins from zero.
                PlayerPrefs.SetInt("CoinCount", coinCount);

                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
                PlayerPrefs.SetInt("ActivatedCoinSpinner",0);
                PlayerPrefs.SetInt("MoonCoinCount",0);
                PlayerPrefs.SetInt("Level3TempoCoinCount",0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                // Any one completed objective picks the success scene.
                if(objOne || objTwo || objThree){
                    SceneManager.LoadScene("Success Game Over");
                }else
                {
                    SceneManager.LoadScene("Game Over");
                }    
            }
        }
    }
    public void onDeath(){
        onDeathScreen.SetActive(true);
        thePlayer.gameObject.SetActive(false);
        onDeathCountDown = 10f;
        onDeathActive = true;
    }
    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        // Revive only with an ad revive or an active shield; otherwise the player stays hidden.
        if (adRevive || thePlayer.shieldMode)
        { 
            StartCoroutine("RespawnCo");
        }
        else
        {
                thePlayer.gameObject.SetActive(false);
        }
    }

    public IEnumerator RespawnCo()
    {
        Reviving = true;
        // Clearing onDeathActive stops Update's countdown, so the game-over scene does not load
        // during the revive.
        onDeathActive = false;
        deathing = true;
        thePlayer.shieldMode = false;
        // Respawn 3 units above the player's last height, at x 0.
        respawnPosition = new Vector3(0f, thePlayer.transform.position.y + 3, 0f);
        thePlayer.gameObject.SetActive(false);



        yield return new WaitForSeconds(waitToRespawn);

        onDeathScreen.SetActive(false);
        thePlayer.transform.position = respawnPosition;
        thePlayer.gameObject.SetActive(true);
        Reviving = false;

        deathing = false;
    }

    public void AddCoins(int coinsToAdd)
    {
        // Holds only the latest pickup's value, not a running total.
        coinsForObj = coinsToAdd;
        coinCount += coinsToAdd;
        coinText.text = " " + coinCount;
    }
}
