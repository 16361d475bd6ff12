/*
 * Tracks a run's score and turns the level manager's coin count into three staged coin objectives
 * for four named scenes, each scene with its own thresholds. Start may restore a carried-over
 * score from PlayerPrefs. Each frame, Update adds time-based points while the player is not dying
 * and the objectives are unfinished, then feeds the coin count into a progress slider and runs the
 * branch for the highest tier reached. Each tier branch toggles objective markers, briefly shows
 * the next goal, raises a flag on the level manager and writes orb counts to PlayerPrefs. The top
 * tier freezes the score, records end-of-level values and adds the run's coins to a saved total
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class two25ScoreManager : MonoBehaviour
{
    /// <summary>
    /// Displays the score rounded to a whole number, with a leading space.
    /// </summary>
    public Text scoreText;
    /// <summary>
    /// Running score. It grows by pointsPerSecond * Time.deltaTime each frame and can start from a
    /// saved value set in Start.
    /// </summary>
    public float scoreCount;
    /// <summary>
    /// Score gained per second of play. For example, 10 points per second over a 0.5 s frame adds
    /// 5.
    /// </summary>
    public float pointsPerSecond;
    /// <summary>
    /// Working copy of the saved "CoinHolder" total, used only while adding this run's coins to it.
    /// </summary>
    public int coinHolder;
    /// <summary>
    /// Progress bar whose maxValue and value are overwritten every frame from the scene's top
    /// threshold and the current coin count.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// For each of the three objectives, the Yes object is shown once that tier is reached, and the
    /// No object is hidden in the branch for its own tier.
    /// </summary>
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;
    /// <summary>
    /// Supplies coinCount and deathing, and receives the objOne, objTwo, objThree and sliderMax
    /// flags set by Update.
    /// </summary>
    public Level25LevelManager theLevel25LevelManager;
    /// <summary>
    /// Its GameObject is set active when the top tier is reached.
    /// </summary>
    public Level25PlayerController theLevel25Player;
    public Level25PowerUpManager theLevel25PowerUpManager;
    /// <summary>
    /// Shown when the top tier is reached.
    /// </summary>
    public GameObject objCompleted;
    /// <summary>
    /// Once true, the score stops growing. Nothing here sets it back to false.
    /// </summary>
    public bool objFinished;
    public GameObject MissionImage1;
    public GameObject MissionImage2;
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    /// <summary>
    /// Seconds the second-objective screen stays up. It only counts down on frames spent in the
    /// first tier, and nothing here resets it.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    /// <summary>
    /// Seconds the third-objective screen stays up. It only counts down on frames spent in the
    /// second tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2f;
    public Text objective2;
    public Text objective3;
    /// <summary>
    /// Copy of the level manager's coin count, refreshed at the top of every Update.
    /// </summary>
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;
    /// <summary>
    /// Read from PlayerPrefs in Start. A value of 1 or more makes the run start from the saved
    /// score instead of 0.
    /// </summary>
    public int hatsudouCoinSpinnerBefore;
    public int hatsudouHeavensCoinBefore;
    public float additionalScore;
    public bool doneBefore;
    /// <summary>
    /// Guards the coin banking. The top-tier branch runs again on every later frame, so without
    /// this flag the coins would be added to "CoinHolder" once per frame.
    /// </summary>
    private bool coinsBanked;

    // Start is called before the first frame update
    void Start()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved flag the score starts
        // at 0. If both flags are set, the same saved value is loaded twice, which gives the same
        // result.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1)
        {

            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            // Sets the text right away so the restored score shows before the first Update.
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
        }

        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (hatsudouHeavensCoinBefore >= 1)
        {

            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Coin count is mirrored even while dying or after the objectives are finished.
        coinnyboi = theLevel25LevelManager.coinCount;
        // Score accrues only while alive and unfinished. For example, 10 points per second at 60
        // fps adds about 0.167 per frame.
        if (!theLevel25LevelManager.deathing && !objFinished)
        {

            scoreCount += pointsPerSecond * Time.deltaTime;
            // Mathf.Round sends halves to the even integer, so a score of 12.5 displays as 12.
            scoreText.text = " " + Mathf.Round(scoreCount);
        }
        string scnName;
        // The scene name selects the threshold set. Any scene other than the four below only
        // accrues score.
        scnName = SceneManager.GetActiveScene().name;

        // Level 25 tiers are thirds of 1200: 400, 800 and 1200 coins.
        if (scnName == "Level 25")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);

            slider.maxValue = 1200f;
            // Slider clamps value to maxValue, so a coin count above 1200 still reads as 1200 and
            // still meets the top-tier test.
            slider.value = theLevel25LevelManager.coinCount;

            // Tiers are tested from highest to lowest, so only one branch runs per frame. For
            // example, 900 coins fails >= 1200, passes >= 800 and runs the second-tier branch.
            // Below 400 coins, no branch runs.
            if (slider.value >= 1200)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                // The branch repeats every frame while coins stay at the top, so these flags and
                // PlayerPrefs keys are rewritten each frame. The values stay the same because the
                // score stops once objFinished is set.
                theLevel25LevelManager.objThree = true;

                objFinished = true;
                objCompleted.SetActive(true);
                theLevel25Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level25OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel25LevelManager.coinCount);
                // Saves the score as it stood on the frame the tier was reached, since objFinished
                // stops further growth.
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", scnName);
                // Adds the run's coins to the saved total exactly once. For example, a saved 500
                // plus 1200 coins stores 1700.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel25LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }
                // Lower tiers clear this flag, so it is true only while the top threshold is met.
                theLevel25LevelManager.sliderMax = true;
            }

            else if (slider.value >= 800)
            {
                theLevel25LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);


                // Shows the next goal for about 2 seconds of frames spent in this tier, then hides
                // it for the rest of the run.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 1200 Coins";
                }

                // The run's OrbNumber is overwritten with 2, but the per-level best is only
                // raised, never lowered. A saved 3 stays 3, while a saved 1 becomes 2.
                PlayerPrefs.SetInt("OrbNumber", 2);
                if (PlayerPrefs.GetInt("Level25OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level25OrbNumber", 2);
                }
                theLevel25LevelManager.objTwo = true;
            }

            else if (slider.value >= 400)
            {
                theLevel25LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);


                // Same timed display as the second tier, using the other countdown and the
                // second-objective screen.
                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }
                else
                {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 800 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // The < 2 test keeps a saved best of 2 or 3. Only a missing key (read as 0) or a 1
                // is set to 1.
                if (PlayerPrefs.GetInt("Level25OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level25OrbNumber", 1);
                }
                theLevel25LevelManager.objOne = true;
            }
        }
        else if(scnName == "Level 26")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);

            slider.maxValue = 1800f;
            slider.value = theLevel25LevelManager.coinCount;

            // Same ordering as Level 25: highest tier first, so 1300 coins runs only the 1200
            // branch.
            if (slider.value >= 1800)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel25LevelManager.objThree = true;

                objFinished = true;
                objCompleted.SetActive(true);
                theLevel25Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level26OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel25LevelManager.coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", scnName);
                // coinsBanked is per instance, so each scene load banks its coins at most once.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel25LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }
                theLevel25LevelManager.sliderMax = true;
            }

            else if (slider.value >= 1200)
            {
                theLevel25LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);


                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 1800 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a saved best of 3 and raises anything lower to 2.
                if (PlayerPrefs.GetInt("Level26OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level26OrbNumber", 2);
                }
                theLevel25LevelManager.objTwo = true;
            }

            else if (slider.value >= 600)
            {
                theLevel25LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);


                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }
                else
                {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 1200 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Keeps a saved best of 2 or 3.
                if (PlayerPrefs.GetInt("Level26OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level26OrbNumber", 1);
                }
                theLevel25LevelManager.objOne = true;
            }
        }
        else if (scnName == "Level 38")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);

            slider.maxValue = 2400f;
            slider.value = theLevel25LevelManager.coinCount;

            if (slider.value >= 2400)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel25LevelManager.objThree = true;

                objFinished = true;
                objCompleted.SetActive(true);
                theLevel25Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level38OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel25LevelManager.coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", scnName);
                // Coins are banked once, on the first frame at 2400 or more.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel25LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }
                theLevel25LevelManager.sliderMax = true;
            }

            else if (slider.value >= 1600)
            {
                theLevel25LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);


                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 2400 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a saved best of 3 and raises anything lower to 2.
                if (PlayerPrefs.GetInt("Level38OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level38OrbNumber", 2);
                }
                theLevel25LevelManager.objTwo = true;
            }

            else if (slider.value >= 800)
            {
                theLevel25LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);


                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }
                else
                {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 1600 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Keeps a saved best of 2 or 3.
                if (PlayerPrefs.GetInt("Level38OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level38OrbNumber", 1);
                }
                theLevel25LevelManager.objOne = true;
            }
        }
        else if(scnName == "Level 39")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);

            slider.maxValue = 3000f;
            slider.value = theLevel25LevelManager.coinCount;

            if (slider.value >= 3000)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel25LevelManager.objThree = true;

                objFinished = true;
                objCompleted.SetActive(true);
                theLevel25Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level39OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel25LevelManager.coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", scnName);
                // Coins are banked once, on the first frame at 3000 or more.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel25LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }
                theLevel25LevelManager.sliderMax = true;
            }

            else if (slider.value >= 2000)
            {
                theLevel25LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);


                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 3000 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a saved best of 3 and raises anything lower to 2.
                if (PlayerPrefs.GetInt("Level39OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level39OrbNumber", 2);
                }
                theLevel25LevelManager.objTwo = true;
            }

            else if (slider.value >= 1000)
            {
                theLevel25LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);


                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }
                else
                {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 2000 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Keeps a saved best of 2 or 3. Below 1000 coins, none of these writes happen.
                if (PlayerPrefs.GetInt("Level39OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level39OrbNumber", 1);
                }
                theLevel25LevelManager.objOne = true;
            }
        }
    }



}
