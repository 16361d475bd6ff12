/*
 * Adds points per second to the score and tracks the no-power-up objectives of "Level 27" and
 * "Level 36". A slider counts seconds and drops back to zero whenever Level27PowerUpManager
 * reports double coins or a shield as active. At one, two and three thirds of its maximum it marks
 * an objective as met, shows a short message and saves orb counts. Start restores the score that
 * the power-up manager saved before loading another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class two27ScoreManager : MonoBehaviour {
    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;
    public int coinHolder;
    /// <summary>
    /// Seconds that the second and third objective messages stay on screen. They are only ever
    /// decremented, so each message appears only the first time its tier is reached.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;
    /// <summary>
    /// Slider gain per second; at its default of 1 the slider counts real seconds.
    /// </summary>
    public float BeforeTimeBegan = 1f;
    public Slider slider;
    public GameObject FirstObjNo, FirstObjYes, SecondObjNo, SecondObjYes, ThirdObjNo, ThirdObjYes;
    public Level27LevelManager theLevel27LevelManager;
    public Level27PlayerController theLevel27Player;
    public Level27PowerUpManager theLevel27PowerUpManager;
    public GameObject objCompleted;
    public bool objFinished;
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    public Text objective2;
    public Text objective3;
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger, secondSliderTrigger, thirdSliderTrigger;
    public int hatsudouCoinSpinnerBefore;
    public int hatsudouHeavensCoinBefore;
    public float additionalScore;
    public bool doneBefore;
    /// <summary>
    /// Makes sure this run's coins are added to CoinHolder only once, because the final branch runs
    /// on every frame after the goal is reached.
    /// </summary>
    private bool coinsAdded;

	// Use this for initialization
	void Start () {
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        // A counter at 1 or more means a power-up scene was entered, so the score saved at that
        // moment replaces the starting score. The counters are saved, so this repeats on later
        // loads for as long as they stay above 0.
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
        }
    }
	
	// Update is called once per frame
	void Update () {
        coinnyboi = theLevel27LevelManager.coinCount;
        // Scoring stops when the player dies and after the last objective is met.
        if (!theLevel27LevelManager.deathing && !objFinished)
        {
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }
        string currentLevel = SceneManager.GetActiveScene().name;

        if (currentLevel == ("Level 27"))
        {
            slider.maxValue = 180f;
            // The magnet is not part of this check. While any of these three power-ups is active,
            // progress resets on every frame, so the run must last the whole span without them.
            if (theLevel27PowerUpManager.shieldPowerActive || theLevel27PowerUpManager.Coinx2Active || theLevel27PowerUpManager.goldenShieldPowerActive) {
                SecondObjYes.SetActive(false);
                SecondObjNo.SetActive(true);
                FirstObjYes.SetActive(false);
                FirstObjNo.SetActive(true);
                ThirdObjYes.SetActive(false);
                ThirdObjNo.SetActive(true);
                slider.value = 0f;
            }
            slider.value += BeforeTimeBegan * Time.deltaTime;

            // Unity's Slider clamps value to maxValue, so once 180 is reached this branch runs on
            // every frame and rewrites the saved values each time.
            if (slider.value >= 180) {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel27LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel27Player.gameObject.SetActive(true);
                // OrbNumber holds the current run's result, while Level27OrbNumber keeps the best
                // result for the level.
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level27OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel27LevelManager.coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", currentLevel); 
                if (!coinsAdded) {
                    coinsAdded = true;
                    // Reading, adding and writing back makes CoinHolder a running total across
                    // levels.
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel27LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }
        
                theLevel27LevelManager.sliderMax = true;
            }
            else if (slider.value >= 120)
            {
                theLevel27LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                // This counts down only while the slider is in this tier; a reset to 0 leaves it
                // where it stopped.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                } else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Don't Use Power Ups For 180s";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                // Writing 2 only when the stored best is below 3 keeps a better result from being
                // lowered, so a stored 3 stays 3.
                if (PlayerPrefs.GetInt("Level27OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level27OrbNumber", 2);
                }

                theLevel27LevelManager.objTwo = true;
            }
            else if (slider.value >= 60f)
            {
                theLevel27LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);
                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0){
                    SecondObjScreen.SetActive(false);
                } else {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Don't Use Power Ups For 120s";
                }
                PlayerPrefs.SetInt("OrbNumber", 1);
                if (PlayerPrefs.GetInt("Level27OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level27OrbNumber", 1);
                }
                theLevel27LevelManager.objOne = true;
            }
        }
        else if (currentLevel == ("Level 36"))
        {
            // Same flow as Level 27, with a 270-second goal and tiers at 90 and 180 seconds.
            slider.maxValue = 270;
            if (theLevel27PowerUpManager.shieldPowerActive || theLevel27PowerUpManager.Coinx2Active || theLevel27PowerUpManager.goldenShieldPowerActive) {
                SecondObjYes.SetActive(false);
                SecondObjNo.SetActive(true);
                FirstObjYes.SetActive(false);
                FirstObjNo.SetActive(true);
                ThirdObjYes.SetActive(false);
                ThirdObjNo.SetActive(true);
                slider.value = 0f;
            }
            slider.value += BeforeTimeBegan * Time.deltaTime;
            if (slider.value >= 270)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel27LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel27Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level36OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel27LevelManager.coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", currentLevel);
                if (!coinsAdded)
                {
                    coinsAdded = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder = coinHolder + theLevel27LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }
                theLevel27LevelManager.sliderMax = true;
            }
            else if (slider.value >= 180)
            {
                theLevel27LevelManager.sliderMax = false;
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
                    objective3.text = "Don't Use Power Ups For 270s";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                if (PlayerPrefs.GetInt("Level36OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level36OrbNumber", 2);
                }
                theLevel27LevelManager.objTwo = true;
            }
            else if (slider.value >= 90f)
            {
                theLevel27LevelManager.sliderMax = false;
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
                    objective2.text = "Don't Use Power Ups For 180s";
                }
                PlayerPrefs.SetInt("OrbNumber", 1);
                if (PlayerPrefs.GetInt("Level36OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level36OrbNumber", 1);
                }
                theLevel27LevelManager.objOne = true;
            }

        }



    }
}
