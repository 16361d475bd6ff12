/*
 * Keeps a running score and, each frame, works out the three-tier objective progress for the level
 * stored in the LevelSelector PlayerPrefs key. Start picks the mission sprite for that level. If a
 * coin spinner or heavens coin was activated earlier, Start also restores the score, the moon-coin
 * total and the shield count from PlayerPrefs. Update adds time-based points and then calls the
 * one Leberu method that matches the level. Each Leberu method turns a level-specific measure
 * (score, timer, coins, activations or counted shields) into slider.value, scaled by the
 * progressSlider key, and tests it against three thresholds from highest to lowest. Reaching a
 * tier switches the objective markers, flags the level manager, briefly shows the next objective
 * and records orb counts; the top tier also banks the run's coins into CoinHolder once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Start and Update dereference theSEMLevelManager, scoreText and missionImage without null checks,
/// so these must be assigned in the inspector before the scene runs; every Leberu method also needs
/// slider, the six objective markers, the two objective popups and theSEMPlayer.
/// </summary>
public class SEMScoreManager : MonoBehaviour
{
    /// <summary>
    /// Shows the score rounded to a whole number with a leading space, for example 12.6 is shown as
    /// " 13".
    /// </summary>
    public Text scoreText;
    /// <summary>
    /// scoreCount grows by pointsPerSecond × Time.deltaTime while the level manager is not
    /// deathing, so 5 points per second over a 0.5 s frame adds 2.5.
    /// </summary>
    public float scoreCount, pointsPerSecond;
    /// <summary>
    /// Working copy of the CoinHolder PlayerPrefs total, loaded, increased and saved back only when
    /// a top tier banks coins.
    /// </summary>
    public int coinHolder;
    /// <summary>
    /// Unity's Slider clamps value between minValue and maxValue, so a tier threshold above the
    /// inspector maxValue can never be reached unless the code raises maxValue, as Leberu11 does.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// One No/Yes pair per objective; reaching a tier hides that tier's No object and shows its Yes
    /// object together with the Yes objects of all lower tiers.
    /// </summary>
    public GameObject FirstObjNo, FirstObjYes, SecondObjNo, SecondObjYes, ThirdObjNo, ThirdObjYes;
    public SEMLevelManager theSEMLevelManager;
    public SEMPlayerController theSEMPlayer;
    public SEMPowerUpManager theSEMPowerUpManager;
    /// <summary>
    /// Completion banner, shown once the top threshold is reached.
    /// </summary>
    public GameObject objCompleted;
    /// <summary>
    /// objFinished records that this component has reached the top tier, which limits coin banking
    /// to once. sliderTrigger is a one-shot request that the shield-counting handlers consume and
    /// clear. The nine numbered flags count steps, and the slider value comes from the highest
    /// raised flag that the handler checks.
    /// </summary>
    public bool objFinished, sliderTrigger, firstSliderTrigger, secondSliderTrigger, thirdSliderTrigger, fourthSliderTrigger, fifthSliderTrigger, sixthSliderTrigger, 
                seventhSliderTrigger, eighthSliderTrigger, ninthSliderTrigger;
    /// <summary>
    /// Popups that announce the next objective: SecondObjScreen shows objective2 while in the first
    /// tier, ThirdObjScreen shows objective3 while in the second tier.
    /// </summary>
    public GameObject SecondObjScreen, ThirdObjScreen;
    public Text objective2, objective3;
    public float coinnyboi;
    /// <summary>
    /// Seconds the second-objective popup stays up. It only counts down on frames spent in the
    /// first tier and is never reset, so after a total of 2 s there the popup stays hidden for the
    /// rest of the run.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    /// <summary>
    /// Same countdown for the third-objective popup, spent only on frames in the second tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2f;

    /// <summary>
    /// numberthSliderTrigger holds the shield count restored from NumberthShield in Start.
    /// hatsudouCoinSpinnerBefore and hatsudouHeavensCoinBefore hold the ActivatedCoinSpinner and
    /// ActivatedHeavensCoin values read in Start.
    /// </summary>
    public int objCoinValue, activateCoinSpinner, activateHeavensCoins, hatsudouCoinSpinnerBefore, hatsudouHeavensCoinBefore, numberthSliderTrigger;
    /// <summary>
    /// additionalScore is the score restored from Level3TempoScoreCount. timerObjective grows at
    /// the same rate as scoreCount but starts from zero, so a restored score does not advance the
    /// timer-based levels 6 and 13.
    /// </summary>
    public float additionalScore, timerObjective;
    /// <summary>
    /// Set to true when Start restores a score from PlayerPrefs.
    /// </summary>
    public bool doneBefore;

    /// <summary>
    /// Image that shows the mission card; Start swaps its sprite according to LevelSelector.
    /// </summary>
    public Image missionImage;
    /// <summary>
    /// Each sprite is named after the lowest level that uses it, and several levels share one
    /// sprite, as the branches in Start show.
    /// </summary>
    public Sprite level2, level3, level4, level5, level6, level7, level8, level14;


    /// <summary>
    /// suppliedFromMoonCoinCount is MoonCoinCount as read in Start. prevTempoMoonCoinCount is the
    /// MoonObjective total after that amount is added, and Leberu7 and Leberu17 measure progress
    /// with it.
    /// </summary>
    public int suppliedFromMoonCoinCount, prevTempoMoonCoinCount;
    /// <summary>
    /// Half of scoreCount; the distance levels 8, 11 and 18 use it as their progress measure.
    /// </summary>
    public float movementY;



    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key. A missing LevelSelector, or any value
        // without a branch here such as 1 or 10, therefore leaves the sprite that was set in the
        // inspector.
        if (PlayerPrefs.GetInt("LevelSelector") == 2 || PlayerPrefs.GetInt("LevelSelector") == 12)
        {
            // Levels 2 and 12 are the double-coin levels, so they share one card.
            missionImage.GetComponent<Image>().sprite = level2;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 3)
        {
            // Level 3 is the only coin-spinner-activation level and has its own card.
            missionImage.GetComponent<Image>().sprite = level3;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            // Levels 4, 9 and 15 all count shield uses.
            missionImage.GetComponent<Image>().sprite = level4;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 5 || PlayerPrefs.GetInt("LevelSelector") == 16)
        {
            // Levels 5 and 16 count collected coins.
            missionImage.GetComponent<Image>().sprite = level5;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 6 || PlayerPrefs.GetInt("LevelSelector") == 13)
        {
            // Levels 6 and 13 run on timerObjective.
            missionImage.GetComponent<Image>().sprite = level6;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 7 || PlayerPrefs.GetInt("LevelSelector") == 17)
        {
            // Levels 7 and 17 count the moon-coin total gathered with the coin spinner.
            missionImage.GetComponent<Image>().sprite = level7;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 8 || PlayerPrefs.GetInt("LevelSelector") == 11 || PlayerPrefs.GetInt("LevelSelector") == 18)
        {
            // Levels 8, 11 and 18 measure distance as half the score.
            missionImage.GetComponent<Image>().sprite = level8;
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 14 || PlayerPrefs.GetInt("LevelSelector") == 19)
        {
            // Levels 14 and 19 count heavens coin activations.
            missionImage.GetComponent<Image>().sprite = level14;
        }

        // A missing key reads as 0, so a run with no coin spinner activation skips the restore
        // below and starts its score from the inspector value.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1)
        {
            // The score carries over from Level3TempoScoreCount; the heavens coin branch below
            // reads the same key.
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;

            // The text is written right away so the restored score shows before the first Update.
            scoreText.text = " " + Mathf.Round(scoreCount);

            doneBefore = true;

            // Adds this pass's MoonCoinCount onto the stored MoonObjective total and saves the
            // sum. For example, 40 stored plus 25 gives 65, which is written back and stays fixed
            // as prevTempoMoonCoinCount for the rest of the run.
            suppliedFromMoonCoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            prevTempoMoonCoinCount = PlayerPrefs.GetInt("MoonObjective");
            prevTempoMoonCoinCount += suppliedFromMoonCoinCount;
            PlayerPrefs.SetInt("MoonObjective", prevTempoMoonCoinCount);

            // Only the single flag that matches the stored count is raised; a stored 3 raises
            // thirdSliderTrigger alone. That is enough because the slider takes its value from the
            // highest raised flag, and the next increment starts from it. A stored 0 or any value
            // above 9 raises nothing.
            numberthSliderTrigger = PlayerPrefs.GetInt("NumberthShield");
            if (numberthSliderTrigger == 1)
            {
                firstSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 2)
            {
                secondSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 3)
            {
                thirdSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 4)
            {
                fourthSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 5)
            {
                fifthSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 6)
            {
                sixthSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 7)
            {
                seventhSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 8)
            {
                eighthSliderTrigger = true;
            }

            else if (numberthSliderTrigger == 9)
            {
                ninthSliderTrigger = true;
            }
        }

        // This runs independently of the coin spinner branch. If both keys are set, the score is
        // simply read again from the same key, but the moon total and shield count are restored
        // only by the branch above.
        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (hatsudouHeavensCoinBefore >= 1)
        {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;

            scoreText.text = " " + Mathf.Round(scoreCount);

            doneBefore = true;
        }

        // Hands the saved level name string to the level manager each time this component starts.
        theSEMLevelManager.currentScene = PlayerPrefs.GetString("SelectedLevel");
    }

    // Update is called once per frame
    void Update()
    {
        coinnyboi = theSEMLevelManager.coinCount;
        // Score and timer freeze while the level manager reports deathing, so time spent dying
        // earns nothing.
        if (!theSEMLevelManager.deathing)
        {
            // Frame-rate independent: with pointsPerSecond 10, sixty frames of about 0.0167 s add
            // roughly 10 points.
            scoreCount += pointsPerSecond * Time.deltaTime;

            scoreText.text = " " + Mathf.Round(scoreCount);

            // Kept separate from scoreCount so the timer levels measure only time played in this
            // run.
            timerObjective += pointsPerSecond * Time.deltaTime;
        }
        // LevelSelector is read again every frame, and exactly one handler runs per frame. Values
        // with no case here, such as 1 or 10, get the score update but no objective logic.
        if (PlayerPrefs.GetInt("LevelSelector") == 2)
        {
            Leberu2();
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 3)
        {
            Leberu3();
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 4)
        {
            Leberu4();
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 5)
        {
            Leberu5();
        }

        else if (PlayerPrefs.GetInt("LevelSelector") == 6)
        {
            Leberu6();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 7)
        {
            Leberu7();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 8)
        {
            Leberu8();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 9)
        {
            Leberu9();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 11)
        {
            Leberu11();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 12)
        {
            Leberu12();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 13)
        {
            Leberu13();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 14)
        {
            Leberu14();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            Leberu15();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 16)
        {
            Leberu16();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 17)
        {
            Leberu17();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 18)
        {
            Leberu18();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 19)
        {
            Leberu19();
        }
    }

    /// <summary>
    /// Level 2 counts double coin uses through the numbered flags: each counted step is worth 100,
    /// times progressSlider, with tiers at 100, 200 and 300.
    /// </summary>
    public void Leberu2()
    {
        // A pending request is turned into raised flags and then cleared, so each request is
        // handled on one frame only.
        if (sliderTrigger)
        {
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
            }
            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
            }
            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
            }
            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
            }
            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
            }
            if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
            }

            if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
            }

            else
            {
                firstSliderTrigger = true;
            }
            sliderTrigger = false;
        }


        // These assignments run in order and the last true one wins. With firstSliderTrigger and
        // secondSliderTrigger raised and progressSlider at 1, the value ends at 200. If
        // progressSlider is 0 or missing, the value is 0 and no tier is reached.
        if (firstSliderTrigger == true)
        {
            slider.value = 100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (secondSliderTrigger == true)
        {
            slider.value = 200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (thirdSliderTrigger == true)
        {
            slider.value = 300 * PlayerPrefs.GetInt("progressSlider");
        }

        // Thresholds are tested from the highest down, so exactly one tier block runs per frame.
        // This block keeps running every frame while the value stays at 300 or more.
        if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // firstFinish is true only on the first frame objFinished turns true. The block
            // repeats every frame, so this guard makes the coin banking below happen once per
            // component.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            // Makes sure the player object is active when the objective completes.
            theSEMPlayer.gameObject.SetActive(true);

            // OrbNumber is the tier of the current run and is overwritten freely. Level2OrbNumber
            // is this level's stored best, and the top tier sets it to 3.
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level2OrbNumber", 3);
            // The coin count, the score and the level label are written again every frame the top
            // tier holds, so they follow the latest values until the scene changes.
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 2");

            if (firstFinish)
            {
                // Adds the run's coins onto the stored total: 500 stored plus 40 collected saves
                // 540.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            // sliderMax is true only while the top tier holds; the lower tiers set it back to
            // false.
            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Spends the third-objective popup's time only while the run sits in this tier.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                // The popup announces the next goal, not the one just reached.
                objective3.text = "Use Double Coin Thrice";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Only raises the stored best. A stored 3 from an earlier run is kept, while a stored
            // 0, 1 or 2 becomes 2.
            if (PlayerPrefs.GetInt("Level2OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level2OrbNumber", 2);
            }

            // objTwo is only ever set to true here, so it stays raised even if the value later
            // falls back below 200.
            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Same countdown idea for the second-objective popup, spent only on frames in the
            // first tier.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Double Coin Twice";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // A stored 2 or 3 is left alone, so reaching the first tier never lowers the best
            // result.
            if (PlayerPrefs.GetInt("Level2OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level2OrbNumber", 1);
            }

            // Tells the level manager the first objective is done.
            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 3 counts coin spinner activations straight from PlayerPrefs, with no flags.
    /// </summary>
    public void Leberu3()
    {

        // Each activation is worth 100: two activations with progressSlider at 1 give 200, which
        // reaches the second tier. A missing key reads as 0.
        slider.value = PlayerPrefs.GetInt("ActivatedCoinSpinner") * 100 * PlayerPrefs.GetInt("progressSlider");

        // Three activations reach the top tier, if the slider's maxValue allows 300.
        if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Banks coins only on the first completing frame, as in the other handlers.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Stores the best result for level 3 under its own key.
            PlayerPrefs.SetInt("Level3OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 3");

            if (firstFinish)
            {
                // Reads, adds and writes back the shared CoinHolder total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Counts down the third-objective popup time while the run is in the second tier.
            objectiveScreenCountdown1 -= Time.deltaTime;

            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Coin Spinner Thrice";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3 instead of lowering it to 2.
            if (PlayerPrefs.GetInt("Level3OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level3OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // The second-objective popup shows only for the first frames of the first tier.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Coin Spinner Twice";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored best of 2 or 3.
            if (PlayerPrefs.GetInt("Level3OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level3OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 4 uses the same step-flag scheme as level 2, but with shield wording and the
    /// Level4OrbNumber key; each step is worth 100 × progressSlider.
    /// </summary>
    public void Leberu4()
    {
        // The request is consumed on the frame it is seen and then cleared.
        if (sliderTrigger)
        {
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
            }
            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
            }
            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
            }
            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
            }
            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
            }
            if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
            }

            if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
            }

            else
            {
                firstSliderTrigger = true;
            }
            sliderTrigger = false;
        }


        // The value comes from the highest of the first three flags that is raised; flags four to
        // nine are never checked in this handler.
        if (firstSliderTrigger == true)
        {
            slider.value = 100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (secondSliderTrigger == true)
        {
            slider.value = 200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (thirdSliderTrigger == true)
        {
            slider.value = 300 * PlayerPrefs.GetInt("progressSlider");
        }

        // With progressSlider at 1, three counted steps give 300, the top tier.
        if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Prevents CoinHolder from growing on every frame the top tier holds.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // This level's best result becomes 3 on completion.
            PlayerPrefs.SetInt("Level4OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            // EndthLevel names the level just finished as a text label.
            PlayerPrefs.SetString("EndthLevel", "Level 4");

            if (firstFinish)
            {
                // Worked through: a stored 120 plus 30 collected saves 150.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            // Lets the level manager know the slider is at its maximum tier.
            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Time for the third-objective popup, counted only in this tier.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Shield Thrice";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // A stored best of 3 is never lowered.
            if (PlayerPrefs.GetInt("Level4OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level4OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Time for the second-objective popup, counted only in the first tier.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Shield Twice";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Sets the best to 1 only if nothing higher was stored.
            if (PlayerPrefs.GetInt("Level4OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level4OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 5 measures coins collected in this run, taken from the level manager every frame.
    /// </summary>
    public void Leberu5()
    {
        // With progressSlider at 1 the value equals the coin count, so 150 coins reach the first
        // tier; it goes back down if coinCount drops.
        slider.value = theSEMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        // 300 coins complete the level, as long as the slider's maxValue is at least 300.
        if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // The guard is needed here too, because coins could otherwise be banked on every
            // frame.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 5.
            PlayerPrefs.SetInt("Level5OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 5");

            if (firstFinish)
            {
                // The coins that completed the objective are also what gets banked.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Counts down the popup that announces the 300-coin goal.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 300 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps an earlier 3.
            if (PlayerPrefs.GetInt("Level5OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level5OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Counts down the popup that announces the 200-coin goal.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 200 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps an earlier 2 or 3.
            if (PlayerPrefs.GetInt("Level5OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level5OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 6 uses timerObjective divided by 10, with tiers at 60, 120 and 180.
    /// </summary>
    public void Leberu6()
    {
        // With progressSlider at 1, timerObjective has to reach 600 for the value to be 60; how
        // long that takes depends on pointsPerSecond.
        slider.value = timerObjective / 10 * PlayerPrefs.GetInt("progressSlider");

        // 180 needs timerObjective at 1800 when progressSlider is 1.
        if (slider.value >= 180)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Guards the single coin payout.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 6.
            PlayerPrefs.SetInt("Level6OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 6");

            if (firstFinish)
            {
                // Adds the run's coins onto the stored total once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 120)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Spends the third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide for 3m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Does not overwrite a stored 3.
            if (PlayerPrefs.GetInt("Level6OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level6OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 60)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Spends the second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide for 2m";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Does not overwrite a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level6OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level6OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 7 measures the MoonObjective total that Start computed. It is not updated during the
    /// run, so the tier is settled on the first frame.
    /// </summary>
    public void Leberu7()
    {
        // prevTempoMoonCoinCount is set only in Start's coin spinner branch; without that branch
        // it keeps its inspector value. A total of 120 at progressSlider 1 gives 120, which is the
        // second tier.
        slider.value = prevTempoMoonCoinCount * PlayerPrefs.GetInt("progressSlider");

        // Tiers are 50, 100 and 150 here.
        if (slider.value >= 150)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Marks completion and allows the coin payout once.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 7.
            PlayerPrefs.SetInt("Level7OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 7");

            if (firstFinish)
            {
                // Banks the coins collected in this run, not the moon total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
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

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Preserves a stored 3.
            if (PlayerPrefs.GetInt("Level7OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level7OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 50)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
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
            // Preserves a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level7OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level7OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 8 measures distance as half the score, which includes any score restored in Start.
    /// </summary>
    public void Leberu8()
    {
        // For example, a score of 1000 gives movementY 500.
        movementY = scoreCount / 2;

        slider.value = movementY * PlayerPrefs.GetInt("progressSlider");

        // Tiers at 250, 500 and 750 need scores of 500, 1000 and 1500 when progressSlider is 1.
        if (slider.value >= 750)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // One coin payout per component.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 8.
            PlayerPrefs.SetInt("Level8OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 8");

            if (firstFinish)
            {
                // Adds the run's coins onto CoinHolder.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 500)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide 750 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level8OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level8OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 250)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide 500 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level8OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level8OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 9 counts shields up to nine and saves the count after each step, so Start can restore
    /// it when the scene loads again.
    /// </summary>
    public void Leberu9()
    {
        // The else-if chain finds the highest raised flag and raises the next one. With the fourth
        // flag highest, the fifth is raised and NumberthShield is saved as 5. With no flag raised,
        // the first is raised and 1 is saved.
        if (sliderTrigger)
        {
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 9);
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 8);
            }
            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 7);
            }
            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 6);
            }
            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 5);
            }
            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 4);
            }
            else if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 3);
            }

            else if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 2);
            }

            else
            {
                firstSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 1);
            }
            sliderTrigger = false;
        }


        // The ifs run in order and the highest raised flag sets the value last, so five counted
        // shields at progressSlider 1 give 500.
        if (firstSliderTrigger == true)
        {
            slider.value = 100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (secondSliderTrigger == true)
        {
            slider.value = 200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (thirdSliderTrigger == true)
        {
            slider.value = 300 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fourthSliderTrigger == true)
        {
            slider.value = 400 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fifthSliderTrigger == true)
        {
            slider.value = 500 * PlayerPrefs.GetInt("progressSlider");
        }

        if (sixthSliderTrigger == true)
        {
            slider.value = 600 * PlayerPrefs.GetInt("progressSlider");
        }

        if (seventhSliderTrigger == true)
        {
            slider.value = 700 * PlayerPrefs.GetInt("progressSlider");
        }

        if (eighthSliderTrigger == true)
        {
            slider.value = 800 * PlayerPrefs.GetInt("progressSlider");
        }

        if (ninthSliderTrigger == true)
        {
            slider.value = 900 * PlayerPrefs.GetInt("progressSlider");
        }

        // Tiers at 300, 600 and 900 correspond to three, six and nine shields.
        if (slider.value >= 900)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Limits the coin payout to the first completing frame.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 9.
            PlayerPrefs.SetInt("Level9OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 9");

            if (firstFinish)
            {
                // Adds this run's coins onto the stored total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            // Clears the saved shield count so that a later Start restores no flag. It is written
            // every frame while the top tier holds.
            PlayerPrefs.SetInt("NumberthShield", 0);

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 600)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Shield 9 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // A stored 3 is kept.
            if (PlayerPrefs.GetInt("Level9OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level9OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 300)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Shield 6 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // A stored 2 or 3 is kept.
            if (PlayerPrefs.GetInt("Level9OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level9OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 11 measures distance as half the score, with tiers at 200, 400 and 600.
    /// </summary>
    public void Leberu11()
    {
        // Raising maxValue every frame lets the clamped slider actually hold 600.
        slider.maxValue = 600;
        movementY = scoreCount / 2;

        // A score of 800 gives movementY 400, which at progressSlider 1 reaches the second tier.
        slider.value = movementY * PlayerPrefs.GetInt("progressSlider");

        // 600 needs a score of 1200 when progressSlider is 1.
        if (slider.value >= 600)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Allows the coin payout only once.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 11.
            PlayerPrefs.SetInt("Level11OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 11");

            if (firstFinish)
            {
                // Adds the run's coins onto CoinHolder.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 400)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide 600 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level11OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level11OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide 400 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level11OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level11OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 12 counts double coin uses with the step flags up to six; each step is worth 100 ×
    /// progressSlider, with tiers at 200, 400 and 600.
    /// </summary>
    public void Leberu12()
    {
        // The request is handled and cleared in one frame.
        if (sliderTrigger)
        {
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
            }
            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
            }
            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
            }
            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
            }
            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
            }
            if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
            }

            if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
            }

            else
            {
                firstSliderTrigger = true;
            }
            sliderTrigger = false;
        }


        // The highest raised flag among the first six decides the value; the seventh to ninth
        // flags are not checked here.
        if (firstSliderTrigger == true)
        {
            slider.value = 100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (secondSliderTrigger == true)
        {
            slider.value = 200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (thirdSliderTrigger == true)
        {
            slider.value = 300 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fourthSliderTrigger == true)
        {
            slider.value = 400 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fifthSliderTrigger == true)
        {
            slider.value = 500 * PlayerPrefs.GetInt("progressSlider");
        }

        if (sixthSliderTrigger == true)
        {
            slider.value = 600 * PlayerPrefs.GetInt("progressSlider");
        }

        // Six counted steps at progressSlider 1 reach the top tier.
        if (slider.value >= 600)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 12");

            // Adds the run's coins onto CoinHolder: 200 stored plus 60 collected saves 260.
            coinHolder = PlayerPrefs.GetInt("CoinHolder");
            coinHolder += theSEMLevelManager.coinCount;
            PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);

            // Best result for level 12.
            PlayerPrefs.SetInt("Level12OrbNumber", 3);

            theSEMLevelManager.sliderMax = true;

            // Switches to the scene named Success Game Over; in single mode Unity unloads the
            // current scene when the new one loads.
            SceneManager.LoadScene("Success Game Over");
        }

        else if (slider.value >= 400)
        {

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Double Coin Six Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Leaves a stored 3 unchanged.
            if (PlayerPrefs.GetInt("Level12OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level12OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 200)
        {

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Double Coin Four Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Leaves a stored 2 or 3 unchanged.
            if (PlayerPrefs.GetInt("Level12OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level12OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 13 uses the same timer measure as level 6, with tiers twice as high at 120, 240 and
    /// 360.
    /// </summary>
    public void Leberu13()
    {
        // timerObjective 2400 gives 240 at progressSlider 1, which is the second tier.
        slider.value = timerObjective / 10 * PlayerPrefs.GetInt("progressSlider");

        // 360 needs timerObjective at 3600 when progressSlider is 1.
        if (slider.value >= 360)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // One coin payout per component.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 13.
            PlayerPrefs.SetInt("Level13OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 13");

            if (firstFinish)
            {
                // Adds the run's coins onto the total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 240)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide for 6m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level13OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level13OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 120)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide for 4m";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level13OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level13OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 14 counts heavens coin activations stored in PlayerPrefs, 100 each.
    /// </summary>
    public void Leberu14()
    {
        // One activation gives 100 at progressSlider 1 and reaches the first tier; a missing key
        // gives 0.
        slider.value = PlayerPrefs.GetInt("ActivatedHeavensCoin") * 100 * PlayerPrefs.GetInt("progressSlider");

        // Three activations complete the level.
        if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Guards the single coin payout.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 14.
            PlayerPrefs.SetInt("Level14OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 14");

            if (firstFinish)
            {
                // Adds the run's coins onto CoinHolder.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Heavens Coins Thrice";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level14OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level14OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Heavens Coins Twice";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level14OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level14OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 15 counts shields like level 9 and saves each step to NumberthShield, but it reads
    /// only six flags and uses tiers at 200, 400 and 600.
    /// </summary>
    public void Leberu15()
    {
        // The chain raises the flag after the highest raised one and saves its number. A restored
        // 3 leads to the fourth flag being raised and 4 being saved.
        if (sliderTrigger)
        {
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 9);
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 8);
            }
            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 7);
            }
            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 6);
            }
            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 5);
            }
            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 4);
            }
            else if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 3);
            }

            else if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 2);
            }

            else
            {
                firstSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 1);
            }
            sliderTrigger = false;
        }


        // Assignments run from the first flag to the sixth, so the highest raised of those
        // decides; four shields give 400 at progressSlider 1.
        if (firstSliderTrigger == true)
        {
            slider.value = 100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (secondSliderTrigger == true)
        {
            slider.value = 200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (thirdSliderTrigger == true)
        {
            slider.value = 300 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fourthSliderTrigger == true)
        {
            slider.value = 400 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fifthSliderTrigger == true)
        {
            slider.value = 500 * PlayerPrefs.GetInt("progressSlider");
        }

        if (sixthSliderTrigger == true)
        {
            slider.value = 600 * PlayerPrefs.GetInt("progressSlider");
        }

        // Six counted shields reach the top tier.
        if (slider.value >= 600)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // One coin payout per component.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 15.
            PlayerPrefs.SetInt("Level15OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 15");

            if (firstFinish)
            {
                // Adds the run's coins onto CoinHolder.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 400)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Shield 6 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level15OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level15OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Shield 4 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level15OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level15OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 16 counts coins like level 5, with tiers doubled to 200, 400 and 600.
    /// </summary>
    public void Leberu16()
    {
        // 450 coins at progressSlider 1 give 450, which is the second tier.
        slider.value = theSEMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        // Reaching 600 needs the inspector maxValue to be at least 600, because the slider clamps
        // its value.
        if (slider.value >= 600)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Guards the single coin payout.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 16.
            PlayerPrefs.SetInt("Level16OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 16");

            if (firstFinish)
            {
                // Adds the run's coins onto the stored total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 400)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 600 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level16OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level16OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 400 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level16OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level16OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 17 measures the MoonObjective total fixed in Start, with tiers at 100, 200 and 300.
    /// </summary>
    public void Leberu17()
    {
        // A total of 250 at progressSlider 1 gives 250, which is the second tier; the value stays
        // the same for the whole run.
        slider.value = prevTempoMoonCoinCount * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // One coin payout per component.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 17.
            PlayerPrefs.SetInt("Level17OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 17");

            if (firstFinish)
            {
                // Adds the run's coins, not the moon total, onto CoinHolder.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 200)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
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
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level17OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level17OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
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
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level17OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level17OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 18 measures distance as half the score, with tiers at 300, 600 and 900.
    /// </summary>
    public void Leberu18()
    {
        // A score of 1400 gives movementY 700, the second tier at progressSlider 1.
        movementY = scoreCount / 2;

        slider.value = movementY * PlayerPrefs.GetInt("progressSlider");

        // Reaching 900 needs a score of 1800 and an inspector maxValue of at least 900, because
        // the slider clamps its value.
        if (slider.value >= 900)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // Guards the single coin payout.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 18.
            PlayerPrefs.SetInt("Level18OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 18");

            if (firstFinish)
            {
                // Adds the run's coins onto CoinHolder.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 600)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide 900 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level18OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level18OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 300)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide 600 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level18OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level18OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Level 19 counts heavens coin activations like level 14, but its tiers sit at 300, 600 and
    /// 900, so three, six and nine activations are needed.
    /// </summary>
    public void Leberu19()
    {
        // Seven activations at progressSlider 1 give 700, which is the second tier.
        slider.value = PlayerPrefs.GetInt("ActivatedHeavensCoin") * 100 * PlayerPrefs.GetInt("progressSlider");

        // The top tier also depends on the slider's maxValue allowing 900.
        if (slider.value >= 900)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSEMLevelManager.objThree = true;

            // One coin payout per component.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSEMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            // Best result for level 19.
            PlayerPrefs.SetInt("Level19OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSEMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 19");

            if (firstFinish)
            {
                // Adds the run's coins onto the stored total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSEMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", (int)coinHolder);
            }

            theSEMLevelManager.sliderMax = true;
        }

        else if (slider.value >= 600)
        {

            theSEMLevelManager.sliderMax = false;

            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third-objective popup time.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Heavens Coins 9 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a stored 3.
            if (PlayerPrefs.GetInt("Level19OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level19OrbNumber", 2);
            }

            theSEMLevelManager.objTwo = true;
        }

        else if (slider.value >= 300)
        {

            theSEMLevelManager.sliderMax = false;

            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Second-objective popup time.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Heavens Coins 6 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Keeps a stored 2 or 3.
            if (PlayerPrefs.GetInt("Level19OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level19OrbNumber", 1);
            }

            theSEMLevelManager.objOne = true;
        }
    }
}
