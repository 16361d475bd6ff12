/*
 * Adds to a score every frame, shows it as rounded text, and drives a progress slider set to half
 * the score. The active scene name picks one of three level layouts. In each layout the maximum
 * distance is split into three equal steps. Passing a step ticks the objective icons, briefly
 * shows the banner for the next objective, sets flags on the level manager and saves orb progress
 * to PlayerPrefs. At the maximum, scoring stops, the completion object is shown, end-of-level
 * values are saved and the run's coins are added once to the saved total.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class eightScoreManager : MonoBehaviour {

    public Text scoreText;

    /// <summary>
    /// Running score; the slider receives half of it, so Level 8's 750 target needs a score of
    /// 1500.
    /// </summary>
    public float scoreCount;
    /// <summary>
    /// Scaled by Time.deltaTime, so the rate does not depend on frame rate: at 10 points per second
    /// the slider rises 5 per second and reaches 750 after 150 seconds.
    /// </summary>
    public float pointsPerSecond;
    /// <summary>
    /// Working copy of the saved "CoinHolder" total while this run's coins are added to it.
    /// </summary>
    public int coinHolder;

    public Slider slider;
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;

    public GameObject SecondObjNo;
    public GameObject SecondObjYes;

    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;
    /// <summary>
    /// Seconds the second-objective banner stays up once the first step is passed; it only counts
    /// down while the slider is in that step's band and is only ever decremented, so the banner
    /// appears once.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    /// <summary>
    /// Same countdown for the third-objective banner shown after the second step.
    /// </summary>
    public float objectiveScreenCountdown1 = 2f;

    public Level8LevelManager theLevel8LevelManager;
    public Level8PlayerController theLevel8Player;
    public Level8PowerUpManager theLevel8PowerUpManager;

    public GameObject objCompleted;
    /// <summary>
    /// Set at the maximum distance; from then on Update stops adding to the score.
    /// </summary>
    public bool objFinished;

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


    /// <summary>
    /// Loaded from "ActivatedCoinSpinner"; a value of 1 or more makes Start resume from a saved
    /// score.
    /// </summary>
    public int hatsudouCoinSpinnerBefore;

    public float additionalScore;

    public bool doneBefore;
    public int suppliedFromMoonCoinCount;
    public int prevTempoMoonCoinCount;

    public float movementY;
    /// <summary>
    /// Guard so the run's coins are added to the saved total only one time.
    /// </summary>
    private bool coinsAdded;
    /// <summary>
    /// When the saved flag is set, the score starts from "Level3TempoScoreCount" and the text is
    /// shown at once; otherwise scoreCount keeps its Inspector value.
    /// </summary>
    void Start() {
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1) {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
                scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
}
    }

    // Update is called once per frame
    void Update() {

        // Scoring pauses while the level manager reports deathing or after the final objective;
        // the slider checks below still run every frame.
        if (!theLevel8LevelManager.deathing && !objFinished) {



            if (doneBefore == true) {
                // At 10 points per second and 60 fps this adds about 0.167 per frame; the text
                // shows the score rounded with a leading space.
                scoreCount += pointsPerSecond * Time.deltaTime;
                scoreText.text = " " + Mathf.Round(scoreCount);
            } else if (doneBefore == false) {
                scoreCount += pointsPerSecond * Time.deltaTime;
                scoreText.text = " " + Mathf.Round(scoreCount);
            }
        }


        // Only the three listed scene names update the slider; in any other scene it is left
        // untouched.
        string countSlider = SceneManager.GetActiveScene().name;
        if (countSlider == ("Level 8")) {
            slider.maxValue = 750;
            // Unity's Slider clamps its value to maxValue, so a score of 1600 gives 800 here but a
            // slider value of 750.
            movementY = scoreCount / 2;
            slider.value = movementY;
            // Checks run from highest to lowest, so one band acts per frame; a slider value of 520
            // runs only the 500 branch.
            if (slider.value >= 750f) {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);
                theLevel8LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel8Player.gameObject.SetActive(true);

                // OrbNumber records this run's result, and the level-specific key records the
                // best.
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level8OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel8LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", countSlider);
                // The slider stays at the maximum after scoring stops, so this branch repeats
                // every frame; the flag keeps the coin deposit to one.
                if (!coinsAdded) {
                    coinsAdded = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel8LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }

                // Only the top band sets sliderMax; each lower band resets it to false.
                theLevel8LevelManager.sliderMax = true;
            } else if (slider.value >= 500f) {
                theLevel8LevelManager.sliderMax = false;

                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);



                // With the default 2 seconds, the "Fly 750 Meters" banner shows for about two
                // seconds after the slider passes 500, then hides.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0) {
                    ThirdObjScreen.SetActive(false);
                } else {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = ("Fly 750 Meters");
                }
                // These PlayerPrefs writes repeat every frame while the slider stays in this band.
                PlayerPrefs.SetInt("OrbNumber", 2);
                // The saved best is lowered from 3 to 2 only if it is below 3; OrbNumber is
                // overwritten regardless.
                if (PlayerPrefs.GetInt("Level8OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level8OrbNumber", 2);
                }
                theLevel8LevelManager.objTwo = true;




            } else if (slider.value >= 250f) {
                theLevel8LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);

                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0) {
                    SecondObjScreen.SetActive(false);
                } else {
                    SecondObjScreen.SetActive(true);
                    objective2.text = ("Fly 500 Meters");
                }
                PlayerPrefs.SetInt("OrbNumber", 1);
                // Writes 1 only when the saved best is below 2, so an earlier 2 or 3 is kept.
                if (PlayerPrefs.GetInt("Level8OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level8OrbNumber", 1);
                }
                theLevel8LevelManager.objOne = true;
            }
        } else if (countSlider == ("Level 11")) {
            // Level 11 uses the same layout with steps of 200, 400 and 600, so the score must
            // reach 1200.
            slider.maxValue = 600;
            movementY = scoreCount / 2;
            slider.value = movementY;
            if (slider.value >= 600f) {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);
                theLevel8LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel8Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level11OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel8LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", countSlider);
                // Same one-time coin deposit as Level 8, sharing the same guard.
                if (!coinsAdded) {
                    coinsAdded = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel8LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }

                theLevel8LevelManager.sliderMax = true;
            } else if (slider.value >= 400f) {
                theLevel8LevelManager.sliderMax = false;

                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);



                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0) {
                    ThirdObjScreen.SetActive(false);
                } else {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = ("Fly 600 Meters");
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a best of 3 from an earlier finish of Level 11.
                if (PlayerPrefs.GetInt("Level11OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level11OrbNumber", 2);
                }
                theLevel8LevelManager.objTwo = true;




            } else if (slider.value >= 200f) {
                theLevel8LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);

                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0) {
                    SecondObjScreen.SetActive(false);
                } else {
                    SecondObjScreen.SetActive(true);
                    objective2.text = ("Fly 400 Meters");
                }
                PlayerPrefs.SetInt("OrbNumber", 1);
                if (PlayerPrefs.GetInt("Level11OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level11OrbNumber", 1);
                }
                theLevel8LevelManager.objOne = true;
            }
        } else if (countSlider == ("Level 18")) {
            // Level 18 uses steps of 300, 600 and 900, so the score must reach 1800.
            slider.maxValue = 900;
            movementY = scoreCount / 2;
            slider.value = movementY;
            if (slider.value >= 900f) {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);
                theLevel8LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel8Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level18OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel8LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", countSlider);
                // One-time deposit of this run's coins into the saved total.
                if (!coinsAdded) {
                    coinsAdded = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel8LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }

                theLevel8LevelManager.sliderMax = true;
            } else if (slider.value >= 600f) {
                theLevel8LevelManager.sliderMax = false;

                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);



                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0) {
                    ThirdObjScreen.SetActive(false);
                } else {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = ("Fly 900 Meters");
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a best of 3 from an earlier finish of Level 18.
                if (PlayerPrefs.GetInt("Level18OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level18OrbNumber", 2);
                }
                theLevel8LevelManager.objTwo = true;




            } else if (slider.value >= 300f) {
                theLevel8LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);

                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0) {
                    SecondObjScreen.SetActive(false);
                } else {
                    SecondObjScreen.SetActive(true);
                    // The banner for the second Level 18 step names 600, which is the next
                    // threshold.
                    objective2.text = ("Fly 600 Meters");
                }
                PlayerPrefs.SetInt("OrbNumber", 1);
                // Writes 1 only when the saved best is below 2, so an earlier 2 or 3 is kept.
                if (PlayerPrefs.GetInt("Level18OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level18OrbNumber", 1);
                }
                theLevel8LevelManager.objOne = true;
            }
        }
    }
}
