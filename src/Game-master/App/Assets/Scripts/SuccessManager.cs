/*
 * Runs the level-complete screen. On start it reads the finished level's name from PlayerPrefs and
 * uses it to do four things: show the mission panel for listed levels, set one of four game-mode
 * flags, show the orb row and slider, and pick a coin multiplier from the bought, selected
 * character and that mode. CoinCalculation turns the level's coin count into a total that is shown
 * on screen and added to the saved coin balance. Update offers a rewarded video once it is ready.
 * A finished video sets doubleUpWorked and reruns CoinCalculation, which doubles the shown total
 * and credits the balance a second time. The mode flags decide which level-selection scene
 * Continue and the Escape key load.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Every screen element is a public field set in the Inspector. Start and CoinCalculation call
/// SetActive and set text on these objects without null checks, so each referenced object must be
/// assigned in the scene.
/// </summary>
public class SuccessManager : MonoBehaviour
{

    /// <summary>
    /// Gets one of three praise lines, picked at random at the end of every CoinCalculation call.
    /// </summary>
    public Text supportText;
    /// <summary>
    /// Shows the raw coin count read from the CoinCount key, before any character or golden-coin
    /// multiplier.
    /// </summary>
    public Text coinText;
    public Text vinnyEffectText;
    /// <summary>
    /// Shows finalTotalCoinCount: the coins after both multipliers, doubled once a rewarded video
    /// has finished.
    /// </summary>
    public Text TotalCoinSUM;
    /// <summary>
    /// Coins earned in the level, loaded from the CoinCount key on each CoinCalculation. If the key
    /// is missing, the Inspector value stays in use.
    /// </summary>
    public int coinCount;
    /// <summary>
    /// Working copy of the saved CoinHolder balance. It is reread from PlayerPrefs on each
    /// CoinCalculation, increased, then written back.
    /// </summary>
    public int storeCoinCount;

    /// <summary>
    /// Name of the level just finished. Every branch in Start compares it with an exact string such
    /// as "Level 7", so any other spelling or spacing matches no branch at all.
    /// </summary>
    public string currentScene;
    /// <summary>
    /// Mission panels. For each listed level Start turns exactly one on and the other twenty off.
    /// For a level missing from every list, it leaves all twenty-one in the state the scene gave
    /// them.
    /// </summary>
    public GameObject Mission1, Mission2, Mission3, Mission4, Mission5, Mission6, Mission7, Mission8, Mission9,
        Mission10, Mission11, Mission12, Mission13, Mission14, Mission15, Mission16, Mission17, Mission18, Mission19, 
        Mission20, Mission21;

    //Slider script
    public Slider slider;
    /// <summary>
    /// Orbs collected, from the OrbNumber key. Only the values 1, 2 and 3 change the orb images and
    /// slider; any other value leaves them as the scene set them.
    /// </summary>
    public int orbNombor;
    /// <summary>
    /// Game-mode flags set together in Start from the level's band of twenty (1–20, 21–40, 41–60,
    /// 61–80), with at most one of them true. They choose the level-selection scene to return to
    /// and which characters earn a bonus.
    /// </summary>
    public bool SEYes;
    public bool SENo;
    public bool TTYes;
    public bool SGYES;
    /// <summary>
    /// A No/Yes image pair for each of the three orb slots. Start shows one image of each pair for
    /// orb counts 1 and 2, and handles count 3 differently on multiple-of-ten levels.
    /// </summary>
    public GameObject firstOrbNo, firstOrbYes, secondOrbNo, secondOrbYes, thirdOrbNo, thirdOrbYes;


    //Golden Coin
    public GameObject Yes;
    /// <summary>
    /// Paired with Yes: CoinCalculation shows Yes and hides this one when BoughtGoldenCoin is 1,
    /// and does the reverse otherwise.
    /// </summary>
    public GameObject No;

    /// <summary>
    /// Only the value 1 counts as bought. Any other stored value, or a missing key (reset to 0),
    /// gives no golden-coin bonus.
    /// </summary>
    public int boughtGoldenCoin;
    public int goldenCoinCount;

    //Vinny stuff
    public bool ORIGINALSVinny;
    /// <summary>
    /// Selected-character flags. The picker in Start sets one of them and clears the other seven.
    /// If no bought-and-selected pair matches, it leaves them all at their earlier values.
    /// </summary>
    public bool SunnyVinny;
    public bool CityVinny;
    public bool CoinnyVinny;
    public bool EnergyVinny;
    public bool ToyVinny;
    public bool SGVinny;
    public bool KingVinny;
    /// <summary>
    /// Shown when the chosen character gives no bonus in the current mode, and hidden whenever
    /// vinnyEffectText shows a percentage.
    /// </summary>
    public GameObject noVinnyEffect;

    /// <summary>
    /// Character bonus factor: 1, 1.5, 2 or 2.5. It is fixed in Start before the first
    /// CoinCalculation, and the second run after a finished video reads the same value.
    /// </summary>
    public float coinMultiplier;
    /// <summary>
    /// 2 with the golden coin, otherwise 1. It is recomputed from PlayerPrefs on each
    /// CoinCalculation.
    /// </summary>
    public float goldenCoinMultiplier;
    /// <summary>
    /// Unrounded product of coinCount, coinMultiplier and goldenCoinMultiplier. It is rounded
    /// separately for the displayed total and for the saved balance.
    /// </summary>
    public float totalcoinCount;
    /// <summary>
    /// The number written to TotalCoinSUM. It becomes twice the rounded total once doubleUpWorked
    /// is set.
    /// </summary>
    public int finalTotalCoinCount;
    public int rewardDoubleUpCoinCount;

    /// <summary>
    /// Set only when the rewarded video reports Finished. CoinCalculation reads it to double the
    /// displayed total.
    /// </summary>
    public bool doubleUpWorked;
    /// <summary>
    /// Hidden on Level 1 in Start, shown by Update when the rewarded video is ready, and hidden
    /// again once pressed or after the ad result arrives.
    /// </summary>
    public GameObject DoubleUpButton;
    /// <summary>
    /// Set on the first DoubleUp press and never cleared in this class. That keeps Update from
    /// showing the button again for the rest of the scene.
    /// </summary>
    public bool clickedDoubleUp;

    //Sound
    public AudioSource backSound;
    /// <summary>
    /// Latch for playSoundOnce. Once it is true, later calls do not play backSound again.
    /// </summary>
    public bool playingSoundOnce;

    /// <summary>
    /// Plays backSound on the first call only. Later calls, such as repeated Escape presses before
    /// the new scene loads, just set the latch again without replaying the clip.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    /// <summary>
    /// The steps run in a fixed order that later ones depend on. The level name must be known
    /// before missions, mode flags and orbs are set. The mode flags must be set before the
    /// character bonus is chosen, and coinMultiplier must be set before CoinCalculation runs.
    /// </summary>
    void Start()
    {
        // Time.timeScale carries over between scenes, so it is reset to 1 here so this screen runs
        // at normal speed whatever the level left it at.
        Time.timeScale = 1;

        // Starts the ads service; Update then polls it every frame for the rewarded placement.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        // The level name comes from the EndthLevel key when present. Without that key,
        // currentScene keeps its Inspector value and may match none of the branches below.
        if (PlayerPrefs.HasKey("EndthLevel"))
        {
            currentScene = PlayerPrefs.GetString("EndthLevel");
        }

        if (currentScene == "Level 1")
        {
            DoubleUpButton.SetActive(false);
        }

        // Mission chain: branches are tested top to bottom and the first match wins, so a level
        // named in two branches gets the earlier one's panel. For example, Level 6 fails the first
        // test, reaches the second branch and shows only Mission2. A level named in no branch
        // changes no panel.
        if (currentScene == "Level 1" || currentScene == "Level 18" || currentScene == "Level 8" || currentScene == "Level 11" 
            || currentScene == "Level 18" || currentScene == "Level 21" || currentScene == "Level 31" || currentScene == "Level 37" 
            || currentScene == "Level 41" || currentScene == "Level 51" || currentScene == "Level 57" || currentScene == "Level 61" 
            || currentScene == "Level 71")
        {
            Mission1.SetActive(true);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 6" || currentScene == "Level 13" || currentScene == "Level 24" || currentScene == "Level 34" 
            || currentScene == "Level 46" || currentScene == "Level 49" || currentScene == "Level 54" || currentScene == "Level 65" 
            || currentScene == "Level 74" || currentScene == "Level 77")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(true);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 22" || currentScene == "Level 35" || currentScene == "Level 55" || currentScene == "Level 72")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(true);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 23" || currentScene == "Level 33" || currentScene == "Level 42" || currentScene == "Level 53" 
            || currentScene == "Level 62" || currentScene == "Level 73")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(true);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 7" || currentScene == "Level 17" || currentScene == "Level 48" || currentScene == "Level 63" || currentScene == "Level 76")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(true);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 32" || currentScene == "Level 35" || currentScene == "Level 52")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(true);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 14" || currentScene == "Level 19" || currentScene == "Level 44")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(true);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 3" || currentScene == "Level 28" || currentScene == "Level 29" || currentScene == "Level 43")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(true);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 2" || currentScene == "Level 12" || currentScene == "Level 68" || currentScene == "Level 78")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(true);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 4" || currentScene == "Level 9" || currentScene == "Level 15")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(true);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 5" || currentScene == "Level 16" || currentScene == "Level 25" || currentScene == "Level 26" 
            || currentScene == "Level 38" || currentScene == "Level 39" || currentScene == "Level 47" || currentScene == "Level 58" 
            || currentScene == "Level 59" || currentScene == "Level 66" || currentScene == "Level 79")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(true);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }


        else if (currentScene == "Level 27" || currentScene == "Level 36" || currentScene == "Level 45" || currentScene == "Level 56" 
            || currentScene == "Level 67" || currentScene == "Level 75" || currentScene == "Level 69")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(true);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 64")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(true);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 10")
        {
            // Each multiple of ten from Level 10 to Level 80 gets a panel of its own. Level 10
            // shows Mission13, 20 shows 14, 30 shows 15, 40 shows 16, 50 shows 17, 60 shows 18, 70
            // shows 20 and 80 shows 21. Mission19 belongs to Level 64 alone.
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(true);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 20")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(true);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 30")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(true);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 40")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(true);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 50")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(true);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 60")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(true);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 70")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(true);
            Mission21.SetActive(false);
        }

        else if (currentScene == "Level 80")
        {
            Mission1.SetActive(false);
            Mission2.SetActive(false);
            Mission3.SetActive(false);
            Mission4.SetActive(false);
            Mission5.SetActive(false);
            Mission6.SetActive(false);
            Mission7.SetActive(false);
            Mission8.SetActive(false);
            Mission9.SetActive(false);
            Mission10.SetActive(false);
            Mission11.SetActive(false);
            Mission12.SetActive(false);
            Mission13.SetActive(false);
            Mission14.SetActive(false);
            Mission15.SetActive(false);
            Mission16.SetActive(false);
            Mission17.SetActive(false);
            Mission18.SetActive(false);
            Mission19.SetActive(false);
            Mission20.SetActive(false);
            Mission21.SetActive(true);
        }


        //GAMEMODE CHECK
        if (currentScene == "Level 1" || currentScene == "Level 2" || currentScene == "Level 3" 
            || currentScene == "Level 4" || currentScene == "Level 5" || currentScene == "Level 6" 
            || currentScene == "Level 7" || currentScene == "Level 8" || currentScene == "Level 9" 
            || currentScene == "Level 10" || currentScene == "Level 11" || currentScene == "Level 12" 
            || currentScene == "Level 13" || currentScene == "Level 14" || currentScene == "Level 15" 
            || currentScene == "Level 16" || currentScene == "Level 17" || currentScene == "Level 18" 
            || currentScene == "Level 19" || currentScene == "Level 20" || currentScene == "Level 9999")
        {
            // Levels 1–20 and Level 9999 set SEYes. That flag sends Continue and Escape to
            // SELevelSelection and is the only mode where SunnyVinny pays a bonus. A name in no
            // band leaves all four flags at their Inspector values.
            SEYes = true;
            SENo = false;
            TTYes = false;
            SGYES = false;
        }

        else if (currentScene == "Level 21" || currentScene == "Level 22" || currentScene == "Level 23" 
            || currentScene == "Level 24" || currentScene == "Level 25" || currentScene == "Level 26" 
            || currentScene == "Level 27" || currentScene == "Level 28" || currentScene == "Level 29" 
            || currentScene == "Level 30" || currentScene == "Level 31" || currentScene == "Level 32" 
            || currentScene == "Level 33" || currentScene == "Level 34" || currentScene == "Level 35" 
            || currentScene == "Level 36" || currentScene == "Level 37" || currentScene == "Level 38" 
            || currentScene == "Level 39" || currentScene == "Level 40" || currentScene == "Level 9998")
        {
            // Levels 21–40 and Level 9998 set only SENo, which returns the player to
            // VCLevelSelection.
            SEYes = false;
            SENo = true;
            TTYes = false;
            SGYES = false;
        }

        else if (currentScene == "Level 41" || currentScene == "Level 42" || currentScene == "Level 43" 
            || currentScene == "Level 44" || currentScene == "Level 45" || currentScene == "Level 46" 
            || currentScene == "Level 47" || currentScene == "Level 48" || currentScene == "Level 49" 
            || currentScene == "Level 50" || currentScene == "Level 51" || currentScene == "Level 52" 
            || currentScene == "Level 53" || currentScene == "Level 54" || currentScene == "Level 55" 
            || currentScene == "Level 56" || currentScene == "Level 57" || currentScene == "Level 58" 
            || currentScene == "Level 59" || currentScene == "Level 60" || currentScene == "Level 9997")
        {
            // Levels 41–60 and Level 9997 set only TTYes. It returns to TTLevelSelection and is
            // the mode where ToyVinny pays +100%.
            SEYes = false;
            SENo = false;
            TTYes = true;
            SGYES = false;
        }

        else if (currentScene == "Level 61" || currentScene == "Level 62" || currentScene == "Level 63" 
            || currentScene == "Level 64" || currentScene == "Level 65" || currentScene == "Level 66" 
            || currentScene == "Level 67" || currentScene == "Level 68" || currentScene == "Level 69" 
            || currentScene == "Level 70" || currentScene == "Level 71" || currentScene == "Level 72" 
            || currentScene == "Level 73" || currentScene == "Level 74" || currentScene == "Level 75" 
            || currentScene == "Level 76" || currentScene == "Level 77" || currentScene == "Level 78" 
            || currentScene == "Level 79" || currentScene == "Level 80" || currentScene == "Level 9996")
        {
            // Levels 61–80 and Level 9996 set only SGYES. It returns to SGLevelSelection and is
            // the mode where SGVinny pays +100%.
            SEYes = false;
            SENo = false;
            TTYes = false;
            SGYES = true;
        }

        // OrbNumber is read only if the key exists. Otherwise orbNombor keeps its Inspector value,
        // and with the default 0 none of the three orb branches runs.
        if (PlayerPrefs.HasKey("OrbNumber"))
        {
            orbNombor = PlayerPrefs.GetInt("OrbNumber");
        }

        
            // Three orbs fill the slider to its maximum. On Levels 10, 20, … 80 only the third Yes
            // image is shown and the other five orb images are hidden; on every other level all
            // three slots show Yes.
            if (orbNombor == 3)
            {
                if (currentScene == "Level 10" || currentScene == "Level 20" || currentScene == "Level 30" || currentScene == "Level 40" || currentScene == "Level 50" || currentScene == "Level 60" || currentScene == "Level 70" || currentScene == "Level 80")
                {
                    firstOrbNo.SetActive(false);
                    firstOrbYes.SetActive(false);
                    secondOrbNo.SetActive(false);
                    secondOrbYes.SetActive(false);
                    thirdOrbNo.SetActive(false);
                    thirdOrbYes.SetActive(true);
                }
                else
                {
                    firstOrbNo.SetActive(false);
                    firstOrbYes.SetActive(true);
                    secondOrbNo.SetActive(false);
                    secondOrbYes.SetActive(true);
                    thirdOrbNo.SetActive(false);
                    thirdOrbYes.SetActive(true);
                }

                slider.value = slider.maxValue;
            }

            else if (orbNombor == 2)
            {
                // Two orbs: the first and second slots show Yes and the third shows No. The slider
                // gets the fixed value 200, so how full it looks depends on the min and max set on
                // the slider in the scene.
                firstOrbNo.SetActive(false);
                firstOrbYes.SetActive(true);
                secondOrbNo.SetActive(false);
                secondOrbYes.SetActive(true);
                thirdOrbNo.SetActive(true);
                thirdOrbYes.SetActive(false);

                slider.value = 200;
            }

            else if (orbNombor == 1)
            {
                // One orb: only the first slot shows Yes, and the slider gets the fixed value 100.
                firstOrbNo.SetActive(false);
                firstOrbYes.SetActive(true);
                secondOrbNo.SetActive(true);
                secondOrbYes.SetActive(false);
                thirdOrbNo.SetActive(true);
                thirdOrbYes.SetActive(false);

                slider.value = 100;
            }

        

        //THIS IS THE VINNY PICKER
        if (PlayerPrefs.GetInt("playerIDORIGINALSBought") == 1 && PlayerPrefs.GetInt("playerIDORIGINALSSelected") == 1)
        {
            // A character counts only when both its Bought and Selected keys hold 1, and GetInt
            // returns 0 for a missing key, so unsaved characters never match. The checks run in a
            // fixed order and the first match wins. If two characters were both stored as
            // selected, the one earlier in this chain is used.
            ORIGINALSVinny = true;
            SunnyVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
        }

        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 1 && PlayerPrefs.GetInt("playerID15f0agSelected") == 1)
        {
            SunnyVinny = true;
            ORIGINALSVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
        }

        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1 && PlayerPrefs.GetInt("playerID56e2fjSelected") == 1)
        {
            CityVinny = true;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
        }

        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 1 && PlayerPrefs.GetInt("playerID33q4azSelected") == 1)
        {
            CoinnyVinny = true;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
        }

        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 1 && PlayerPrefs.GetInt("playerID87l1usSelected") == 1)
        {
            CoinnyVinny = false;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = true;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
        }

        else if (PlayerPrefs.GetInt("playerID68p3moBought") == 1 && PlayerPrefs.GetInt("playerID68p3moSelected") == 1)
        {
            CoinnyVinny = false;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = true;
            SGVinny = false;
            KingVinny = false;
        }

        else if (PlayerPrefs.GetInt("playerID32b6twBought") == 1 && PlayerPrefs.GetInt("playerID32b6twSelected") == 1)
        {
            CoinnyVinny = false;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = true;
            KingVinny = false;
        }
        else if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1 && PlayerPrefs.GetInt("playerID99z9zzSelected") == 1)
        {
            CoinnyVinny = false;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = true;
        }

        if (ORIGINALSVinny || EnergyVinny)
        {
            // Effect table: the first branch whose character, and where needed mode, holds sets
            // three things: the multiplier, the percentage text, and whether noVinnyEffect is
            // shown. The ORIGINALS and Energy characters give no bonus in any mode.
            noVinnyEffect.SetActive(true);
            vinnyEffectText.text = string.Empty;
            coinMultiplier = 1;

        }

        else if (SunnyVinny && SEYes)
        {
            // Sunny doubles coins only while SEYes is set. In any other mode it fails here and the
            // later checks, and ends in the final else with no bonus.
            noVinnyEffect.SetActive(false);
            vinnyEffectText.text = "+100%";
            coinMultiplier = 2;
        }

        else if (CityVinny && !SEYes)
        {
            // City doubles coins whenever SEYes is false. That covers the SENo, TTYes and SGYES
            // modes, and also a level name that matched no mode band.
            noVinnyEffect.SetActive(false);
            vinnyEffectText.text = "+100%";
            coinMultiplier = 2;
        }

        else if (SGVinny && SGYES)
        {
            // SGVinny doubles coins only in the SGYES mode (levels 61–80 and 9996); elsewhere it
            // falls through to no bonus.
            noVinnyEffect.SetActive(false);
            vinnyEffectText.text = "+100%";
            coinMultiplier = 2;
        }

        else if (ToyVinny && TTYes)
        {
            // ToyVinny doubles coins only in the TTYes mode (levels 41–60 and 9997); elsewhere it
            // falls through to no bonus.
            noVinnyEffect.SetActive(false);
            vinnyEffectText.text = "+100%";
            coinMultiplier = 2;
        }

        else if (CoinnyVinny)
        {
            // Coinny applies 1.5 in every mode. For example, 7 coins become 10.5 before
            // CoinCalculation rounds them.
            noVinnyEffect.SetActive(false);
            vinnyEffectText.text = "+50%";
            coinMultiplier = 1.5f;
        }

        else if (KingVinny)
        {
            // King applies 2.5 in every mode, with no mode check.
            noVinnyEffect.SetActive(false);
            vinnyEffectText.text = "+250%";
            coinMultiplier = 2.5f;
        }

        else
        {
            // Reached when no character flag is set, or when a mode-bound character is outside its
            // mode. Coins then stay at 1×.
            noVinnyEffect.SetActive(true);
            vinnyEffectText.text = string.Empty;
            coinMultiplier = 1;
        }

        // Runs here with doubleUpWorked still false, so this first pass shows and credits the
        // undoubled total. HandleShowResult may run it a second time after a finished video.
        CoinCalculation();
    }

    /// <summary>
    /// Runs every frame. It keeps the double-up button in step with ad readiness and handles the
    /// Escape key, which Unity also reports for the Android back button.
    /// </summary>
    void Update()
    {

        //AD STUFF
        if (Advertisement.IsReady("rewardedVideo") && !clickedDoubleUp)
        {
            // Shows the button as soon as the rewarded placement is ready and it has not been
            // pressed. Once clickedDoubleUp is set, this check stops showing it.
            DoubleUpButton.SetActive(true);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The sound is started before the scene load below is requested.
            playSoundOnce();

            // Uses the same mode-to-scene mapping as Continue. If no mode flag is set, Escape only
            // plays the sound and stays on this screen.
            if (SEYes)
            {
                SceneManager.LoadScene("SELevelSelection");
            }

            else if (SENo)
            {
                SceneManager.LoadScene("VCLevelSelection");
            }

            else if (TTYes)
            {
                SceneManager.LoadScene("TTLevelSelection");
            }

            else if (SGYES)
            {
                SceneManager.LoadScene("SGLevelSelection");
            }
        }
    }

    /// <summary>
    /// Button handler that loads the level-selection scene for the finished level's mode. It checks
    /// SEYes, SENo, TTYes and SGYES in that order, and loads nothing if none is set.
    /// </summary>
    public void Continue()
    {
        if (SEYes)
        {
            SceneManager.LoadScene("SELevelSelection");
        }

        else if (SENo)
        {
            SceneManager.LoadScene("VCLevelSelection");
        }

        else if (TTYes)
        {
            SceneManager.LoadScene("TTLevelSelection");
        }

        else if (SGYES)
        {
            SceneManager.LoadScene("SGLevelSelection");
        }
    }

    /// <summary>
    /// Button handler: it marks the offer as used and hides the button before the video starts, so
    /// Update cannot show it again whatever the ad's outcome. The result arrives later in
    /// HandleShowResult.
    /// </summary>
    public void DoubleUp()
    {
        clickedDoubleUp = true;
        DoubleUpButton.SetActive(false);

        // resultCallback routes the video's outcome (Finished, Skipped or Failed) to
        // HandleShowResult.
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// Only a fully watched video earns the reward. Finished sets doubleUpWorked and reruns
    /// CoinCalculation. Skipped or Failed only keep the button hidden, and clickedDoubleUp stays
    /// true, so the offer is gone for this scene.
    /// </summary>
    private void HandleShowResult(ShowResult saigo)
    {
        if (saigo == ShowResult.Finished)
        {
            doubleUpWorked = true;
            // Example: 45 coins with Coinny (1.5) and the golden coin (2) give 135. The first pass
            // showed 135 and saved +135. This pass shows 270 and saves another +135, so the
            // balance gains 270 in all, matching the shown figure.
            CoinCalculation();
        }

        else
        {
            DoubleUpButton.SetActive(false);
        }
    }

    /// <summary>
    /// Reloads its inputs from PlayerPrefs, computes and shows the total, then adds it to the saved
    /// balance. Each call adds again, so the number of calls decides the credit: one from Start and
    /// one more after a finished video.
    /// </summary>
    public void CoinCalculation()
    {
        if (PlayerPrefs.HasKey("CoinCount"))
        {
            coinCount = PlayerPrefs.GetInt("CoinCount");
        }

        // Shows the base count before multipliers; concatenating with string.Empty turns the int
        // into text.
        coinText.text = string.Empty + coinCount;

        // The golden-coin key is reread on every call, and a missing key counts as not bought.
        if (PlayerPrefs.HasKey("BoughtGoldenCoin"))
        {
            boughtGoldenCoin = PlayerPrefs.GetInt("BoughtGoldenCoin");
        }

        else
        {
            boughtGoldenCoin = 0;
        }

        if (boughtGoldenCoin == 1)
        {
            goldenCoinMultiplier = 2;
            Yes.SetActive(true);
            No.SetActive(false);
        }

        else
        {
            Yes.SetActive(false);
            No.SetActive(true);
            goldenCoinMultiplier = 1;
        }

        // Float product of the base count and both factors, e.g. 7 × 1.5 × 1 = 10.5.
        totalcoinCount = coinCount * coinMultiplier * goldenCoinMultiplier;

        // GetInt returns 0 when CoinHolder has never been saved, so a first-ever credit starts the
        // balance from zero.
        storeCoinCount = PlayerPrefs.GetInt("CoinHolder");

        // Rounding happens before doubling, so a doubled figure is always even. Mathf.RoundToInt
        // sends exact halves to the even neighbour, so 10.5 becomes 10 and the doubled total 20,
        // while 11.5 becomes 12 and 24.
        if (doubleUpWorked)
        {
            finalTotalCoinCount = 2 * Mathf.RoundToInt(totalcoinCount);
        }

        else
        {
            finalTotalCoinCount = Mathf.RoundToInt(totalcoinCount);
        }

        TotalCoinSUM.text = string.Empty + finalTotalCoinCount;

        // The balance gets the rounded undoubled total, not finalTotalCoinCount. Doubling reaches
        // the balance only through the second call from HandleShowResult, which adds the same
        // amount again.
        storeCoinCount = storeCoinCount + Mathf.RoundToInt(totalcoinCount);
        PlayerPrefs.SetInt("CoinHolder", storeCoinCount);

        // With int arguments Range excludes the upper bound, so rando is 0, 1 or 2 with equal
        // chance, one for each message below. A new message is drawn on every call, so the text
        // can change after the video.
        int rando = UnityEngine.Random.Range(0, 3);
        if (rando == 0)
        {
            supportText.text = "You are the BEST!";
        }

        else if (rando == 1)
        {
            supportText.text = "You are AWESOME!";
        }

        else
        {
            supportText.text = "Absolute Perfection!";
        }
    }
}
