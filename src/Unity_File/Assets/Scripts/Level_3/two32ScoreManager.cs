/*
 * Keeps the running score and, in the Level 32 scene, this level's three coin objectives. Start
 * restores the score saved by the power-up manager before a scene switch, and after a heavens coin
 * trip it adds UnicornCoinCount to the saved UnicornObjective total. Update adds pointsPerSecond
 * for each second while the player is alive and the final objective is not done. It then compares
 * the total against 200, 400 and 600 to tick objectives, briefly show the next objective screen
 * and save orb progress to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class two32ScoreManager : MonoBehaviour {
    public Text scoreText;

    /// <summary>
    /// Fractional score, shown rounded to the nearest whole number.
    /// </summary>
    public float scoreCount;
    public float pointsPerSecond;

    public int coinHolder;

    public Slider slider;

    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;


    public Level32LevelManager theLevel32LevelManager;

    public Level32PlayerController theLevel32Player;

    public Level32PowerUpManager theLevel32PowerUpManager;

    public GameObject objCompleted;

    public bool objFinished;

    /// <summary>
    /// Seconds the second and third objective screens stay up once their threshold is reached.
    /// </summary>
    public float objectiveScreenCountdown = 2;
    public float objectiveScreenCountdown1 = 2;

    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;

    public Text objective2;
    public Text objective3;

    public float coinnyboi;

    public int objCoinValue;

    public bool nidaimeh;

    public bool sliderTrigger;

    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;

    public int activateCoinSpinner;
    public int activateHeavensCoins;

    public int hatsudouCoinSpinnerBefore;
    public int hatsudouHeavensCoinBefore;

    public float additionalScore;
    public bool doneBefore;
    public int suppliedFromMoonCoinCount;
    public int suppliedFromUnicornCoinCount;
    public int prevTempoMoonCoinCount;
    /// <summary>
    /// Unicorn coins gathered over all heavens coin trips; Start sets it and the slider shows it.
    /// </summary>
    public int prevTempoUnicornCoinCount;
    // Start is called before the first frame update
    void Start() {
        // A count of 1 or more means a coin spinner has been used, so the score continues from the
        // saved value instead of starting at zero.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1) {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
        }

        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (hatsudouHeavensCoinBefore >= 1) {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;

            // Adds the coins from the last Unicorn visit to the saved total, e.g. 150 saved plus
            // 80 brought back stores 230.
            suppliedFromUnicornCoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            prevTempoUnicornCoinCount = PlayerPrefs.GetInt("UnicornObjective");
            prevTempoUnicornCoinCount += suppliedFromUnicornCoinCount;
            PlayerPrefs.SetInt("UnicornObjective", prevTempoUnicornCoinCount);
        }
    }

    // Update is called once per frame
    void Update() {
        coinnyboi = theLevel32LevelManager.coinCount;

        // Score stops growing while the player is dying and after the final objective is finished.
        if (theLevel32LevelManager.deathing == false && objFinished == false) {


            if (doneBefore == true) {
                scoreCount += pointsPerSecond * Time.deltaTime;
                scoreText.text = " " + Mathf.Round(scoreCount);
            }
            else if (doneBefore == false) {
                scoreCount += pointsPerSecond * Time.deltaTime;
                scoreText.text = " " + Mathf.Round(scoreCount);
            }

            
        }


        string strScene = SceneManager.GetActiveScene().name;
        // Objectives are checked only when the active scene is named Level 32.
        if (strScene == "Level 32") {
            slider.maxValue = 600;
            slider.value = prevTempoUnicornCoinCount;

            // Thresholds are tested from the highest down, so one branch runs per frame; 450 coins
            // takes the 400 branch.
            if(slider.value >= 600) {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel32LevelManager.objThree = true;
                // True only on the first frame this branch runs, since objFinished is set next; it
                // stops CoinHolder from growing on every later frame.
                bool firstCompletion = objFinished == false;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel32Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level32OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel32LevelManager.coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", strScene);

                if (firstCompletion) {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel32LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }

                theLevel32LevelManager.sliderMax = true;

            }
            else if (slider.value >= 400) {
                theLevel32LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                // This timer keeps falling on each frame spent in this range, so the third
                // objective screen shows for about two seconds after 400 is reached.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0) {
                    ThirdObjScreen.SetActive(false);
                }
                else {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 4600 Coins With Heavens Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // Level32OrbNumber keeps the best tier reached: it is never lowered from 3 here or
                // from 2 below, while OrbNumber follows the current tier.
                if (PlayerPrefs.GetInt("Level32OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level32OrbNumber", 2);
                }
                theLevel32LevelManager.objTwo = true;

            }
            else if (slider.value >= 200) {
                theLevel32LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);
                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0) {
                    SecondObjScreen.SetActive(false);
                }
                else {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 400 Coins With Heavens Coins";
                    
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                if (PlayerPrefs.GetInt("Level32OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level32OrbNumber", 1);
                }
                theLevel32LevelManager.objOne = true;
            }
        }
    }
}
