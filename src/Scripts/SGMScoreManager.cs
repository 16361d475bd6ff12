/*
 * Keeps a running score and turns play data into a progress slider value for whichever level the
 * LevelSelector preference names, checking it against three rising thresholds. Start restores
 * carried score and coin totals from PlayerPrefs and picks the mission image. Update then adds
 * time-based score while the level manager is not dying and calls one LeberuNN method every frame.
 * Each LeberuNN sets the slider, marks the highest tier reached on the level manager and on the
 * Yes/No objects, shows a short objective pop-up and records orb counts in PlayerPrefs, crediting
 * collected coins to CoinHolder once on full completion.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shares state with the level manager: it reads coinCount and deathing, and writes objOne, objTwo,
/// objThree, sliderMax and currentScene. It reads the shield and double-coin flags from the
/// power-up manager. Looting is only read here, and sliderTrigger is read and cleared here.
/// </summary>
public class SGMScoreManager : MonoBehaviour
{
    public Text scoreText;
    /// <summary>
    /// Running score shown in scoreText. Update raises it by pointsPerSecond times the frame time,
    /// so 10 points per second over a 0.5 s frame adds 5. Start may seed it from the carried
    /// "Level3TempoScoreCount" value.
    /// </summary>
    public float scoreCount;
    /// <summary>
    /// Rate for both scoreCount and timerObjective, so it also sets how fast the time-based levels
    /// (65, 74, 77) progress.
    /// </summary>
    public float pointsPerSecond;
    /// <summary>
    /// Scratch copy of the "CoinHolder" preference, used only while the level's coins are added to
    /// it on first completion.
    /// </summary>
    public int coinHolder;

    /// <summary>
    /// Unity clamps Slider.value to its min and max, so a tier can only be reached if maxValue is
    /// at least that tier's threshold. The += forms also stop growing once they hit the max.
    /// </summary>
    public Slider slider;

    /// <summary>
    /// Each objective has a "No" and a "Yes" object. Reaching a tier hides that tier's No object
    /// and shows the Yes objects of that tier and every tier below it.
    /// </summary>
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;

    public SGMLevelManager theSGMLevelManager;
    public SGMPlayerController theSGMPlayer;
    public SGMPowerUpManager theSGMPowerUpManager;

    /// <summary>
    /// Shown every frame while the top tier holds.
    /// </summary>
    public GameObject objCompleted;
    /// <summary>
    /// Stays false until the first frame the top tier is reached. The completion blocks capture its
    /// old value so the coin credit runs only once, even though those blocks repeat every frame
    /// afterwards.
    /// </summary>
    public bool objFinished;

    /// <summary>
    /// Pop-ups that announce the next objective: SecondObjScreen while the slider is in the first
    /// tier's band, ThirdObjScreen while it is in the second tier's band.
    /// </summary>
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    /// <summary>
    /// Seconds each pop-up stays visible. Each counter only drains during frames spent in its band
    /// and is never reset here, so a pop-up shows once per scene load. It never shows if the slider
    /// jumps past its band within a single frame.
    /// </summary>
    public float objectiveScreenCountdown = 2.0f;
    public float objectiveScreenCountdown1 = 2.0f;
    /// <summary>
    /// Receive the next objective's wording while their pop-up is visible.
    /// </summary>
    public Text objective2;
    public Text objective3;

    public float coinnyboi;

    public int objCoinValue;
    public int activateCoinSpinner;
    public int activateHeavensCoins;

    /// <summary>
    /// Copies of the "ActivatedCoinSpinner" and "ActivatedHeavensCoin" preferences, read in Start.
    /// A value of 1 or more makes Start carry score and coin totals over.
    /// </summary>
    public int hatsudouCoinSpinnerBefore;
    public int hatsudouHeavensCoinBefore;
    /// <summary>
    /// Score read from "Level3TempoScoreCount" and used as the starting scoreCount when either
    /// carry-over flag is set.
    /// </summary>
    public float additionalScore;
    public bool doneBefore;

    /// <summary>
    /// Start gives this image one of the level sprites below. Several level numbers share a sprite,
    /// so there are fewer sprites than levels.
    /// </summary>
    public Image missionImage;

    public Sprite level61;
    public Sprite level62;
    public Sprite level63;
    public Sprite level64;
    public Sprite level65;
    public Sprite level66;
    public Sprite level67;
    public Sprite level68;
    public Sprite level72;

    /// <summary>
    /// One-shot request to move the step ladder used by levels 68 and 78 up one step. The ladder
    /// method clears it in the same frame, so each true value counts once.
    /// </summary>
    public bool sliderTrigger;
    /// <summary>
    /// Cumulative step flags for the ladder. Once set they stay set, and the ladder method gives
    /// the slider the value of the highest step set.
    /// </summary>
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;
    public bool fourthSliderTrigger;
    public bool fifthSliderTrigger;
    public bool sixthSliderTrigger;
    public bool seventhSliderTrigger;
    public bool eighthSliderTrigger;
    public bool ninthSliderTrigger;
    public bool tenthSliderTrigger;
    public bool eleventhSliderTrigger;
    public bool twelvethSliderTrigger;
    public bool thirteenthSliderTrigger;
    public bool fourteenthSliderTrigger;
    public bool fifteenthSliderTrigger;
    public bool sixteenthSliderTrigger;
    public bool seventeenthSliderTrigger;
    public bool eighteenthSliderTrigger;
    public bool nineteenthSliderTrigger;
    /// <summary>
    /// Step restored from "NumberthShield" in Start. Values 1 to 9 pre-set exactly one step flag;
    /// any other value sets none.
    /// </summary>
    public int numberthSliderTrigger;

    /// <summary>
    /// Accumulates exactly like scoreCount, but always starts at zero and is never restored. Levels
    /// 65, 74 and 77 read it divided by 10.
    /// </summary>
    public float timerObjective;

    /// <summary>
    /// Coin counts for this run, read from "MoonCoinCount" and "UnicornCoinCount".
    /// </summary>
    public int suppliedFromMoonCoinCount;
    public int suppliedFromUnicornCoinCount;
    /// <summary>
    /// Running totals: the stored "MoonObjective"/"UnicornObjective" plus this run's supplied
    /// count. They are written back in Start, and levels 63 and 76 use the moon total as their
    /// slider value.
    /// </summary>
    public int prevTempoMoonCoinCount;
    public int prevTempoUnicornCoinCount;

    public float movementY;

    /// <summary>
    /// Read together with the power-up flags in levels 62, 72 and 73. Progress grows on each frame
    /// it is true while the required power-up is active.
    /// </summary>
    public bool Looting;

    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time speed. With a scale of 0, Time.deltaTime is 0 and the score,
        // timerObjective and every countdown would stay frozen.
        Time.timeScale = 1;

        // GetInt returns 0 for a missing key, so with no selection, or with a value matching no
        // branch (such as 70), the mission image keeps whatever sprite it already has.
        if (PlayerPrefs.GetInt("LevelSelector") == 61 || PlayerPrefs.GetInt("LevelSelector") == 71 ) // Gentle Glide & Happy Glide
        {
            missionImage.GetComponent<Image>().sprite = level61;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 62 || PlayerPrefs.GetInt("LevelSelector") == 73) // Attack On Faikoin & Rocking Reach
        {
            missionImage.GetComponent<Image>().sprite = level62;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 63 || PlayerPrefs.GetInt("LevelSelector") == 76) // Rise Of Vlmeregnat & Celestial Pathway
        {
            missionImage.GetComponent<Image>().sprite = level63;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 64) // Precise Pressing
        {
            missionImage.GetComponent<Image>().sprite = level64;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 65 || PlayerPrefs.GetInt("LevelSelector") == 74 || PlayerPrefs.GetInt("LevelSelector") == 77) // Slow Coasting & Sinking Cave & Swift Drift
        {
            missionImage.GetComponent<Image>().sprite = level65;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 66 || PlayerPrefs.GetInt("LevelSelector") == 79) // Calorie Collection & Times Tower
        {
            missionImage.GetComponent<Image>().sprite = level66;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 67 || PlayerPrefs.GetInt("LevelSelector") == 69 || PlayerPrefs.GetInt("LevelSelector") == 75) // Abilityless Abundance & Thief Tactics & Fluffy Flight
        {
            missionImage.GetComponent<Image>().sprite = level67;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 68 || PlayerPrefs.GetInt("LevelSelector") == 78) // Textual Treasury & Trusted Temple
        {
            missionImage.GetComponent<Image>().sprite = level68;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 72) // Stamping Short-Out
        {
            missionImage.GetComponent<Image>().sprite = level72;
        }

        // Carry-over path for the moon coins. It restores the score and adds this run's moon coins
        // to the persistent total, and the total keeps growing each time a scene starts with the
        // flag set.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1)
        {
            // Overwrites scoreCount, not adds to it, so any score gained before Start is dropped.
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;

            

            // Example: MoonObjective 300 and MoonCoinCount 150 give prevTempoMoonCoinCount 450,
            // which is written back and, with progressSlider 1, puts levels 63 and 76 straight
            // into their first tier at 450.
            suppliedFromMoonCoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            prevTempoMoonCoinCount = PlayerPrefs.GetInt("MoonObjective");
            prevTempoMoonCoinCount += suppliedFromMoonCoinCount;
            PlayerPrefs.SetInt("MoonObjective", prevTempoMoonCoinCount);

            // Re-applies a saved ladder step so levels 68 and 78 resume from it. For example, 5
            // sets only fifthSliderTrigger, which the ladder maps to 500 times progressSlider.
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

        // Second carry-over path, which can run in addition to the first. If both flags are set,
        // the score is restored twice to the same value and both coin totals are updated.
        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (hatsudouHeavensCoinBefore >= 1)
        {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;

            // Adds this run's unicorn coins to "UnicornObjective" the same way the moon branch
            // does. No level method here reads the unicorn total.
            suppliedFromUnicornCoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            prevTempoUnicornCoinCount = PlayerPrefs.GetInt("UnicornObjective");
            prevTempoUnicornCoinCount += suppliedFromUnicornCoinCount;
            PlayerPrefs.SetInt("UnicornObjective", prevTempoUnicornCoinCount);
        }

        // Hands the stored "SelectedLevel" name to the level manager.
        theSGMLevelManager.currentScene = PlayerPrefs.GetString("SelectedLevel");
    }

    // Update is called once per frame
    void Update()
    {
        coinnyboi = theSGMLevelManager.coinCount;

        // While the level manager reports dying, neither the score nor timerObjective grows, so
        // time-based objectives pause too.
        if (!theSGMLevelManager.deathing)
        {
            // Mathf.Round for display only. scoreCount keeps its fractional part so small
            // per-frame increments are not lost.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);

            // Grows by the same amount as scoreCount, but from zero, so it measures only this
            // scene's non-dying time scaled by pointsPerSecond.
            timerObjective += pointsPerSecond * Time.deltaTime;
        }

        // Selects the objective method for the current level on every frame. Only one runs, and
        // values with no branch (such as 70) update no objective at all.
        if (PlayerPrefs.GetInt("LevelSelector") == 61)
        {
            Leberu61();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 62)
        {
            Leberu62();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 63)
        {
            Leberu63();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 64)
        {
            Leberu64();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 65)
        {
            Leberu65();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 66)
        {
            Leberu66();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 67)
        {
            Leberu67();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 68)
        {
            Leberu68();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 69)
        {
            Leberu69();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 71)
        {
            Leberu71();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 72)
        {
            Leberu72();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 73)
        {
            Leberu73();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 74)
        {
            Leberu74();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 75)
        {
            Leberu75();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 76)
        {
            Leberu76();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 77)
        {
            Leberu77();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 78)
        {
            Leberu78();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 79)
        {
            Leberu79();
        }
    }

    /// <summary>
    /// Distance objective: progress rises as the player's y position goes down. Tiers at 400, 800
    /// and 1200.
    /// </summary>
    public void Leberu61() // Gentle Glide Objectives
    {
        // Multiplication binds first, so only y is scaled and the -4.25 offset is not. Example: y
        // = -404.25 with progressSlider 1 gives -4.25 + 404.25 = 400, the first tier. With
        // progressSlider 0 the value stays at -4.25.
        slider.value = -4.25f - theSGMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");

        // Tiers are tested highest first, so exactly one block runs per frame and a higher tier
        // masks the lower ones.
        if (slider.value >= 1200)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // True only on the first frame this block runs, because objFinished is set right
            // after. It gates the CoinHolder credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            // Keeps the player object active on completion frames.
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level61OrbNumber", 3);
            // These preference writes repeat every frame while the tier holds, so they always hold
            // the latest coin count and score.
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 61");
            // Example: CoinHolder 500 and coinCount 120 give 620, credited once. Coins picked up
            // on later frames still reach "CoinCount" but not CoinHolder.
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            // Read by the level manager. The lower tiers set it back to false whenever the value
            // drops below the top threshold.
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            // Middle tier. It shows the third objective's pop-up and records two orbs.
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Drains only during frames spent in this band. With the default 2.0 the pop-up is
            // visible for the first two seconds here and hidden afterwards.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 1200 Meters";
            }

            // "OrbNumber" records this run's tier. The per-level key keeps the best result: the
            // check stops a 3 from an earlier completion from being lowered to 2.
            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level61OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level61OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            // Lowest tier's pop-up timer, independent of the middle tier's, so each pop-up gets
            // its own two seconds.
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 800 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            // Writes 1 only when the stored best is 0 or 1, so earlier results of 2 or 3 are kept.
            if (PlayerPrefs.GetInt("Level61OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level61OrbNumber", 1);
            }
            // The level manager's objective flags are only ever set to true here; a later drop in
            // the slider does not clear them.
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Shield collection objective: progress grows by progressSlider on each frame that Looting is
    /// true while a normal or golden shield is active. Tiers at 400, 800 and 1200.
    /// </summary>
    public void Leberu62() // Attack On Faikoin Objectives
    {
        // && binds tighter than ||, so this reads as (shield and Looting) or (golden shield and
        // Looting).
        if (theSGMPowerUpManager.shieldPowerActive && Looting || theSGMPowerUpManager.goldenShieldPowerActive && Looting)
        {
            // The increase is per frame, not per coin. With progressSlider 1, 400 qualifying
            // frames reach the first tier.
            slider.value += PlayerPrefs.GetInt("progressSlider");
        }

        if (slider.value >= 1200)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // Same one-time coin credit guard as the other levels.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level62OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 62");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // The third objective's wording appears here while the middle band's countdown runs.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1200 Coins With Shield";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level62OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level62OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 800 Coins With Shield";
            }

            // Orb bookkeeping matches the other levels: the per-run value is overwritten, and the
            // per-level best is only raised.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level62OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level62OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Moon coin objective. The slider uses the moon total calculated once in Start, so it does not
    /// change while this level is played. Tiers at 400, 800 and 1200.
    /// </summary>
    public void Leberu63() // Rise Of Vlmeregnat Objectives
    {
        // If "ActivatedCoinSpinner" was below 1 at Start, prevTempoMoonCoinCount is still 0 and
        // the slider stays at 0.
        slider.value = prevTempoMoonCoinCount  * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1200)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // Guards the single CoinHolder credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level63OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 63");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // The pop-up timer runs only while the value stays in the 800 to 1199 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1200 Coins With Coin Spinner";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level63OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level63OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 800 Coins With Coin Spinner";
            }

            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level63OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level63OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Timed objective: progress counts seconds of real frame time scaled by progressSlider, and
    /// nothing here resets it. With progressSlider 1 the tiers at 60, 120 and 180 are one, two and
    /// three minutes.
    /// </summary>
    public void Leberu64() // Precise Pressing Objectives
    {
        // Adds deltaTime every frame, including while the level manager is dying, unlike
        // timerObjective.
        slider.value += 1 * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 180)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // First completion frame check for the coin credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level64OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 64");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 120)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Shows the third objective's pop-up during the first seconds after reaching 120.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Don't Collect Coins For 3m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level64OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level64OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 60)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Don't Collect Coins For 2m";
            }

            // Records one orb and raises the per-level best to 1 only if it was lower than 2.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level64OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level64OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Glide time objective based on timerObjective, which pauses while dying. Tiers at 350, 700
    /// and 1050.
    /// </summary>
    public void Leberu65() // Slow Coasting Objectives
    {
        // Example: pointsPerSecond 5 for 700 s gives timerObjective 3500, and 3500 / 10 = 350 with
        // progressSlider 1, the first tier.
        slider.value = (timerObjective / 10) * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1050)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // Captures whether completion is new before objFinished is set.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level65OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 65");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 700)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Middle band pop-up timer.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 17m 30s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level65OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level65OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 350)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 11m 40s";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level65OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level65OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Coin total objective: the slider mirrors the level manager's coinCount. Tiers at 1200, 2400
    /// and 3600.
    /// </summary>
    public void Leberu66() // Calorie Collection Objectives
    {
        // Recalculated every frame, so the slider falls back if coinCount goes down. The level
        // manager flags already set stay true.
        slider.value = theSGMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 3600)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // One-time CoinHolder credit guard.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level66OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 66");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 2400)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up for the 3600 objective while in the 2400 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 3600 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level66OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level66OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 1200)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 2400 Coins";
            }

            // Records the lowest tier.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level66OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level66OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// No-power-up objective: seconds accumulate while no shield, golden shield or double coin is
    /// active, and any active one restarts the count. Tiers at 180, 240... no: at 180, 360 and 540
    /// seconds with progressSlider 1.
    /// </summary>
    public void Leberu67() // Abilityless Abundance Objectives
    {
        // While any of these power-ups is active, the slider goes back to 0 and every Yes object
        // is swapped back to No each frame. The level manager flags and the preference values
        // already written are not reverted.
        if (theSGMPowerUpManager.shieldPowerActive || theSGMPowerUpManager.Coinx2Active || theSGMPowerUpManager.goldenShieldPowerActive)
        {
            SecondObjYes.SetActive(false);
            SecondObjNo.SetActive(true);
            FirstObjYes.SetActive(false);
            FirstObjNo.SetActive(true);
            ThirdObjYes.SetActive(false);
            ThirdObjNo.SetActive(true);
            slider.value = 0;
        }

        // Runs even after a reset, so the slider leaves a reset frame at deltaTime times
        // progressSlider rather than at 0.
        slider.value += 1 * Time.deltaTime *PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 540)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // Completion can only happen after 540 seconds without any of the three power-ups.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level67OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 67");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 360)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // This countdown is not restored by a power-up reset, so after a restart the pop-up
            // does not appear again.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Don't Use Power Ups For 9m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level67OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level67OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 180)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Don't Use Power Ups For 6m";
            }

            // Lowest-tier orb bookkeeping for this level.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level67OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level67OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Step ladder objective. Each sliderTrigger request moves one step up, and each step is worth
    /// 100 times progressSlider. Tiers at 400, 800 and 1200, which means 4, 8 and 12 steps with
    /// progressSlider 1.
    /// </summary>
    public void Leberu68() // Textual Treasury Objectives
    {
        // This level saves the score every frame here instead of inside its completion block.
        PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);

        // Trace from no flags set: the chain finds nothing, secondSliderTrigger is false, so
        // firstSliderTrigger is set. Next request: secondSliderTrigger is set. Next:
        // thirdSliderTrigger is set. After that the else-if chain sets the step above the highest
        // set one from third upwards, so each request adds exactly one step.
        if (sliderTrigger)
        {
            // The chain checks from the top down and moves only the highest set step, so one
            // request advances one step. It stops at thirteenthSliderTrigger, which maps to no
            // slider value, so this level tops out at 1200 times progressSlider.
            if (twelvethSliderTrigger == true)
            {
                thirteenthSliderTrigger = true;
            }
            else if (eleventhSliderTrigger == true)
            {
                twelvethSliderTrigger = true;
            }
            else if (tenthSliderTrigger == true)
            {
                eleventhSliderTrigger = true;
            }
            else if (ninthSliderTrigger == true)
            {
                tenthSliderTrigger = true;
            }
            else if (eighthSliderTrigger == true)
            {
                ninthSliderTrigger = true;
            }
            else if (seventhSliderTrigger == true)
            {
                eighthSliderTrigger = true;
            }
            else if (sixthSliderTrigger == true)
            {
                seventhSliderTrigger = true;
            }
            else if (fifthSliderTrigger == true)
            {
                sixthSliderTrigger = true;
            }
            else if (fourthSliderTrigger == true)
            {
                fifthSliderTrigger = true;
            }
            else if (thirdSliderTrigger == true)
            {
                fourthSliderTrigger = true;
            }

            // Kept outside the chain so that the second request can turn second into third before
            // the chain sees any flag from third upwards.
            if (secondSliderTrigger == true)
            {
                thirdSliderTrigger = true;
            }

            // The first request sets the first step. Later requests re-set the second step, which
            // is already true from then on and changes nothing.
            if (firstSliderTrigger == true)
            {
                secondSliderTrigger = true;
            }
            else
            {
                firstSliderTrigger = true;
            }

            // Consumes the request so a held true value does not advance more than one step.
            sliderTrigger = false;
        }

        // All step flags stay set, so these ifs all run in order and the highest set step assigns
        // the slider last. Example: steps one to five set gives 500.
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

        if (tenthSliderTrigger == true)
        {
            slider.value = 1000 * PlayerPrefs.GetInt("progressSlider");
        }

        if (eleventhSliderTrigger == true)
        {
            slider.value = 1100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (twelvethSliderTrigger == true)
        {
            slider.value = 1200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (slider.value >= 1200)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // Captures first completion before objFinished changes.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level68OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            // Unlike the other levels, this completion block does not save the score; the write at
            // the top of the method already does it every frame.
            PlayerPrefs.SetString("EndthLevel", "Level 68");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Third objective pop-up timer, running only in the 800 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Double Coin 12 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level68OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level68OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Double Coin 8 Times";
            }

            // Lowest-tier bookkeeping for level 68.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level68OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level68OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same no-power-up rule as level 67, with tiers at 240, 480 and 720 seconds (4, 8 and 12
    /// minutes with progressSlider 1).
    /// </summary>
    public void Leberu69() // Thief Tactics Objectives
    {
        // Any of the three power-ups restarts progress and resets the Yes/No objects every frame
        // it is active.
        if (theSGMPowerUpManager.shieldPowerActive || theSGMPowerUpManager.Coinx2Active || theSGMPowerUpManager.goldenShieldPowerActive)
        {
            SecondObjYes.SetActive(false);
            SecondObjNo.SetActive(true);
            FirstObjYes.SetActive(false);
            FirstObjNo.SetActive(true);
            ThirdObjYes.SetActive(false);
            ThirdObjNo.SetActive(true);
            slider.value = 0;
        }

        // Accumulates real frame time, including after a reset frame.
        slider.value += 1 * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 720)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // One-time coin credit guard.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level69OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 69");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 480)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 480 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Don't Use Power Ups For 12m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level69OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level69OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 240)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Don't Use Power Ups For 8m";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level69OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level69OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same depth-based formula as level 61, with higher tiers at 450, 900 and 1350.
    /// </summary>
    public void Leberu71() // Happy Glide Objectives
    {
        // Only y is multiplied by progressSlider. Example: y = -454.25 with progressSlider 1 gives
        // 450, the first tier.
        slider.value = -4.25f - theSGMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1350)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // First completion frame check.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level71OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 71");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 900)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 900 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide 1350 Meters";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level71OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level71OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 450)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide 900 Meters";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level71OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level71OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Double coin collection objective: progress grows by 2 times progressSlider on each frame
    /// that Looting is true while double coin is active. Tiers at 400, 800 and 1200.
    /// </summary>
    public void Leberu72() // Stamping Short-Out Objectives
    {
        if (theSGMPowerUpManager.Coinx2Active && Looting)
        {
            // Example: with progressSlider 1, 200 qualifying frames give 400, the first tier.
            slider.value += 2 * PlayerPrefs.GetInt("progressSlider");
        }

        if (slider.value >= 1200)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // One-time CoinHolder credit guard.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level72OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 72");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 800 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1200 Coins With Double Coin";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level72OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level72OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 800 Coins With Double Coin";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level72OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level72OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same shield and Looting rule as level 62, with tiers at 450, 900 and 1350.
    /// </summary>
    public void Leberu73() // Rocking Reach Objectives
    {
        // Read as (shield and Looting) or (golden shield and Looting), because && binds tighter
        // than ||.
        if (theSGMPowerUpManager.shieldPowerActive && Looting || theSGMPowerUpManager.goldenShieldPowerActive && Looting)
        {
            slider.value += PlayerPrefs.GetInt("progressSlider");
        }

        if (slider.value >= 1350)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // First completion frame check.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level73OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 73");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 900)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 900 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1350 Coins With Shield";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level73OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level73OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 450)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 900 Coins With Shield";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level73OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level73OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same timerObjective / 10 formula as level 65, with tiers at 400, 800 and 1200.
    /// </summary>
    public void Leberu74() // Sinking Cave Objectives
    {
        // Example: timerObjective 4000 gives 400 with progressSlider 1, the first tier.
        slider.value = (timerObjective / 10) * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1200)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // One-time coin credit guard.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level74OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 74");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 800 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 1200s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level74OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level74OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 800s";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level74OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level74OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same no-power-up rule as level 67, with tiers at 270, 540 and 810 seconds (4.5, 9 and 13.5
    /// minutes with progressSlider 1).
    /// </summary>
    public void Leberu75() // Fluffy Flight Objectives
    {
        // Restarts progress and resets the objective objects while any of the three power-ups is
        // active.
        if (theSGMPowerUpManager.shieldPowerActive || theSGMPowerUpManager.Coinx2Active || theSGMPowerUpManager.goldenShieldPowerActive)
        {
            SecondObjYes.SetActive(false);
            SecondObjNo.SetActive(true);
            FirstObjYes.SetActive(false);
            FirstObjNo.SetActive(true);
            ThirdObjYes.SetActive(false);
            ThirdObjNo.SetActive(true);
            slider.value = 0;
        }

        // Adds this frame's time after any reset.
        slider.value += 1 * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 810)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // First completion frame check.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level75OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 75");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 540)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 540 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Don't Use Power Ups For 13m 30s";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level75OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level75OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 270)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Don't Use Power Ups For 9m";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level75OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level75OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same moon total rule as level 63, with tiers at 450, 900 and 1350. The value is fixed during
    /// play because it only changes in Start.
    /// </summary>
    public void Leberu76() // Celestial Pathway Objectives
    {
        // Example: a moon total of 900 with progressSlider 1 lands directly in the middle tier on
        // the first frame. The first tier's block never runs, so its pop-up never shows.
        slider.value = prevTempoMoonCoinCount * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1350)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // One-time coin credit guard.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level76OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 76");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 900)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 900 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1350 Coins With Coin Spinner";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level76OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level76OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 450)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 900 Coins With Coin Spinner";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level76OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level76OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same timerObjective / 10 formula as levels 65 and 74, with tiers at 500, 1000 and 1500.
    /// </summary>
    public void Leberu77() // Swift Drift Objectives
    {
        // Example: pointsPerSecond 5 for 1000 s gives 5000 / 10 = 500 with progressSlider 1.
        slider.value = (timerObjective / 10) * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 1500)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // First completion frame check.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level77OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 77");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 1000)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 1000 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 25m";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level77OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level77OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 500)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 16m 40s";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level77OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level77OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Longer version of the level 68 step ladder. Each sliderTrigger request adds one step worth
    /// 100 times progressSlider, and the tiers at 600, 1200 and 1800 need 6, 12 and 18 steps with
    /// progressSlider 1.
    /// </summary>
    public void Leberu78() // Trusted Temple Objectives
    {
        // Advances exactly one step per request, in the same way as level 68. First and second are
        // set by the two ifs below, and from third upwards the chain moves the highest set step.
        if (sliderTrigger)
        {
            // The chain stops at nineteenthSliderTrigger, which maps to no slider value, so the
            // slider tops out at 1800 times progressSlider.
            if (eighteenthSliderTrigger == true)
            {
                nineteenthSliderTrigger = true;
            }
            else if (seventeenthSliderTrigger == true)
            {
                eighteenthSliderTrigger = true;
            }
            else if (sixteenthSliderTrigger == true)
            {
                seventeenthSliderTrigger = true;
            }
            else if (fifteenthSliderTrigger == true)
            {
                sixteenthSliderTrigger = true;
            }
            else if (fourteenthSliderTrigger == true)
            {
                fifteenthSliderTrigger = true;
            }
            else if (thirteenthSliderTrigger == true)
            {
                fourteenthSliderTrigger = true;
            }
            else if (twelvethSliderTrigger == true)
            {
                thirteenthSliderTrigger = true;
            }
            else if (eleventhSliderTrigger == true)
            {
                twelvethSliderTrigger = true;
            }
            else if (tenthSliderTrigger == true)
            {
                eleventhSliderTrigger = true;
            }
            else if (ninthSliderTrigger == true)
            {
                tenthSliderTrigger = true;
            }
            else if (eighthSliderTrigger == true)
            {
                ninthSliderTrigger = true;
            }
            else if (seventhSliderTrigger == true)
            {
                eighthSliderTrigger = true;
            }
            else if (sixthSliderTrigger == true)
            {
                seventhSliderTrigger = true;
            }
            else if (fifthSliderTrigger == true)
            {
                sixthSliderTrigger = true;
            }
            else if (fourthSliderTrigger == true)
            {
                fifthSliderTrigger = true;
            }
            else if (thirdSliderTrigger == true)
            {
                fourthSliderTrigger = true;
            }

            // Outside the chain so the second request can promote second to third.
            if (secondSliderTrigger == true)
            {
                thirdSliderTrigger = true;
            }

            if (firstSliderTrigger == true)
            {
                secondSliderTrigger = true;
            }
            else
            {
                firstSliderTrigger = true;
            }

            // Consumes the request so it counts once.
            sliderTrigger = false;
        }

        // All set steps stay true, so the highest set one assigns the slider last. Example: after
        // 12 requests, steps one to twelve are set and the slider ends at 1200.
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

        if (tenthSliderTrigger == true)
        {
            slider.value = 1000 * PlayerPrefs.GetInt("progressSlider");
        }

        if (eleventhSliderTrigger == true)
        {
            slider.value = 1100 * PlayerPrefs.GetInt("progressSlider");
        }

        if (twelvethSliderTrigger == true)
        {
            slider.value = 1200 * PlayerPrefs.GetInt("progressSlider");
        }

        if (thirteenthSliderTrigger == true)
        {
            slider.value = 1300 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fourteenthSliderTrigger == true)
        {
            slider.value = 1400 * PlayerPrefs.GetInt("progressSlider");
        }

        if (fifteenthSliderTrigger == true)
        {
            slider.value = 1500 * PlayerPrefs.GetInt("progressSlider");
        }

        if (sixteenthSliderTrigger == true)
        {
            slider.value = 1600 * PlayerPrefs.GetInt("progressSlider");
        }

        if (seventeenthSliderTrigger == true)
        {
            slider.value = 1700 * PlayerPrefs.GetInt("progressSlider");
        }

        if (eighteenthSliderTrigger == true)
        {
            slider.value = 1800 * PlayerPrefs.GetInt("progressSlider");
        }

        if (slider.value >= 1800)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // Captures first completion before objFinished is set.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level78OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 78");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 1200)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 1200 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Double Coin 18 Times";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level78OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level78OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 600)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Double Coin 12 Times";
            }

            // Lowest-tier orb bookkeeping.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level78OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level78OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Same coin total rule as level 66, with tiers at 2000, 4000 and 6000.
    /// </summary>
    public void Leberu79() // Times Tower Objectives
    {
        // Example: coinCount 2100 with progressSlider 1 gives 2100, the first tier.
        slider.value = theSGMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");

        if (slider.value >= 6000)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theSGMLevelManager.objThree = true;
            // One-time CoinHolder credit guard.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theSGMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level79OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theSGMLevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 79");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theSGMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theSGMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 4000)
        {
            theSGMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Pop-up timer for the 4000 band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0.0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 6000 Coins";
            }

            PlayerPrefs.SetInt("OrbNumber", 2);
            if (PlayerPrefs.GetInt("Level79OrbNumber") < 3)
            {
                PlayerPrefs.SetInt("Level79OrbNumber", 2);
            }
            theSGMLevelManager.objTwo = true;
        }
        else if (slider.value >= 2000)
        {
            theSGMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);

            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0.0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 4000 Coins";
            }

            // Records one orb and raises the per-level best to 1 only if it was below 2.
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level79OrbNumber") < 2)
            {
                PlayerPrefs.SetInt("Level79OrbNumber", 1);
            }
            theSGMLevelManager.objOne = true;
        }
    }
}
