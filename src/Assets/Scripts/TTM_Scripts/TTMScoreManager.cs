/*
 * Tracks the running score and drives three-step objective progress for the levels picked by the
 * saved "LevelSelector" preference. Start sets the mission sprite. When a coin spinner or heaven's
 * coin activation was saved, Start also restores the score and folds this run's moon or unicorn
 * coin count into a stored running total. Each Update adds time-based score while the level
 * manager reports no death, then calls the single Leberu method matching LevelSelector. Each of
 * those turns one measure (height, coins, time, activations or stored totals) into a slider value
 * and compares it with three rising thresholds. It then lights objective markers, flags the level
 * manager and writes orb, coin and score results to PlayerPrefs. Levels 48 and 52 read totals that
 * only Start computes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Every objective method shares one shape: derive slider.value, then test the thresholds from
/// highest to lowest with else-if. At most one tier branch runs per frame, and nothing happens
/// below the lowest threshold.
/// </summary>
public class TTMScoreManager : MonoBehaviour
{

    /// <summary>
    /// Shows the score rounded to a whole number with a leading space. Start rewrites it when
    /// restoring, and Update rewrites it on every frame while the player is alive.
    /// </summary>
    public Text scoreText;
    /// <summary>
    /// Float accumulator for the run's score. It starts at its inspector value unless Start
    /// restores it from "Level3TempoScoreCount". It is saved to "TTGOScoreCount" when the top tier
    /// is reached, and on every frame in level 48.
    /// </summary>
    public float scoreCount;
    /// <summary>
    /// Rate per second for both scoreCount and timerObjective. At 0 neither value grows, so the
    /// time-based levels 46, 49 and 54 never make progress.
    /// </summary>
    public float pointsPerSecond;
	/// <summary>
	/// Working copy of the saved "CoinHolder" total. The top tier reads it, adds this run's coins
	/// and writes it back, and the coinsBanked guard limits this to once per component lifetime.
	/// </summary>
	public int coinHolder;
    /// <summary>
    /// Unity's Slider clamps value to its minValue..maxValue range. maxValue must therefore be at
    /// least the current level's top threshold, or the top tier can never fire. Levels 42, 45, 53,
    /// 55 and 56 also read slider.value back to accumulate, so clamping caps their running count as
    /// well.
    /// </summary>
    public Slider slider;

    /// <summary>
    /// Paired markers for each of the three objectives. Reaching a tier turns the matching No
    /// marker off and the Yes markers on, and levels 45 and 56 flip all six back to No while a
    /// power-up is active.
    /// </summary>
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;

    /// <summary>
    /// These must be assigned in the inspector. Start writes currentScene, Update reads coinCount
    /// and deathing, and the level methods set objOne, objTwo, objThree and sliderMax.
    /// </summary>
    public TTMLevelManager theTTMLevelManager;
    public TTMPlayerController theTTMPlayer;
    /// <summary>
    /// Read by levels 42, 45, 53, 55 and 56 for the state of the shield, golden shield and Coinx2
    /// power-ups.
    /// </summary>
    public TTMPowerUpManager theTTMPowerUpManager;

    /// <summary>
    /// objCompleted is shown and objFinished is set once a level's top threshold is reached.
    /// Neither is cleared in this class.
    /// </summary>
    public GameObject objCompleted;
    public bool objFinished;


    /// <summary>
    /// Popups announcing the next goal. Each is shown only while its countdown is still positive.
    /// </summary>
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    /// <summary>
    /// Filled with the text of the next goal whenever its popup is visible.
    /// </summary>
    public Text objective2;
    public Text objective3;
    /// <summary>
    /// Seconds the second-objective popup stays visible, counted down only on frames spent in the
    /// lowest tier. It is never reset in this class, so the popup shows for only the first 2
    /// seconds spent in that tier.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    /// <summary>
    /// Same as objectiveScreenCountdown but for the third-objective popup, counted down only on
    /// frames spent in the middle tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2f;

    /// <summary>
    /// Copy of the level manager's coinCount, taken at the start of every Update.
    /// </summary>
    public float coinnyboi;
    public int objCoinValue;
    public int activateCoinSpinner;
    public int activateHeavensCoins;
    /// <summary>
    /// Raw value of "ActivatedCoinSpinner" read in Start; a value of 1 or more selects the restore
    /// branch for moon coins.
    /// </summary>
    public int hatsudouCoinSpinnerBefore;
    /// <summary>
    /// Raw value of "ActivatedHeavensCoin" read in Start; a value of 1 or more selects the restore
    /// branch for unicorn coins.
    /// </summary>
    public int hatsudouHeavensCoinBefore;
    /// <summary>
    /// Score read from "Level3TempoScoreCount" in either restore branch and copied into scoreCount.
    /// </summary>
    public float additionalScore;
    /// <summary>
    /// Set true in Start when either restore branch has run.
    /// </summary>
    public bool doneBefore;

    /// <summary>
    /// Its sprite is replaced in Start according to LevelSelector.
    /// </summary>
    public Image missionImage;

    /// <summary>
    /// Sprites indexed by level, several of which are shared by more than one level in Start.
    /// </summary>
    public Sprite level41;
    public Sprite level42;
    public Sprite level43;
    public Sprite level44;
    public Sprite level45;
    public Sprite level46;
    public Sprite level47;
    public Sprite level48;
    public Sprite level52;
    public Sprite level55;

    /// <summary>
    /// Start sets at most one of the nine numbered flags from the saved "NumberthShield" value, and
    /// only inside the coin spinner restore branch.
    /// </summary>
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;
    public bool fourthSliderTrigger;
    public bool fifthSliderTrigger;
    public bool sixthSliderTrigger;
    public bool seventhSliderTrigger;
    public bool eighthSliderTrigger;
    public bool ninthSliderTrigger;
    /// <summary>
    /// Holds the saved "NumberthShield" value; only 1 through 9 select a flag.
    /// </summary>
    public int numberthSliderTrigger;
    /// <summary>
    /// Grows at the same rate as the score but Start never restores it, so it measures only time
    /// alive since this component began. Levels 46, 49 and 54 divide it by 10 to fill the slider.
    /// </summary>
    public float timerObjective;

    /// <summary>
    /// This run's count read from "MoonCoinCount" in the coin spinner restore branch.
    /// </summary>
    public int suppliedFromMoonCoinCount;
    /// <summary>
    /// This run's count read from "UnicornCoinCount" in the heaven's coin restore branch.
    /// </summary>
    public int suppliedFromUnicornCoinCount;
    /// <summary>
    /// Running moon total after Start adds this run's count; level 48 uses it as its slider
    /// measure, so within one scene load it does not change.
    /// </summary>
    public int prevTempoMoonCoinCount;
    /// <summary>
    /// Running unicorn total after Start adds this run's count; level 52 uses it as its slider
    /// measure, so within one scene load it does not change.
    /// </summary>
    public int prevTempoUnicornCoinCount;

    public float movementY;
    /// <summary>
    /// Never written in this class. Levels 42, 53 and 55 only add progress on frames where it is
    /// true together with the required power-up.
    /// </summary>
    public bool Looting;
    /// <summary>
    /// Guards the one-time addition of coins to "CoinHolder". The top tier runs again on every
    /// frame after it is reached, and without this guard the same coins would be added each frame.
    /// </summary>
    private bool coinsBanked;

    // Use this for initialization
    void Start()
    {
		
		//Variables for Displaying which Objective Mission Its On
        if (PlayerPrefs.GetInt("LevelSelector") == 41 || PlayerPrefs.GetInt("LevelSelector") == 51 || PlayerPrefs.GetInt("LevelSelector") == 57)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved LevelSelector none
            // of these branches match and the sprite stays as set in the scene. The groupings
            // follow the objective types the level methods use: 41/51/57 height, 42/53 shield
            // coins, 45/56 no power-ups, 46/49/54 timer and 47/58/59 coins.
            missionImage.GetComponent<Image>().sprite = level41;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 42 || PlayerPrefs.GetInt("LevelSelector") == 53)
        {
            missionImage.GetComponent<Image>().sprite = level42;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 43)
        {
            missionImage.GetComponent<Image>().sprite = level43;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 44)
        {
            missionImage.GetComponent<Image>().sprite = level44;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 45 || PlayerPrefs.GetInt("LevelSelector") == 56)
        {
            missionImage.GetComponent<Image>().sprite = level45;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 46 || PlayerPrefs.GetInt("LevelSelector") == 49 || PlayerPrefs.GetInt("LevelSelector") == 54)
        {
            missionImage.GetComponent<Image>().sprite = level46;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 47 || PlayerPrefs.GetInt("LevelSelector") == 58 || PlayerPrefs.GetInt("LevelSelector") == 59)
        {
            missionImage.GetComponent<Image>().sprite = level47;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 48)
        {
            missionImage.GetComponent<Image>().sprite = level48;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 52)
        {
            missionImage.GetComponent<Image>().sprite = level52;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 55)
        {
            missionImage.GetComponent<Image>().sprite = level55;
        }

        //Checking Up On Coin Spinner's Activation
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        // Runs when at least one coin spinner activation was saved; the score and moon total are
        // then carried forward instead of starting fresh.
        if (hatsudouCoinSpinnerBefore >= 1)
        {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            // Overwrites any inspector starting score with the saved one, so the score continues
            // from the stored value.
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
            suppliedFromMoonCoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            prevTempoMoonCoinCount = PlayerPrefs.GetInt("MoonObjective");
            // Adds this run's moon coins to the stored total and saves it straight back. With
            // MoonObjective 150 and MoonCoinCount 40, for example, prevTempoMoonCoinCount becomes
            // 190 and 190 is stored. This happens on every Start that takes this branch, so the
            // total grows once per scene load.
            prevTempoMoonCoinCount = prevTempoMoonCoinCount + suppliedFromMoonCoinCount;
            PlayerPrefs.SetInt("MoonObjective", prevTempoMoonCoinCount);

            numberthSliderTrigger = PlayerPrefs.GetInt("NumberthShield");
            // Maps the saved value to one flag: 3 sets thirdSliderTrigger only. A value of 0, a
            // negative value or anything above 9 sets none.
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
       
		//Checking Up On Heaven's Coin Activation
        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");

        // Independent of the coin spinner branch, so both can run in the same Start. The second
        // one then writes the same saved score into scoreCount again.
        if (hatsudouHeavensCoinBefore >= 1)
        {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
            suppliedFromUnicornCoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            prevTempoUnicornCoinCount = PlayerPrefs.GetInt("UnicornObjective");
            // Same accumulation as the moon total. A stored 300 plus 25 unicorn coins from this
            // run gives 325, which is saved back under "UnicornObjective" and later read by level
            // 52.
            prevTempoUnicornCoinCount = prevTempoUnicornCoinCount + suppliedFromUnicornCoinCount;
            PlayerPrefs.SetInt("UnicornObjective", prevTempoUnicornCoinCount);
        }

        // Copies the saved "SelectedLevel" name into the level manager when the scene starts.
        theTTMLevelManager.currentScene = PlayerPrefs.GetString("SelectedLevel");
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed before the objective method runs, so it matches the coin count the level
        // methods read this frame.
        coinnyboi = theTTMLevelManager.coinCount;

        // Score and timer stop growing while the level manager's deathing flag is set, and resume
        // when it clears.
        if (theTTMLevelManager.deathing == false)
        {
            // Frame-rate independent growth. With pointsPerSecond 10 at 60 frames a second, each
            // frame adds about 0.167, which gives 10 points per second of play.
            scoreCount = scoreCount + pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);

            // Advances in step with scoreCount but from its own starting value, so both grow by
            // the same amount each frame.
            timerObjective = timerObjective + pointsPerSecond * Time.deltaTime;
        }

		//Objective's in Different Levels
        if (PlayerPrefs.GetInt("LevelSelector") == 41)
        {
            Leberu41();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 42)
        {
            Leberu42();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 43)
        {
            Leberu43();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 44)
        {
            Leberu44();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 45)
        {
            Leberu45();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 46)
        {
            Leberu46();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 47)
        {
            Leberu47();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 48)
        {
            Leberu48();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 49)
        {
            Leberu49();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 51)
        {
            Leberu51();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 52)
        {
            Leberu52();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 53)
        {
            Leberu53();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 54)
        {
            Leberu54();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 55)
        {
            Leberu55();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 56)
        {
            Leberu56();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 57)
        {
            Leberu57();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 58)
        {
            Leberu58();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 59)
        {
            Leberu59();
        }
    }

    /// <summary>
    /// Glide objective: progress is derived from the player's vertical position on every frame,
    /// with thresholds at 300, 600 and 900.
    /// </summary>
    public void Leberu41()
    {
        // Multiplication binds first, so this is -4.25 minus (y times progressSlider). With
        // progressSlider 1 and the player at y = -304.25, the value is -4.25 + 304.25 = 300, which
        // is exactly the first threshold. If progressSlider is missing it reads 0 and the value
        // stays at -4.25.
        slider.value = -4.25f - theTTMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");

        // Top tier. It re-runs on every frame once reached, so every write below repeats each
        // frame except the guarded coin banking.
        if (slider.value >= 900)
        {
            // Marks all three objectives as met in one step, so skipping straight past lower tiers
            // still shows every Yes marker.
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            // Signals completion and shows the completion object. The player object is
            // re-activated in case it was hidden.
            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            // OrbNumber holds this run's tier, while the per-level key keeps the best tier.
            // Writing 3 here is always the highest value.
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level41OrbNumber", 3);
            // This run's coin count, score and level name are saved for whatever reads them after
            // the level ends.
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 41");
            // Banks coins once. With a stored CoinHolder of 500 and 120 coins this run, 620 is
            // saved; on later frames the guard skips the addition and the total stays 620.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            // Set true only in the top tier; both lower tiers set it back to false.
            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600)
        {
            // Middle tier. It rewrites its markers and orb values on every frame the slider sits
            // between 600 and 900.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            // Counts down only while in this tier. Once it reaches 0 or below, the popup is hidden
            // on every later frame in this tier.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                // Announces the next goal, the 900 threshold, not the one just reached.
                objective3.text = "Glide For 900 Meters";
            }

            // OrbNumber follows the current run, but the per-level best is only raised. A stored 3
            // from an earlier run is left untouched.
            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level41OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level41OrbNumber", 2);
            }
            // objTwo is set but objOne is not in this tier; objOne stays true only if the lowest
            // tier was passed through on an earlier frame.
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300)
        {
            // Lowest tier, entered at 300. Below that no branch runs, so markers, flags and
            // sliderMax keep whatever values they last had.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            // Drives the second-objective popup for its first 2 seconds in this tier.
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Glide For 600 Meters";
            }

            // The per-level best becomes 1 only when it is currently 0; a stored 2 or 3 stays.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level41OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level41OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Shield objective with thresholds at 300, 600 and 900. Progress accumulates in the slider
    /// itself rather than being recomputed from another value.
    /// </summary>
    public void Leberu42()
    {
        // The condition groups as (shield and Looting) or (golden shield and Looting). Each
        // qualifying frame adds progressSlider once, with no deltaTime scaling, so with
        // progressSlider 1 it takes 300 such frames to reach the first tier.
        if (theTTMPowerUpManager.shieldPowerActive && Looting == true || theTTMPowerUpManager.goldenShieldPowerActive && Looting == true)
        {
            slider.value = slider.value + PlayerPrefs.GetInt("progressSlider");
        }

        // Same tier layout and completion writes as the glide level, keyed to "Level42OrbNumber".
        if (slider.value >= 900)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level42OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 42");
            // Banks this run's coins into "CoinHolder" only on the first frame in the top tier.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600)
        {
            // Middle tier from 600; the per-level best is raised to 2 only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                // Names the 900 goal in the popup while its countdown lasts.
                objective3.text = "Collect 900 Coins With Shield";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level42OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level42OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300)
        {
            // Lowest tier from 300; below it the slider keeps growing only on shielded, looting
            // frames.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 600 Coins With Shield";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Lowers nothing: the per-level best becomes 1 only when it is still 0.
            if (PlayerPrefs.GetInt("Level42OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level42OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }

    }

    /// <summary>
    /// Coin spinner objective with thresholds at 400, 800 and 1200, recomputed each frame from the
    /// saved activation count.
    /// </summary>
    public void Leberu43()
    {
        // Each saved activation counts 100. With 8 activations and progressSlider 1 the value is
        // 800, which lands in the middle tier; 12 activations give 1200 and complete the level.
        // The count comes from PlayerPrefs, so it only changes when other code saves a new value.
        slider.value = PlayerPrefs.GetInt("ActivatedCoinSpinner") * 100 * PlayerPrefs.GetInt("progressSlider");

        // Top tier marks everything complete and keeps rewriting results on every frame while the
        // saved count stays high enough.
        if (slider.value >= 1200)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level43OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 43");
            // The guard limits coin banking to a single addition even though this branch repeats
            // each frame.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            // Middle tier at 800, which with progressSlider 1 means 8 activations.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                // Text for the next goal; 12 activations times 100 matches the 1200 threshold.
                objective3.text = "Use Coin Spinner 12 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level43OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level43OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            // Lowest tier at 400, which with progressSlider 1 means 4 activations.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Use Coin Spinner 8 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level43OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level43OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Heaven's coin objective: the same 100-per-activation mapping and the same 400, 800 and 1200
    /// thresholds as the coin spinner level, read from "ActivatedHeavensCoin".
    /// </summary>
    public void Leberu44()
    {
        // With 4 saved activations and progressSlider 1 the value is 400, which opens the first
        // tier; with 0 or a missing key it stays 0 and no tier runs.
        slider.value = PlayerPrefs.GetInt("ActivatedHeavensCoin") * 100 * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1200)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level44OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 44");
            // Adds this run's coins to "CoinHolder" only on the first top-tier frame.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            // Middle tier; OrbNumber becomes 2 and the per-level best is raised only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                // The 12 in the text corresponds to 1200 divided by 100 per activation.
                objective3.text = "Use Heavens Coins 12 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level44OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level44OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            // Lowest tier, reached at 4 activations when progressSlider is 1.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Use Heavens Coins 8 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level44OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level44OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Objective for time without power-ups, with thresholds at 120, 240 and 360 slider units.
    /// </summary>
    public void Leberu45()
    {
        // On any frame with a shield, golden shield or Coinx2 active, all six markers go back to
        // No and the slider drops to 0. The level manager flags, stored orb numbers and popup
        // countdowns set earlier are not touched here.
        if (theTTMPowerUpManager.shieldPowerActive || theTTMPowerUpManager.Coinx2Active || theTTMPowerUpManager.goldenShieldPowerActive)
        {
            SecondObjYes.gameObject.SetActive(false);
            SecondObjNo.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(false);
            FirstObjNo.gameObject.SetActive(true);
            ThirdObjYes.gameObject.SetActive(false);
            ThirdObjNo.gameObject.SetActive(true);
            slider.value = 0;
        }
        // Adds elapsed seconds scaled by progressSlider. With progressSlider 1 the first tier
        // needs 120 seconds of continuous play without a listed power-up. After a reset the slider
        // holds only the current frame's deltaTime.
        slider.value = slider.value + 1f * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");

        // At 360 seconds with progressSlider 1, the top tier fires and completes the level as in
        // the other methods.
        if (slider.value >= 360)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level45OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 45");
            // Even if a later power-up resets the slider, coins are not banked again because the
            // guard stays set.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 240)
        {
            // Middle tier from 240 seconds. Its popup text names the 360-second goal as 6 minutes.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Don't Use Power Ups For 6m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level45OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level45OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 120)
        {
            // Lowest tier from 120 seconds; the per-level best is raised to 1 only when still 0.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Don't Use Power Ups For 4m";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level45OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level45OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Timer objective with thresholds at 250, 500 and 750, derived from the time-based
    /// timerObjective.
    /// </summary>
    public void Leberu46()
    {
        // With pointsPerSecond 10, timerObjective gains 10 per second, so dividing by 10 gives
        // seconds alive. After 250 seconds of play with progressSlider 1 the value is 250, which
        // opens the first tier. Time spent dead is excluded because Update only advances the timer
        // while not deathing.
        slider.value = (timerObjective / 10) * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 750 units.
        if (slider.value >= 750)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level46OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 46");
            // Coin banking happens once; the other writes here repeat each frame.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 500)
        {
            // Middle tier from 500; OrbNumber is 2 and the per-level best is raised only when
            // below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Glide For 750s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level46OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level46OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 250)
        {
            // Lowest tier from 250; the popup shows the 500 goal for its first 2 seconds.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Glide For 500s";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level46OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level46OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Coin objective with thresholds at 800, 1600 and 2400, taken straight from the level
    /// manager's coin count each frame.
    /// </summary>
    public void Leberu47()
    {
        // With progressSlider 1 the slider equals the coin count, so 1600 coins reach the middle
        // tier. With progressSlider 2, 800 coins already give 1600.
        slider.value = theTTMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 2400, with the usual completion writes under "Level47OrbNumber".
        if (slider.value >= 2400)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level47OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 47");
            // The coins counted here are the same coinCount that is added to "CoinHolder", and
            // only once.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 1600)
        {
            // Middle tier from 1600; the per-level best is raised to 2 only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 2400 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level47OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level47OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 800)
        {
            // Lowest tier from 800; the per-level best becomes 1 only when still 0.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 1600 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level47OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level47OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Moon coin objective with thresholds at 300, 400 and 600, measured against the running moon
    /// total that Start built.
    /// </summary>
    public void Leberu48()
    {
        // Saves the score on every frame regardless of tier, which is why the top tier below
        // leaves out its own TTGOScoreCount write.
        PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
        // prevTempoMoonCoinCount only changes in Start, so the value stays fixed for the whole
        // scene load. With a total of 410 and progressSlider 1, the middle tier applies from the
        // first frame.
        slider.value = prevTempoMoonCoinCount * PlayerPrefs.GetInt("progressSlider");
        // Top tier at 600; completion writes as elsewhere, keyed to "Level48OrbNumber".
        if (slider.value >= 600)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level48OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetString("EndthLevel", "Level 48");
            // The guard keeps "CoinHolder" from growing more than once even though this branch is
            // hit every frame when the total qualifies.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 400)
        {
            // Middle tier from 400; note the lower tiers are only 100 apart here.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 600 Coins With Coin Spinner";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level48OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level48OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300)
        {
            // Lowest tier from 300; the popup names the 400 goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 400 Coins With Coin Spinner";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level48OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level48OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Timer objective like level 46, with thresholds at 350, 700 and 1050.
    /// </summary>
    public void Leberu49()
    {
        // With pointsPerSecond 10 and progressSlider 1, 700 seconds alive give 700 and reach the
        // middle tier.
        slider.value = (timerObjective / 10) * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 1050, completing the level and saving the results under "Level49OrbNumber".
        if (slider.value >= 1050)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level49OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 49");
            // Banks this run's coins into "CoinHolder" only once.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 700)
        {
            // Middle tier from 700; the per-level best is raised to 2 only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Glide For 1050s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level49OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level49OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 350)
        {
            // Lowest tier from 350; the per-level best becomes 1 only when still 0.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Glide For 700s";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level49OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level49OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Glide objective like level 41, with thresholds at 400, 800 and 1200.
    /// </summary>
    public void Leberu51()
    {
        // Same precedence as level 41: -4.25 minus (y times progressSlider). With progressSlider
        // 1, the player at y = -404.25 gives 400 and opens the first tier. Moving back up lowers
        // the value, and a lower tier can run again on a later frame.
        slider.value = -4.25f - theTTMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 1200, keyed to "Level51OrbNumber".
        if (slider.value >= 1200)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level51OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 51");
            // Coins are banked once even if the player rises and falls back past 1200.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            // Middle tier from 800; the popup names the 1200 goal.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Glide 1200 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level51OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level51OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            // Lowest tier from 400; the popup names the 800 goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Glide 800 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level51OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level51OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Unicorn coin objective with thresholds at 300, 600 and 900, measured against the running
    /// unicorn total that Start built.
    /// </summary>
    public void Leberu52()
    {
        // Fixed for the scene load because only Start changes prevTempoUnicornCoinCount. A total
        // of 0, or no heaven's coin activation at Start, leaves the slider at 0 and no tier runs.
        slider.value = prevTempoUnicornCoinCount * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 900, keyed to "Level52OrbNumber".
        if (slider.value >= 900)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level52OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 52");
            // The guard keeps the "CoinHolder" addition to a single time.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600)
        {
            // Middle tier from 600; the per-level best is raised to 2 only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 900 Coins With Heavens Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level52OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level52OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300)
        {
            // Lowest tier from 300; the per-level best becomes 1 only when still 0.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 600 Coins With Heavens Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level52OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level52OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Shield objective with the same rule and thresholds as level 42, saved under the
    /// "Level53OrbNumber" key.
    /// </summary>
    public void Leberu53()
    {
        // Adds progressSlider on every frame where a shield or golden shield is active and Looting
        // is true; there is no time scaling, so faster frame rates fill it sooner.
        if (theTTMPowerUpManager.shieldPowerActive && Looting == true ||
            theTTMPowerUpManager.goldenShieldPowerActive && Looting == true)
        {
            slider.value = slider.value + PlayerPrefs.GetInt("progressSlider");
        }

        // Top tier at 900, with the usual completion writes.
        if (slider.value >= 900)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level53OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 53");
            // Coin banking runs only on the first frame in this tier.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600)
        {
            // Middle tier from 600; the popup names the 900 goal.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 900 Coins With Shield";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level53OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level53OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300)
        {
            // Lowest tier from 300; the popup names the 600 goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 600 Coins With Shield";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level53OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level53OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Timer objective like levels 46 and 49, with thresholds at 300, 600 and 900.
    /// </summary>
    public void Leberu54()
    {
        // With pointsPerSecond 10 and progressSlider 1, 900 seconds alive give 900 and complete
        // the level.
        slider.value = (timerObjective / 10) * PlayerPrefs.GetInt("progressSlider");

        // Top tier; completion writes are keyed to "Level54OrbNumber".
        if (slider.value >= 900)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level54OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 54");
            // Only the first top-tier frame adds to "CoinHolder".
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600)
        {
            // Middle tier from 600; the per-level best is raised to 2 only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Glide For 900s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level54OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level54OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300)
        {
            // Lowest tier from 300; the per-level best becomes 1 only when still 0.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Glide For 600s";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level54OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level54OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Double coin objective with thresholds at 400, 800 and 1200, accumulated in the slider.
    /// </summary>
    public void Leberu55()
    {
        // Each frame with Coinx2 active and Looting true adds 2 times progressSlider. With
        // progressSlider 1, 200 such frames reach 400.
        if (theTTMPowerUpManager.Coinx2Active && Looting == true)
        {
            slider.value = slider.value + 2 * PlayerPrefs.GetInt("progressSlider");
        }

        // Top tier at 1200, keyed to "Level55OrbNumber".
        if (slider.value >= 1200)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level55OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 55");
            // The guard limits the "CoinHolder" addition to one time.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            // Middle tier from 800; the popup names the 1200 goal.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 1200 Coins With Double Coin";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level55OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level55OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            // Lowest tier from 400; the popup names the 800 goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 800 Coins With Double Coin";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level55OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level55OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Objective for time without power-ups like level 45, with thresholds at 150, 300 and 450
    /// seconds when progressSlider is 1.
    /// </summary>
    public void Leberu56()
    {
        // Any active shield, golden shield or Coinx2 resets the six markers and the slider on that
        // frame, so the count restarts once the power-up ends.
        if (theTTMPowerUpManager.shieldPowerActive || theTTMPowerUpManager.Coinx2Active || theTTMPowerUpManager.goldenShieldPowerActive)
        {
            SecondObjYes.gameObject.SetActive(false);
            SecondObjNo.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(false);
            FirstObjNo.gameObject.SetActive(true);
            ThirdObjYes.gameObject.SetActive(false);
            ThirdObjNo.gameObject.SetActive(true);
            slider.value = 0;
        }
        // Adds scaled seconds; 150 uninterrupted seconds with progressSlider 1 open the first
        // tier.
        slider.value = slider.value + 1f * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 450, keyed to "Level56OrbNumber".
        if (slider.value >= 450)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level56OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 56");
            // Coins are banked once, even if a later reset drops the slider below 450 and it is
            // reached again.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 300)
        {
            // Middle tier from 300; the popup names the 450-second goal.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);


            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Don't Use Power Ups For 450s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level56OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level56OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 150)
        {
            // Lowest tier from 150; the popup names the 300-second goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Don't Use Power Ups For 300s";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level56OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level56OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Glide objective like levels 41 and 51, with thresholds at 500, 1000 and 1500.
    /// </summary>
    public void Leberu57()
    {
        // With progressSlider 1, the player at y = -1004.25 gives 1000, the middle tier.
        slider.value = -4.25f - theTTMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 1500, keyed to "Level57OrbNumber".
        if (slider.value >= 1500)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level57OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 57");
            // Only the first top-tier frame adds to "CoinHolder".
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 1000)
        {
            // Middle tier from 1000; the popup names the 1500 goal.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Glide 1500 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level57OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level57OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 500)
        {
            // Lowest tier from 500; the popup names the 1000 goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Glide 1000 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level57OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level57OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Coin objective like level 47, with thresholds at 1000, 2000 and 3000.
    /// </summary>
    public void Leberu58()
    {
        // With progressSlider 1 the slider equals the coins collected this run, so 2000 coins
        // reach the middle tier.
        slider.value = theTTMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 3000, keyed to "Level58OrbNumber".
        if (slider.value >= 3000)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level58OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 58");
            // The same coinCount that triggered completion is added to "CoinHolder" once.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 2000)
        {
            // Middle tier from 2000; the per-level best is raised to 2 only when below 3.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 3000 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level58OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level58OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 1000)
        {
            // Lowest tier from 1000; the per-level best becomes 1 only when still 0.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 2000 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level58OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level58OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Coin objective like levels 47 and 58, with thresholds at 1300, 2600 and 3900.
    /// </summary>
    public void Leberu59()
    {
        // With progressSlider 1, 1300 coins give 1300 and open the first tier.
        slider.value = theTTMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        // Top tier at 3900, keyed to "Level59OrbNumber".
        if (slider.value >= 3900)
        {
            ThirdObjNo.gameObject.SetActive(false);
            ThirdObjYes.gameObject.SetActive(true);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);
            theTTMLevelManager.objThree = true;

            objFinished = true;
            objCompleted.gameObject.SetActive(true);
            theTTMPlayer.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level59OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theTTMLevelManager.coinCount);
            PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 59");
            // Banks this run's coins into "CoinHolder" on the first top-tier frame only.
            if (!coinsBanked)
            {
                coinsBanked = true;
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + theTTMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }

            theTTMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 2600)
        {
            // Middle tier from 2600; the popup names the 3900 goal.
            theTTMLevelManager.sliderMax = false;
            SecondObjNo.gameObject.SetActive(false);
            SecondObjYes.gameObject.SetActive(true);
            FirstObjYes.gameObject.SetActive(true);

            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.gameObject.SetActive(false);
            }
            else
            {
                ThirdObjScreen.gameObject.SetActive(true);
                objective3.text = "Collect 3900 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level59OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level59OrbNumber", 2);
            }
            theTTMLevelManager.objTwo = true;
        }
        else if (slider.value >= 1300)
        {
            // Lowest tier from 1300; the popup names the 2600 goal.
            theTTMLevelManager.sliderMax = false;
            FirstObjNo.gameObject.SetActive(false);
            FirstObjYes.gameObject.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;

            if (objectiveScreenCountdown <= 0)
            {
                SecondObjScreen.gameObject.SetActive(false);
            }
            else
            {
                SecondObjScreen.gameObject.SetActive(true);
                objective2.text = "Collect 2600 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level59OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level59OrbNumber", 1);
            }
            theTTMLevelManager.objOne = true;
        }
    }
}
