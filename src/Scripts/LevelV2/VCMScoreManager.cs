/*
 * Keeps the run score and runs a three-tier objective slider for the level number stored under the
 * PlayerPrefs key LevelSelector, saving orb counts and coin totals as tiers are reached. Start
 * picks the mission sprite. When an earlier coin-spinner or heavens-coin activation is recorded,
 * it also restores the saved score and adds the carried coin counts to running totals. Update adds
 * time-based score while the level manager is not deathing, then calls one Leberu method chosen by
 * LevelSelector. Each Leberu method computes or accumulates slider.value, then tests its
 * thresholds from highest to lowest, so only one tier block runs per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VCMScoreManager : MonoBehaviour {

	public Text scoreText;
	/// <summary>
	/// Score shown in scoreText. It grows by pointsPerSecond each second in Update, is reloaded
	/// from Level3TempoScoreCount in Start when a restore path runs, and is written to
	/// VCGOScoreCount by the objective methods.
	/// </summary>
	public float scoreCount;
	/// <summary>
	/// Score gained per second of live play. It also feeds timerObjective, so it sets how fast the
	/// timed objectives in Leberu24 and Leberu34 progress.
	/// </summary>
	public float pointsPerSecond;
	/// <summary>
	/// Working copy of the PlayerPrefs CoinHolder total. It is read, increased by this run's coins
	/// and written back only on the first top-tier frame.
	/// </summary>
	public int coinHolder;
	/// <summary>
	/// Progress bar whose value each Leberu method compares with its thresholds. A Unity Slider
	/// clamps value to its minValue and maxValue, so the scene's range must reach the top threshold
	/// of the selected level, or that tier can never be entered.
	/// </summary>
	public Slider slider;
	/// <summary>
	/// Paired No/Yes indicators for the three objectives. Each tier turns its own No object off and
	/// its Yes object on, and higher tiers also turn the lower Yes objects on.
	/// </summary>
	public GameObject FirstObjNo;
	public GameObject FirstObjYes;
	public GameObject SecondObjNo;
	public GameObject SecondObjYes;
	public GameObject ThirdObjNo;
	public GameObject ThirdObjYes;
	/// <summary>
	/// Source of coinCount and deathing. Receives objOne, objTwo, objThree, sliderMax and
	/// currentScene from this component.
	/// </summary>
	public VCMLevelManager theVCMLevelManager;
	public VCMPlayerController theVCMPlayer;
    /// <summary>
    /// Read for Coinx2Active, shieldPowerActive and goldenShieldPowerActive. These gate progress in
    /// levels 22, 23, 33 and 35, and reset it in levels 27 and 36.
    /// </summary>
    public VCMPowerUpManager theVCMPowerUpManager;
	/// <summary>
	/// Activated on every frame spent in a top tier.
	/// </summary>
	public GameObject objCompleted;
	/// <summary>
	/// Latched true on the first top-tier frame. Later frames see it set and skip the CoinHolder
	/// credit, even though the top-tier block reruns each frame.
	/// </summary>
	public bool objFinished;
	/// <summary>
	/// Banners announcing the next objective: SecondObjScreen during the first tier and
	/// ThirdObjScreen during the second, each only while its countdown is above zero.
	/// </summary>
	public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
	/// <summary>
	/// Text filled with the second objective's wording while SecondObjScreen is up; objective3 does
	/// the same for the third objective.
	/// </summary>
	public Text objective2;
    public Text objective3;
	/// <summary>
	/// Copy of the level manager's coinCount, refreshed at the top of every Update.
	/// </summary>
	public float coinnyboi;
	public int objCoinValue;
    public int activateCoinSpinner;
    public int activateHeavensCoins;
    /// <summary>
    /// ActivatedCoinSpinner as read in Start; 1 or more triggers the score restore and the
    /// moon-coin carry-over.
    /// </summary>
    public int hatsudouCoinSpinnerBefore;
    /// <summary>
    /// ActivatedHeavensCoin as read in Start; 1 or more triggers the score restore and the
    /// unicorn-coin carry-over.
    /// </summary>
    public int hatsudouHeavensCoinBefore;
	/// <summary>
	/// Score loaded from Level3TempoScoreCount in Start, which scoreCount then starts from.
	/// </summary>
	public float additionalScore;
    /// <summary>
    /// Set in Start whenever either restore path runs.
    /// </summary>
    public bool doneBefore;
    public Image missionImage;
    /// <summary>
    /// Mission sprites; several level numbers share one of these, as mapped at the top of Start.
    /// </summary>
    public Sprite level21;
    public Sprite level22;
    public Sprite level23;
    public Sprite level24;
    public Sprite level25;
    public Sprite level27;
    public Sprite level28;
    public Sprite level32;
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
    /// NumberthShield as read in Start. Values 1 through 9 set the matching ordinal flag above, and
    /// any other value sets none.
    /// </summary>
    public int numberthSliderTrigger;
    /// <summary>
    /// Gets the same per-frame increments as scoreCount but is never loaded from the saved score.
    /// It therefore measures only this scene's non-deathing play, scaled by pointsPerSecond.
    /// Leberu24 and Leberu34 divide it by 10.
    /// </summary>
    public float timerObjective;
    /// <summary>
    /// MoonCoinCount read in Start and added to the MoonObjective total.
    /// </summary>
    public int suppliedFromMoonCoinCount;
    public int suppliedFromUnicornCoinCount;
    /// <summary>
    /// MoonObjective total after this load's MoonCoinCount has been added.
    /// </summary>
    public int prevTempoMoonCoinCount;
    /// <summary>
    /// UnicornObjective total after this load's UnicornCoinCount has been added; Leberu32 turns it
    /// into slider progress.
    /// </summary>
    public int prevTempoUnicornCoinCount;
    public float movementY;
    /// <summary>
    /// Must be true for the per-frame increments in Leberu22, Leberu23, Leberu33 and Leberu35; this
    /// class only reads it.
    /// </summary>
    public bool Looting;
	/// <summary>
	/// Seconds left to show SecondObjScreen, decremented only on frames spent in a first tier.
	/// Nothing in this class resets it, so the banner shows for roughly two seconds once per
	/// component lifetime.
	/// </summary>
	public float objectiveScreenCountdown = 2f;
    /// <summary>
    /// Same as objectiveScreenCountdown, for ThirdObjScreen, and decremented only on frames spent
    /// in a second tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2f;

    /// <summary>
    /// Runs once before the first Update. It sets the sprite, any restored score and carried
    /// totals, and currentScene before the objective methods first read them.
    /// </summary>
    void Start () {
        // Chooses the mission image from LevelSelector; 21, 31 and 37 share one sprite, and so do
        // other pairs. A value matched by none of these branches, such as 30, leaves the image the
        // scene was built with.
        if (PlayerPrefs.GetInt("LevelSelector") == 21 || PlayerPrefs.GetInt("LevelSelector") == 31 || PlayerPrefs.GetInt("LevelSelector") == 37) {
                missionImage.GetComponent<Image>().sprite = level21;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 22 || PlayerPrefs.GetInt("LevelSelector") == 35) {
                missionImage.GetComponent<Image>().sprite = level22;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 23 || PlayerPrefs.GetInt("LevelSelector") == 33) {
                missionImage.GetComponent<Image>().sprite = level23;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 24 || PlayerPrefs.GetInt("LevelSelector") == 34) {
                missionImage.GetComponent<Image>().sprite = level24;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 25 || PlayerPrefs.GetInt("LevelSelector") == 26 || PlayerPrefs.GetInt("LevelSelector") == 38 || PlayerPrefs.GetInt("LevelSelector") == 39) {
                missionImage.GetComponent<Image>().sprite = level25;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 27 || PlayerPrefs.GetInt("LevelSelector") == 36) {
                missionImage.GetComponent<Image>().sprite = level27;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 28 || PlayerPrefs.GetInt("LevelSelector") == 29) {
                missionImage.GetComponent<Image>().sprite = level28;
            }
            else if (PlayerPrefs.GetInt("LevelSelector") == 32) {
                missionImage.GetComponent<Image>().sprite = level32;
            }
        // A missing ActivatedCoinSpinner key reads as 0 and skips this block. One or more means
        // the score and moon coins carry over.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1) {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            // Replaces any Inspector score with the saved one, and updates the text straight away
            // in the same leading-space format Update uses.
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
            suppliedFromMoonCoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            prevTempoMoonCoinCount = PlayerPrefs.GetInt("MoonObjective");
            // Adds this load's MoonCoinCount to the stored MoonObjective and writes the sum back.
            // For example, 40 stored plus 15 gives 55. The addition happens again on every scene
            // load while ActivatedCoinSpinner stays at 1 or more.
            prevTempoMoonCoinCount += suppliedFromMoonCoinCount;
            PlayerPrefs.SetInt("MoonObjective", prevTempoMoonCoinCount);
            // Maps NumberthShield onto one of the nine ordinal flags. 0, negative values or
            // anything above 9 leave all of them false, and the flags are only ever set here,
            // never cleared.
            numberthSliderTrigger = PlayerPrefs.GetInt("NumberthShield");
            if (numberthSliderTrigger == 1) {
                firstSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 2) {
                secondSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 3) {
                thirdSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 4) {
                fourthSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 5) {
                fifthSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 6) {
                sixthSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 7) {
                seventhSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 8) {
                eighthSliderTrigger = true;
            }
            else if (numberthSliderTrigger == 9) {
                ninthSliderTrigger = true;
            }
        }
        // Tested on its own, not as an else of the spinner branch, so both blocks can run. Both
        // read the same Level3TempoScoreCount key, so running both leaves the same score.
        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (hatsudouHeavensCoinBefore >= 1) {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
            suppliedFromUnicornCoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            prevTempoUnicornCoinCount = PlayerPrefs.GetInt("UnicornObjective");
            // Same carry-over as the moon coins: 100 stored plus 30 this load stores 130. Leberu32
            // later multiplies that total by progressSlider.
            prevTempoUnicornCoinCount += suppliedFromUnicornCoinCount;
            PlayerPrefs.SetInt("UnicornObjective", prevTempoUnicornCoinCount);

        }
        // Passes the saved SelectedLevel name to the level manager after the score restore.
        theVCMLevelManager.currentScene = PlayerPrefs.GetString("SelectedLevel");
	}
	
	/// <summary>
	/// Each frame adds score first, then runs the objective check for the current level.
	/// </summary>
	void Update () {

        // Mirrors the level manager's coin count every frame.
        coinnyboi = theVCMLevelManager.coinCount;
		// While deathing is false, score and timerObjective both grow by pointsPerSecond times the
		// frame time, so growth is per second at any frame rate. For example, pointsPerSecond 10
		// over a 0.02 s frame adds 0.2 to each.
		if (theVCMLevelManager.deathing == false)
        {
            scoreCount += pointsPerSecond * Time.deltaTime;
            // Rounded only for display; scoreCount keeps its fraction, so small per-frame
            // increments still add up.
            scoreText.text = " " + Mathf.Round(scoreCount);
            timerObjective += pointsPerSecond * Time.deltaTime;
        }

        // LevelSelector is read from PlayerPrefs on every frame and routed to exactly one Leberu
        // method. 30 and any value outside 21 to 39 run none, so the slider and objectives stay
        // untouched for them.
        if (PlayerPrefs.GetInt("LevelSelector") == 21) {
            Leberu21();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 22) {
            Leberu22();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 23) {
            Leberu23();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 24) {
            Leberu24();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 25) {
            Leberu25();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 26) {
            Leberu26();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 27) {
            Leberu27();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 28) {
            Leberu28();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 29) {
            Leberu29();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 31) {
            Leberu31();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 32) {
            Leberu32();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 33) {
            Leberu33();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 34) {
            Leberu34();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 35) {
            Leberu35();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 36) {
            Leberu36();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 37) {
            Leberu37();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 38) {
            Leberu38();
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 39) {
            Leberu39();
        }
    }
    /// <summary>
    /// Distance objective with tiers at 150, 300 and 450. Progress is recomputed from the player's
    /// height each frame, so it rises the further the player goes below the starting height.
    /// </summary>
    public void Leberu21 () {
        // Multiplication binds first, so the value is -4.25 - (y * progressSlider). With
        // progressSlider 1, y = -154.25 gives 150, the first tier. With progressSlider 2, y =
        // -227.125 gives 450, completion. A missing progressSlider key reads as 0 and pins the raw
        // value at -4.25.
        slider.value = -4.25f - theVCMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 450f) {
            // Top tier, checked first so a value of 450 or more never also runs the lower blocks.
            // It reruns on every frame the value stays there, rewriting the end-of-level keys each
            // time.
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // Captured before objFinished is latched: true only on the first top-tier frame, which
            // guards the CoinHolder credit below.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level21OrbNumber", 3);
            // CoinCount, VCGOScoreCount and EndthLevel record this run's coins, score and level
            // name, and are refreshed on each top-tier frame.
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 21");
            if (firstFinish)
            {
                // For example, CoinHolder 500 and 120 coins this run store 620. The next frame
                // skips this because objFinished is already true.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            // sliderMax stays true only while the top tier holds; either lower tier sets it false
            // again.
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 300f)
        {
            // Second tier, 300 up to but not including 450. The value follows the player's height,
            // so it can fall back into a lower tier, and this block does not switch any Yes
            // indicator off.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            // The third-objective banner shows while objectiveScreenCountdown1 is above zero. With
            // its default of 2, it stays up for about two seconds of time spent in this tier.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 450 Meters";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Raises the saved best to 2 only when it is below 3, so an earlier full clear is
            // kept. OrbNumber itself always reports this run's tier.
            if (PlayerPrefs.GetInt("Level21OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level21OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 150f)
        {
            // First tier, 150 up to but not including 300. Below 150 no block runs, and no flags
            // or saved values change.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);

            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 300 Meters";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only a stored 0, or a missing key, becomes 1; a saved 2 or 3 is left in place.
            if (PlayerPrefs.GetInt("Level21OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level21OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Double-coin objective with tiers at 200, 400 and 600. Progress builds up on the slider
    /// itself rather than being recomputed each frame.
    /// </summary>
    public void Leberu22() {
        // Adds 2 × progressSlider per frame, not per second, while both Coinx2Active and Looting
        // are true. With progressSlider 1, 100 such frames add 200 and reach the first tier. The
        // slider clamps the running sum to its range.
        if (theVCMPowerUpManager.Coinx2Active && Looting) {
            slider.value += 2 * PlayerPrefs.GetInt("progressSlider");
        }
        // Nothing in this method lowers slider.value, so a tier once reached stays reached for the
        // scene unless other code changes the slider.
        if (slider.value >= 600f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // Read before latching, so the CoinHolder credit below happens once even though this
            // block repeats every frame at 600 or more.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level22OrbNumber", 3);
            // The saved coin and score values are refreshed each frame the top tier holds, so they
            // end up holding the latest figures.
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 22");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 400f)
        {
            // Second tier, 400 up to but not including 600.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            // Counts down the third-objective banner only while progress sits in this band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 600 Coins With Double Coin";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Records at least 2 for Level22OrbNumber without overwriting a stored 3.
            if (PlayerPrefs.GetInt("Level22OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level22OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 200f)
        {
            // First tier, 200 up to but not including 400.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);

            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 400 Coins With Double Coin";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only raises Level22OrbNumber from 0 to 1; higher stored values are kept.
            if (PlayerPrefs.GetInt("Level22OrbNumber") < 2) {
            PlayerPrefs.SetInt("Level22OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }

    /// <summary>
    /// Shield objective with tiers at 100, 200 and 300, built up one increment per qualifying
    /// frame.
    /// </summary>
    public void Leberu23() {
        // && binds tighter than ||, so this reads (shield && Looting) || (golden shield &&
        // Looting). Either shield counts, but only while Looting is true. Each qualifying frame
        // adds progressSlider, so 100 frames at 1 reach the first tier.
        if (theVCMPowerUpManager.shieldPowerActive && Looting || theVCMPowerUpManager.goldenShieldPowerActive && Looting) {
            slider.value += PlayerPrefs.GetInt("progressSlider");
        }
        if (slider.value >= 300f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // True only on the first frame at 300 or more, before objFinished latches.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level23OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 23");
            // Adds this run's coins to the CoinHolder total once per component lifetime.
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 200f)
        {
            // Second tier, 200 up to but not including 300.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            // The third-objective banner stays up while objectiveScreenCountdown1 is above zero,
            // which uses up its initial seconds spent in this band.
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 300 Coins With Shield";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a saved 3 for Level23OrbNumber and otherwise records 2.
            if (PlayerPrefs.GetInt("Level23OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level23OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 100f)
        {
            // First tier, 100 up to but not including 200.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);

            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 200 Coins With Shield";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level23OrbNumber") < 2) {

            // Reached only when the saved Level23OrbNumber is 0 or missing.
            PlayerPrefs.SetInt("Level23OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Timed objective with tiers at 180, 360 and 540, derived from timerObjective rather than from
    /// wall-clock time.
    /// </summary>
    public void Leberu24 () {
        // timerObjective grows by pointsPerSecond for each second of non-deathing play. With
        // pointsPerSecond 10 and progressSlider 1, 180 seconds give 1800 / 10 = 180, the first
        // tier. Changing pointsPerSecond therefore changes how long each tier takes.
        slider.value = timerObjective / 10f * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 540f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check for the top tier; guards the single CoinHolder credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level24OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 24");
            if (firstFinish)
            {
                // For example, 300 stored plus 45 coins this run saves 345, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 360f)
        {
            // Second tier, 360 up to but not including 540.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 540s";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Stored Level24OrbNumber values below 3 are raised to 2; a 3 is kept.
            if (PlayerPrefs.GetInt("Level24OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level24OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 180f)
        {
            // First tier, 180 up to but not including 360.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 360s";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises a stored 0, or a missing key, to 1 only.
            if (PlayerPrefs.GetInt("Level24OrbNumber") < 2) {
            PlayerPrefs.SetInt("Level24OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Coin objective with tiers at 400, 800 and 1200, recomputed from the level manager's coin
    /// count every frame.
    /// </summary>
    public void Leberu25 () {
        // For example, 800 coins at progressSlider 1 give 800, the second tier, while
        // progressSlider 2 reaches that value with 400 coins. A coin jump such as 390 to 810
        // between frames skips straight to the second tier, so the first tier's block and banner
        // never run that scene.
        slider.value = theVCMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 1200f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // Guards the one-time CoinHolder credit on the first frame at 1200 or more.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level25OrbNumber", 3);
            // Rewritten each frame the top tier holds, so the saved count follows any coins
            // collected afterwards.
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 25");
            if (firstFinish)
            {
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800f)
        {
            // Second tier, 800 up to but not including 1200.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1200 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level25OrbNumber becomes 2 unless a 3 is already saved.
            if (PlayerPrefs.GetInt("Level25OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level25OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400f)
        {
            // First tier, 400 up to but not including 800.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 800 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Sets Level25OrbNumber to 1 only when it is below 2.
            if (PlayerPrefs.GetInt("Level25OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level25OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Coin objective with tiers at 600, 1200 and 1800: 1800 coins at progressSlider 1, or 900 at
    /// progressSlider 2, complete it.
    /// </summary>
    public void Leberu26 () {
        slider.value = theVCMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 1800f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check before objFinished latches.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level26OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 26");
            if (firstFinish)
            {
                // The CoinHolder total grows by this run's coins once, on the first top-tier
                // frame.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 1200f)
        {
            // Second tier, 1200 up to but not including 1800.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 1800 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Protects a saved 3 for Level26OrbNumber.
            if (PlayerPrefs.GetInt("Level26OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level26OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 600f)
        {
            // First tier, 600 up to but not including 1200.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 1200 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only a stored 0, or a missing key, is raised to 1.
            if (PlayerPrefs.GetInt("Level26OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level26OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// No-power-up objective with tiers at 60, 120 and 180, measured in seconds at progressSlider
    /// 1.
    /// </summary>
    public void Leberu27 () {
        // Any active shield, golden shield or double coin puts every indicator back to No and
        // zeroes the slider, so progress restarts from nothing. The level manager's objective
        // flags, the saved orb numbers and both banner countdowns are left as they were.
        if (theVCMPowerUpManager.shieldPowerActive || theVCMPowerUpManager.Coinx2Active || theVCMPowerUpManager.goldenShieldPowerActive) {
            SecondObjYes.SetActive(false);
            SecondObjNo.SetActive(true);
            FirstObjYes.SetActive(false);
            FirstObjNo.SetActive(true);
            ThirdObjYes.SetActive(false);
            ThirdObjNo.SetActive(true);
            slider.value = 0f;
        }
        // Adds frame time × progressSlider. On a reset frame this single increment is all the
        // progress left, so the value resumes counting from about zero. It has no deathing check,
        // so unlike the score it keeps counting then. For example, 60 seconds without power-ups
        // reach the first tier.
        slider.value += 1f * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 180f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check; later frames at 180 or more skip the CoinHolder credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level27OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 27");
            if (firstFinish)
            {
                // For example, CoinHolder 1000 plus 80 coins saves 1080, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 120f)
        {
            // Second tier, 120 up to but not including 180.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Don't Use Power Ups For 180s";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level27OrbNumber is raised to 2 unless it already holds 3.
            if (PlayerPrefs.GetInt("Level27OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level27OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 60f)
        {
            // First tier, 60 up to but not including 120.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Don't Use Power Ups For 120s";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level27OrbNumber") < 2) {
                // Only a stored 0, or a missing key, becomes 1.
                PlayerPrefs.SetInt("Level27OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Coin-spinner objective with tiers at 300, 600 and 900, which is 3, 6 and 9 activations at
    /// progressSlider 1.
    /// </summary>
    public void Leberu28 () {
        // Writes the score to VCGOScoreCount on every call in every tier, which is why this
        // method's top-tier block does not write it.
        PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
        // The activation count is read from PlayerPrefs each frame. For example, 6 activations ×
        // 100 × progressSlider 1 = 600, the second tier. One activation moves the value by 100 at
        // once, so 2 to 3 activations goes straight from no tier to the first.
        slider.value = PlayerPrefs.GetInt("ActivatedCoinSpinner") * 100 * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 900f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // True only on the first top-tier frame, before objFinished latches.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level28OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetString("EndthLevel", "Level 28");
            if (firstFinish)
            {
                // Adds this run's coins to CoinHolder once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600f)
        {
            // Second tier, 600 up to but not including 900.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Coin Spinner 9 Times";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a saved 3 for Level28OrbNumber and otherwise records 2.
            if (PlayerPrefs.GetInt("Level28OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level28OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300f)
        {
            // First tier, 300 up to but not including 600.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Coin Spinner 6 Times";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises Level28OrbNumber to 1 only from 0 or a missing key.
            if (PlayerPrefs.GetInt("Level28OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level28OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Coin-spinner objective with tiers at 400, 800 and 1200, which is 4, 8 and 12 activations at
    /// progressSlider 1. Unlike Leberu28, the score is saved only from the top tier.
    /// </summary>
    public void Leberu29 () {
        // For example, 8 activations × 100 × 1 = 800, the second tier; at progressSlider 2 only 4
        // activations give that value.
        slider.value = PlayerPrefs.GetInt("ActivatedCoinSpinner") * 100 * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 1200f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check guarding the CoinHolder credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level29OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 29");
            if (firstFinish)
            {
                // The addition runs once, since objFinished is true on every later frame.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800f)
        {
            // Second tier, 800 up to but not including 1200.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Coin Spinner 12 Times";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level29OrbNumber becomes 2 unless already 3.
            if (PlayerPrefs.GetInt("Level29OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level29OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400f)
        {
            // First tier, 400 up to but not including 800.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Use Coin Spinner 8 Times";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only a stored 0, or a missing key, is raised to 1.
            if (PlayerPrefs.GetInt("Level29OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level29OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Distance objective with tiers at 300, 600 and 900, using the same height formula as
    /// Leberu21.
    /// </summary>
    public void Leberu31 () {
        // The value is -4.25 - (y * progressSlider). With progressSlider 1, y = -604.25 gives 600,
        // the second tier. Moving back up lowers the value again.
        slider.value = -4.25f - theVCMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 900f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // Captured before latching, so only the first frame at 900 or more credits CoinHolder.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level31OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 31");
            if (firstFinish)
            {
                // For example, 250 stored plus 60 coins saves 310, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600f)
        {
            // Second tier, 600 up to but not including 900.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide 900 Meters";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // A saved 3 for Level31OrbNumber is kept; anything lower becomes 2.
            if (PlayerPrefs.GetInt("Level31OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level31OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300f)
        {
            // First tier, 300 up to but not including 600.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide 600 Meters";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises Level31OrbNumber to 1 only when it is below 2.
            if (PlayerPrefs.GetInt("Level31OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level31OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Heavens-coin objective with tiers at 200, 400 and 600, based on the UnicornObjective total
    /// built in Start.
    /// </summary>
    public void Leberu32 () {
        // prevTempoUnicornCoinCount changes only in Start, so this value is fixed for the whole
        // scene and the tier is decided by the total carried in at load. For example, a total of
        // 130 at progressSlider 2 gives 260, the first tier. If the heavens-coin branch did not
        // run, the field keeps the value it had when the scene loaded.
        slider.value = prevTempoUnicornCoinCount * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 600f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check guarding the one-time CoinHolder credit.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level32OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 32");
            if (firstFinish)
            {
                // The credit uses the level manager's live coin count for this run.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 400f)
        {
            // Second tier, 400 up to but not including 600.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 600 Coins With Heavens Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level32OrbNumber is raised to 2 unless it holds 3.
            if (PlayerPrefs.GetInt("Level32OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level32OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 200f)
        {
            // First tier, 200 up to but not including 400.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);

            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 400 Coins With Heavens Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only a stored 0, or a missing key, becomes 1.
            if (PlayerPrefs.GetInt("Level32OrbNumber") < 2) {
            PlayerPrefs.SetInt("Level32OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Shield objective with tiers at 150, 300 and 450, using the same per-frame gating as
    /// Leberu23.
    /// </summary>
    public void Leberu33 () {
        // Either shield counts, but only while Looting is true. Each qualifying frame adds
        // progressSlider, so 150 frames at 1 reach the first tier. Nothing here lowers the value.
        if (theVCMPowerUpManager.shieldPowerActive && Looting || theVCMPowerUpManager.goldenShieldPowerActive && Looting) {
            slider.value += PlayerPrefs.GetInt("progressSlider");
        }
        if (slider.value >= 450f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // True only on the first frame at 450 or more.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level33OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 33");
            if (firstFinish)
            {
                // For example, 700 stored plus 90 coins saves 790, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 300f)
        {
            // Second tier, 300 up to but not including 450.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 450 Coins With Shield";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a saved 3 for Level33OrbNumber and otherwise records 2.
            if (PlayerPrefs.GetInt("Level33OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level33OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 150f)
        {
            // First tier, 150 up to but not including 300.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);

            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 300 Coins With Shield";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises Level33OrbNumber to 1 only from 0 or a missing key.
            if (PlayerPrefs.GetInt("Level33OrbNumber") < 2) {
            PlayerPrefs.SetInt("Level33OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Timed objective with tiers at 200, 400 and 600, using the same timerObjective formula as
    /// Leberu24.
    /// </summary>
    public void Leberu34 () {
        // With pointsPerSecond 10 and progressSlider 1, 200 seconds of non-deathing play give 2000
        // / 10 = 200, the first tier. Time spent deathing adds nothing.
        slider.value = timerObjective / 10f * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 600f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check before objFinished latches.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level34OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 34");
            if (firstFinish)
            {
                // Adds this run's coins to CoinHolder once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 400f)
        {
            // Second tier, 400 up to but not including 600.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide For 600s";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level34OrbNumber becomes 2 unless already 3.
            if (PlayerPrefs.GetInt("Level34OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level34OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 200f)
        {
            // First tier, 200 up to but not including 400.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide For 400s";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only a stored 0, or a missing key, is raised to 1.
            if (PlayerPrefs.GetInt("Level34OrbNumber") < 2) {
            PlayerPrefs.SetInt("Level34OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Double-coin objective with tiers at 300, 600 and 900, built up on the slider as in Leberu22.
    /// </summary>
    public void Leberu35 () {
        // Adds 2 × progressSlider for each frame both Coinx2Active and Looting hold. With
        // progressSlider 1, 150 frames reach 300, the first tier. Because it counts frames, the
        // same play at a higher frame rate progresses faster.
        if (theVCMPowerUpManager.Coinx2Active && Looting) {
            slider.value += 2 * PlayerPrefs.GetInt("progressSlider");
        }
        if (slider.value >= 900f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // Guards the single CoinHolder credit on the first frame at 900 or more.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level35OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 35");
            if (firstFinish)
            {
                // For example, 1200 stored plus 150 coins saves 1350, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 600f)
        {
            // Second tier, 600 up to but not including 900.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 900 Coins With Double Coin";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Protects a saved 3 for Level35OrbNumber.
            if (PlayerPrefs.GetInt("Level35OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level35OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 300f)
        {
            // First tier, 300 up to but not including 600.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);

            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 600 Coins With Double Coin";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises Level35OrbNumber to 1 only when it is below 2.
            if (PlayerPrefs.GetInt("Level35OrbNumber") < 2) {
            PlayerPrefs.SetInt("Level35OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// No-power-up objective with tiers at 90, 180 and 270, using the same reset-then-count steps
    /// as Leberu27.
    /// </summary>
    public void Leberu36 () {
        // Any active shield, golden shield or double coin returns every indicator to No and zeroes
        // the slider. Objective flags, saved orb numbers and banner countdowns are not reset, so a
        // banner already used up will not show again.
        if (theVCMPowerUpManager.shieldPowerActive || theVCMPowerUpManager.Coinx2Active || theVCMPowerUpManager.goldenShieldPowerActive) {
            SecondObjYes.SetActive(false);
            SecondObjNo.SetActive(true);
            FirstObjYes.SetActive(false);
            FirstObjNo.SetActive(true);
            ThirdObjYes.SetActive(false);
            ThirdObjNo.SetActive(true);
            slider.value = 0f;
        }
        // Counts seconds at progressSlider 1, and keeps counting while deathing. For example, 180
        // uninterrupted seconds reach the second tier.
        slider.value += 1f * Time.deltaTime * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 270f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check for the top tier.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level36OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 36");
            if (firstFinish)
            {
                // Adds this run's coins to CoinHolder once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 180f)
        {
            // Second tier, 180 up to but not including 270.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Don't Use Power Ups For 270s";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level36OrbNumber is raised to 2 unless it holds 3.
            if (PlayerPrefs.GetInt("Level36OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level36OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 90f)
        {
            // First tier, 90 up to but not including 180.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Don't Use Power Ups For 180s";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            if (PlayerPrefs.GetInt("Level36OrbNumber") < 2) {
                // Only a stored 0, or a missing key, becomes 1.
                PlayerPrefs.SetInt("Level36OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Distance objective with tiers at 400, 800 and 1200, using the height formula of Leberu21.
    /// </summary>
    public void Leberu37 () {
        // With progressSlider 1, y = -804.25 gives -4.25 + 804.25 = 800, the second tier. A
        // positive y gives a value below -4.25, which the slider clamps to its minimum.
        slider.value = -4.25f - theVCMPlayer.transform.position.y * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 1200f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // Captured before latching, so only the first frame at 1200 or more credits
            // CoinHolder.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level37OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 37");
            if (firstFinish)
            {
                // For example, 400 stored plus 200 coins saves 600, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 800f)
        {
            // Second tier, 800 up to but not including 1200.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Glide 1200 Meters";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Keeps a saved 3 for Level37OrbNumber and otherwise records 2.
            if (PlayerPrefs.GetInt("Level37OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level37OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 400f)
        {
            // First tier, 400 up to but not including 800.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Glide 800 Meters";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises Level37OrbNumber to 1 only from 0 or a missing key.
            if (PlayerPrefs.GetInt("Level37OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level37OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Coin objective with tiers at 800, 1600 and 2400, recomputed from coinCount each frame as in
    /// Leberu25.
    /// </summary>
    public void Leberu38 () {
        // For example, 1600 coins at progressSlider 1 give the second tier, and 1200 coins at
        // progressSlider 2 give 2400, completion.
        slider.value = theVCMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 2400f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // True only on the first frame at 2400 or more.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level38OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 38");
            if (firstFinish)
            {
                // The one-time credit adds the live coin count to the stored CoinHolder total.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 1600f)
        {
            // Second tier, 1600 up to but not including 2400.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 2400 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Level38OrbNumber becomes 2 unless already 3.
            if (PlayerPrefs.GetInt("Level38OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level38OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 800f)
        {
            // First tier, 800 up to but not including 1600.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 1600 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Only a stored 0, or a missing key, is raised to 1.
            if (PlayerPrefs.GetInt("Level38OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level38OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
    /// <summary>
    /// Coin objective with tiers at 1000, 2000 and 3000, the highest coin targets of these levels,
    /// computed the same way as Leberu25.
    /// </summary>
    public void Leberu39 () {
        // For example, 2000 coins at progressSlider 1 reach the second tier, and 1500 coins at
        // progressSlider 2 give 3000, completion.
        slider.value = theVCMLevelManager.coinCount * PlayerPrefs.GetInt("progressSlider");
        if (slider.value >= 3000f) {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theVCMLevelManager.objThree = true;
            // First-frame check before objFinished latches.
            bool firstFinish = !objFinished;
            objFinished = true;
            objCompleted.SetActive(true);
            theVCMPlayer.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level39OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theVCMLevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", "Level 39");
            if (firstFinish)
            {
                // For example, 900 stored plus 3000 coins saves 3900, once.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theVCMLevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
            }
            theVCMLevelManager.sliderMax = true;
        }
        else if (slider.value >= 2000f)
        {
            // Second tier, 2000 up to but not including 3000.
            theVCMLevelManager.sliderMax = false;
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown1 -= Time.deltaTime;
            if (objectiveScreenCountdown1 <= 0f)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Collect 3000 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);
            // Protects a saved 3 for Level39OrbNumber.
            if (PlayerPrefs.GetInt("Level39OrbNumber") < 3) {
            PlayerPrefs.SetInt("Level39OrbNumber", 2);
            }
            theVCMLevelManager.objTwo = true;
        }
        else if (slider.value >= 1000f)
        {
            // First tier, 1000 up to but not including 2000.
            theVCMLevelManager.sliderMax = false;
            FirstObjNo.SetActive(false);
            FirstObjYes.SetActive(true);
            objectiveScreenCountdown -= Time.deltaTime;
            if (objectiveScreenCountdown <= 0f)
            {
                SecondObjScreen.SetActive(false);
            }
            else
            {
                SecondObjScreen.SetActive(true);
                objective2.text = "Collect 2000 Coins";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);
            // Raises Level39OrbNumber to 1 only when it is below 2.
            if (PlayerPrefs.GetInt("Level39OrbNumber") < 2) {
                PlayerPrefs.SetInt("Level39OrbNumber", 1);
            }
            theVCMLevelManager.objOne = true;
        }
    }
}
