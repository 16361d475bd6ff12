/*
 * Keeps the running score for Level 7 and Level 17 and turns the persisted coin-spinner coin total
 * into objective progress. On start, if a coin spinner has been activated before, it restores the
 * score saved before the Moon scene was loaded and adds the MoonCoinCount value to the stored
 * MoonObjective total. Each frame it adds time-based score, sets the slider from that total and
 * runs only the highest objective tier reached. That tier shows stars, briefly shows the next
 * objective screen, sets the level manager's objOne, objTwo, objThree and sliderMax flags, and
 * writes orb, coin and score values to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class sevenScoreManager : MonoBehaviour
{
    //Objectives
    //The boxes holding the scores
    public Text scoreText;
    /// <summary>
    /// Starts from the saved score when returning from a coin spinner run, grows in Update, and is
    /// saved as SEGOScoreCount once the final tier is reached.
    /// </summary>
    public float scoreCount;

    //The score incrementation value
    public float pointsPerSecond;

    //What to add onto the main score counter
    public int coinHolder;

    //The player's slider that is used to show their objective progress
    public Slider slider;

    //The type of star that will be shown based on the objective reached, or not, if already reached
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;

    //Sets for script access
    public Level7LevelManager theLevel7LevelManager;
    public Level7PlayerController theLevel7Player;
    public Level7PowerUpManager theLevel7PowerUpManager;
    public GameObject objCompleted;
    public bool objFinished;

    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    public Text objective2;
    public Text objective3;
    /// <summary>
    /// Seconds the second-objective screen stays up; it only counts down while the slider sits in
    /// the first tier, so the screen shows for about two seconds per scene load.
    /// </summary>
    public float objectiveScreenCountdown = 2;
    /// <summary>
    /// Same as above for the third-objective screen while the slider sits in the second tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2;
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;

    public int hatsudouCoinSpinnerBefore;
    public float additionalScore;
    public bool doneBefore;
    public int suppliedFromMoonCoinCount;
    /// <summary>
    /// Cumulative objective coin total; it is only set in Start, so the slider value is fixed for
    /// one load of the scene.
    /// </summary>
    public int prevTempoMoonCoinCount;
    /// <summary>
    /// Stops the level's coins being added to CoinHolder again on later frames, because the
    /// final-tier branch keeps running every frame once reached.
    /// </summary>
    private bool coinsAddedToHolder;

    void Start()
    {

        // GetInt returns 0 for a missing key, so on a first play nothing is restored and
        // prevTempoMoonCoinCount stays 0, leaving the slider empty.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        if(hatsudouCoinSpinnerBefore >= 1)
        {
            // coinSpinnerPowerUp saves this score just before loading the Moon scene, so the run
            // continues from where it left off.
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore; 
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;

            suppliedFromMoonCoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            prevTempoMoonCoinCount = PlayerPrefs.GetInt("MoonObjective");
            // Example: a stored MoonObjective of 40 plus a MoonCoinCount of 15 gives 55, which is
            // saved back and drives the slider.
            prevTempoMoonCoinCount += suppliedFromMoonCoinCount;
            PlayerPrefs.SetInt("MoonObjective", prevTempoMoonCoinCount);
        }
    }

    void Update()
    {
        //Score counter increases by frame time
        coinnyboi = theLevel7LevelManager.coinCount;
        // Score stops while dying and after the final objective sets objFinished. Example: with
        // pointsPerSecond at 10, a 0.02 second frame adds 0.2.
        if (theLevel7LevelManager.deathing == false && objFinished == false)
        {
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }

        string sceneCheck = SceneManager.GetActiveScene().name;

        // Tiers are checked from highest to lowest, so exactly one branch runs per frame. For
        // example, a value of 120 runs only the 100 branch.
        if (sceneCheck == "Level 7")
        {
            //150 coins is the max point for the slider objective
            slider.maxValue = 150;
            //The slider value is directly connected to the coins collected with the coin spinner
            slider.value = prevTempoMoonCoinCount;
            //If the player reaches 150 coins, all the objective stars are shown
            if (slider.value >= 150)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel7LevelManager.objThree = true;
                // Setting objFinished here freezes the score counter above from the next frame on.
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel7Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level7OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel7LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", sceneCheck);
                // CoinHolder is read, increased by this level's coins and written back a single
                // time per scene load.
                if (!coinsAddedToHolder)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel7LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsAddedToHolder = true;
                }

                theLevel7LevelManager.sliderMax = true;
            }
            else if (slider.value >= 100f)
            {
                theLevel7LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                // While the slider stays in this tier, the countdown runs down from its starting
                // value, then the third-objective screen hides and stays hidden.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 150 Coins With Coin Spinner";
                }

                // OrbNumber is overwritten every frame with the current tier. Level7OrbNumber, in
                // contrast, is only raised.
                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a stored best of 3 from an earlier run from being lowered to 2.
                if (PlayerPrefs.GetInt("Level7OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level7OrbNumber", 2);
                }

                theLevel7LevelManager.objTwo = true;
            }
            else if (slider.value >= 50)
            {
                theLevel7LevelManager.sliderMax = false;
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
                    objective2.text = "Collect 100 Coins With Coin Spinner";
                }

               
                PlayerPrefs.SetInt("OrbNumber", 1);
                // Only writes 1 when the stored best is 0 or 1, so an earlier 2 or 3 is kept.
                if (PlayerPrefs.GetInt("Level7OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level7OrbNumber", 1);
                }
                theLevel7LevelManager.objOne = true;
            }
        }
        else if (sceneCheck == "Level 17")
        {
            //300 coins is the max point for the slider objective
            slider.maxValue = 300;
            //The slider value is directly connected to the coins collected with the coin spinner
            slider.value = prevTempoMoonCoinCount;
            //If the player reaches 300 coins, all the objective stars are shown
            if (slider.value >= 300)
            {
                // Level 17 repeats the Level 7 logic with every threshold doubled to 100, 200 and
                // 300, and stores its best in Level17OrbNumber.
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel7LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel7Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level17OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel7LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", sceneCheck);
                if (!coinsAddedToHolder)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel7LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsAddedToHolder = true;
                }

                theLevel7LevelManager.sliderMax = true;
            }
            else if (slider.value >= 200f)
            {
                theLevel7LevelManager.sliderMax = false;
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
                    objective3.text = "Collect 300 Coins With Coin Spinner";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // Same guard as Level 7: a stored 3 is never lowered to 2.
                if (PlayerPrefs.GetInt("Level17OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level17OrbNumber", 2);
                }

                theLevel7LevelManager.objTwo = true;
            }
            else if (slider.value >= 100)
            {
                theLevel7LevelManager.sliderMax = false;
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
                    objective2.text = "Collect 200 Coins With Coin Spinner";
                }

               
                PlayerPrefs.SetInt("OrbNumber", 1);

                // A stored 2 or 3 is kept, and only a lower value is replaced with 1.
                if (PlayerPrefs.GetInt("Level17OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level17OrbNumber", 1);
                }
                theLevel7LevelManager.objOne = true;
            }
        }
    }
    
}
