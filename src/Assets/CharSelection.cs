/*
 * Runs a pre-level screen that reads the chosen level from PlayerPrefs and sets up the matching
 * area panel, mission text and icon, costume overlays and progress-boost buttons. It also shows
 * which characters are owned. Start configures the screen once from the "LevelSelector" and
 * "SelectedLevel" keys. Update repaints character ownership each frame, rotates loading tips while
 * the loading screen is visible, and handles the Escape key. PLAY writes the character selection
 * for the current scroll page, clears the per-run counters and starts LoadNewScene, which streams
 * the level scene while filling the slider. The ad and token handlers raise "progressSlider",
 * which Start resets to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scene controller for the screen between level selection and gameplay. Almost all state lives in
/// PlayerPrefs, so the values it writes are what the next scene reads.
/// </summary>
public class CharSelection : MonoBehaviour
{
    /// <summary>
    /// Root object of the loading overlay. Start hides it and PLAY shows it; Update only cycles
    /// tips while it is active in the hierarchy.
    /// </summary>
    public GameObject LoadingScreen;
    public Slider loadingScreenSlider;
    public Text loadingScreenTips;
    /// <summary>
    /// Countdown in seconds until the next random tip is drawn. Update reloads it to 1 after each
    /// draw, so the inspector value only delays the first draw.
    /// </summary>
    public float loadingTipTime;
    /// <summary>
    /// Random number in [0,1] from which Update picks the tip text. Until the first draw it keeps
    /// its inspector value.
    /// </summary>
    public float randomTipsYo;

    /// <summary>
    /// Copy of the "LevelSelector" PlayerPrefs value. The sentinels 9996–9999 mean the endless
    /// modes, and 1–80 mean story levels in four blocks of twenty. PLAY re-reads it before
    /// LoadNewScene runs.
    /// </summary>
    public int selectedLevel;

    /// <summary>
    /// Four area panels. Start activates exactly one of them whenever the level matches one of its
    /// branches.
    /// </summary>
    public GameObject SEYES;
    public GameObject SENo;
    public GameObject TTYes;
    public GameObject SGYES;

    public Text ObjectiveText;
    public Text LevelNo;

    /// <summary>
    /// Mission icons. Several levels share an icon, so the numbering does not follow the level
    /// numbers; Start's big if-chain holds the real mapping.
    /// </summary>
    public Sprite MissionObjective1;
    public Sprite MissionOjbective2;
    public Sprite MissionOjbective3;
    public Sprite MissionOjbective4;
    public Sprite MissionOjbective5;
    public Sprite MissionOjbective6;
    public Sprite MissionOjbective7;
    public Sprite MissionOjbective8;
    public Sprite MissionOjbective9;
    public Sprite MissionOjbective10;
    public Sprite MissionOjbective11;
    public Sprite MissionOjbective12;
    public Sprite MissionOjbective13;
    public Sprite MissionOjbective14;
    public Sprite MissionOjbective15;
    public Sprite MissionObjective16;
    public Sprite MissionOjbective17;
    public Sprite MissionObjective18;
    public Sprite MissionObjective19;
    public Sprite MissionObjective20;
    public Sprite MissionObjective21;

    public Image image;

    /// <summary>
    /// Character carousel. Its _currentPage index (0–7) decides which character PLAY selects.
    /// </summary>
    public ScrollSnapRect theScrollSnapRect;

    /// <summary>
    /// Character previews. Update tints each one except this first one by ownership.
    /// </summary>
    public GameObject ORIGINALSVinny;
    public GameObject SunnyVinny;
    public GameObject CityVinny;
    public GameObject CoinnyVinny;
    public GameObject EnergyVinny;
    public GameObject ToyVinny;
    public GameObject SGVinny;
    public GameObject KingVinny;

    /// <summary>
    /// Shown only for story levels; the endless sentinels hide it.
    /// </summary>
    public GameObject ProgressBar;

    /// <summary>
    /// Tips panel that Start shows only when the selected level is 10. closeBossTips hides it.
    /// </summary>
    public GameObject BossTips;

    public AudioSource backSound;
    public AudioSource Muzik;

    /// <summary>
    /// Latch that makes playSoundOnce play backSound at most once during this component's lifetime.
    /// </summary>
    public bool playingSoundOnce;

    /// <summary>
    /// Costume overlays. Start shows at most one of them, based on the costume flags.
    /// </summary>
    public GameObject KingVinnyWings;
    public GameObject SGFlag;

    /// <summary>
    /// Buttons for the two progress boosts. Start hides them for endless modes and for levels that
    /// are multiples of ten; the boost handlers hide each one after use.
    /// </summary>
    public GameObject doublePButton;
    public GameObject triplePButton;

    /// <summary>
    /// Popup shown when a triple boost is tried with under 50 tokens. notEnoughNo closes it and
    /// notEnoughYes goes to the store.
    /// </summary>
    public GameObject notEnoughTokens;
    public GameObject doubleSuccess;
    public GameObject tripleSuccess;

    /// <summary>
    /// Plays backSound only the first time it is called, then sets the latch. Escape in Update
    /// calls it just before loading another scene.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    void Start()
    {
        // Resets the time scale to 1 in case the previous scene left the game paused or slowed.
        Time.timeScale = 1f;

        // Costume flags are checked in priority order. "NoCostumesSelected" wins over wings, and
        // wings win over the flag. For example, if both wings and flag keys are 1, only the wings
        // show. With no flag set, both stay hidden.
        if (PlayerPrefs.GetInt("NoCostumesSelected") == 1)
        {
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("KingVinnyWingsSelected") == 1)
        {
            KingVinnyWings.SetActive(true);
            SGFlag.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SGFlagSelected") == 1)
        {
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(true);
        }
        else
        {
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }

        tripleSuccess.SetActive(false);
        doubleSuccess.SetActive(false);

        // Every visit starts at boost level 1. The ad handler can raise this to 2 and the token
        // purchase sets 3.
        PlayerPrefs.SetInt("progressSlider", 1);

        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_GAME_ID");

        LoadingScreen.SetActive(false);

        // Level label comes from a separate string key rather than from the level number.
        LevelNo.text = PlayerPrefs.GetString("SelectedLevel").ToUpper();

        // Sentinels 9999, 9998, 9997 and 9996 each show one area panel without progress or boosts.
        // Values 1–80 pick the panel by blocks of twenty. Any other value, such as 0, matches no
        // branch and leaves the panels and buttons as laid out in the scene.
        selectedLevel = PlayerPrefs.GetInt("LevelSelector");

        if (selectedLevel == 9999)
        {
            SEYES.SetActive(true);
            SENo.SetActive(false);
            TTYes.SetActive(false);
            SGYES.SetActive(false);

            ProgressBar.SetActive(false);

            doublePButton.SetActive(false);
            triplePButton.SetActive(false);

        }
        else if (selectedLevel == 9998)
        {
            SEYES.SetActive(false);
            SENo.SetActive(true);
            TTYes.SetActive(false);
            SGYES.SetActive(false);

            ProgressBar.SetActive(false);

            doublePButton.SetActive(false);
            triplePButton.SetActive(false);
        }
        else if (selectedLevel == 9997)
        {
            SEYES.SetActive(false);
            SENo.SetActive(false);
            TTYes.SetActive(true);
            SGYES.SetActive(false);

            ProgressBar.SetActive(false);

            doublePButton.SetActive(false);
            triplePButton.SetActive(false);
        }
        else if (selectedLevel == 9996)
        {
            SEYES.SetActive(false);
            SENo.SetActive(false);
            TTYes.SetActive(false);
            SGYES.SetActive(true);

            ProgressBar.SetActive(false);

            doublePButton.SetActive(false);
            triplePButton.SetActive(false);
        }
        else if (selectedLevel > 0 && selectedLevel < 21)
        {
            SEYES.SetActive(true);
            SENo.SetActive(false);
            TTYes.SetActive(false);
            SGYES.SetActive(false);

            ProgressBar.SetActive(true);

            // Levels that are multiples of ten get no boost buttons. Inside this 1–20 branch only
            // 10 and 20 can match the list.
            if (selectedLevel == 10 || selectedLevel == 20
                || selectedLevel == 30 || selectedLevel == 40
                || selectedLevel == 50 || selectedLevel == 60
                || selectedLevel == 70 || selectedLevel == 80)
            {
                doublePButton.SetActive(false);
                triplePButton.SetActive(false);
            }
            else
            {
                doublePButton.SetActive(true);
                triplePButton.SetActive(true);
            }

        }
        else if (selectedLevel > 20 && selectedLevel < 41)
        {
            SEYES.SetActive(false);
            SENo.SetActive(true);
            TTYes.SetActive(false);
            SGYES.SetActive(false);

            ProgressBar.SetActive(true);

            if (selectedLevel == 10 || selectedLevel == 20
               || selectedLevel == 30 || selectedLevel == 40
               || selectedLevel == 50 || selectedLevel == 60
               || selectedLevel == 70 || selectedLevel == 80)
            {
                doublePButton.SetActive(false);
                triplePButton.SetActive(false);
            }
            else
            {
                doublePButton.SetActive(true);
                triplePButton.SetActive(true);
            }

        }
        else if (selectedLevel > 40 && selectedLevel < 61)
        {
            SEYES.SetActive(false);
            SENo.SetActive(false);
            TTYes.SetActive(true);
            SGYES.SetActive(false);

            ProgressBar.SetActive(true);

            if (selectedLevel == 10 || selectedLevel == 20
               || selectedLevel == 30 || selectedLevel == 40
               || selectedLevel == 50 || selectedLevel == 60
               || selectedLevel == 70 || selectedLevel == 80)
            {
                doublePButton.SetActive(false);
                triplePButton.SetActive(false);
            }
            else
            {
                doublePButton.SetActive(true);
                triplePButton.SetActive(true);
            }

        }
        else if (selectedLevel > 60 && selectedLevel < 81)
        {
            SEYES.SetActive(false);
            SENo.SetActive(false);
            TTYes.SetActive(false);
            SGYES.SetActive(true);

            ProgressBar.SetActive(true);

            if (selectedLevel == 10 || selectedLevel == 20
               || selectedLevel == 30 || selectedLevel == 40
               || selectedLevel == 50 || selectedLevel == 60
               || selectedLevel == 70 || selectedLevel == 80)
            {
                doublePButton.SetActive(false);
                triplePButton.SetActive(false);
            }
            else
            {
                doublePButton.SetActive(true);
                triplePButton.SetActive(true);
            }

        }

        // Each story level gets its mission text and icon from this chain. Levels outside 1–80,
        // including the endless sentinels, match nothing, and the text and icon keep whatever the
        // scene holds. The text is display only here; nothing in this class checks it.
        if (selectedLevel == 1)
        {
            ObjectiveText.text = "Glide 100 Meters";
            // The image field is already an Image, so GetComponent fetches the Image on that same
            // object and swaps its sprite.
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 2)
        {
            ObjectiveText.text = "Use Double Coin Once";
            // Icon numbering differs from level numbering; level 2 uses icon 9, for example.
            image.GetComponent<Image>().sprite = MissionOjbective9;

        }
        else if (selectedLevel == 3)
        {
            ObjectiveText.text = "Use Coin Spinner Once";
            image.GetComponent<Image>().sprite = MissionOjbective8;

        }
        else if (selectedLevel == 4)
        {
            ObjectiveText.text = "Use Shield Once";
            image.GetComponent<Image>().sprite = MissionOjbective10;

        }
        else if (selectedLevel == 5)
        {
            ObjectiveText.text = "Collect 100 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;
        }
        else if (selectedLevel == 6)
        {
            ObjectiveText.text = "Glide for 60s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 7)
        {
            ObjectiveText.text = "Collect 50 Coins With Coin Spinner";
            image.GetComponent<Image>().sprite = MissionOjbective5;

        }
        else if (selectedLevel == 8)
        {
            ObjectiveText.text = "Glide 250 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 9)
        {
            ObjectiveText.text = "Use Shield 3 Times";
            image.GetComponent<Image>().sprite = MissionOjbective10;

        }
        else if (selectedLevel == 10)
        {
            // Levels that are multiples of ten are the boss levels in this chain, and each uses
            // its own icon.
            ObjectiveText.text = "Defeat Sun Boss Once";
            image.GetComponent<Image>().sprite = MissionOjbective13;

        }
        else if (selectedLevel == 11)
        {
            ObjectiveText.text = "Glide 200 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 12)
        {
            ObjectiveText.text = "Use Double Coin Twice";
            image.GetComponent<Image>().sprite = MissionOjbective9;

        }
        else if (selectedLevel == 13)
        {
            ObjectiveText.text = "Glide for 120s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 14)
        {
            ObjectiveText.text = "Use Heavens Coins Once";
            image.GetComponent<Image>().sprite = MissionOjbective7;

        }
        else if (selectedLevel == 15)
        {
            ObjectiveText.text = "Use Shield Twice";
            image.GetComponent<Image>().sprite = MissionOjbective10;

        }
        else if (selectedLevel == 16)
        {
            ObjectiveText.text = "Collect 200 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 17)
        {
            ObjectiveText.text = "Collect 100 Coins With Coin Spinner";
            image.GetComponent<Image>().sprite = MissionOjbective5;

        }
        else if (selectedLevel == 18)
        {
            ObjectiveText.text = "Glide 300 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 19)
        {
            ObjectiveText.text = "Use Heavens Coins 3 Times";
            image.GetComponent<Image>().sprite = MissionOjbective7;

        }
        else if (selectedLevel == 20)
        {
            ObjectiveText.text = "Defeat Red Sun Boss Once";
            image.GetComponent<Image>().sprite = MissionOjbective14;

        }
        else if (selectedLevel == 21)
        {
            ObjectiveText.text = "Glide 150 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 22)
        {
            ObjectiveText.text = "Collect 200 Coins With Double Coin";
            image.GetComponent<Image>().sprite = MissionOjbective3;

        }
        else if (selectedLevel == 23)
        {
            ObjectiveText.text = "Collect 100 Coins With Shield";
            image.GetComponent<Image>().sprite = MissionOjbective4;

        }
        else if (selectedLevel == 24)
        {
            ObjectiveText.text = "Glide for 180s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 25)
        {
            ObjectiveText.text = "Collect 400 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 26)
        {
            ObjectiveText.text = "Collect 600 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 27)
        {
            ObjectiveText.text = "Don't Use PowerUps For 1m";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 28)
        {
            ObjectiveText.text = "Use Coin Spinner 3 Times";
            image.GetComponent<Image>().sprite = MissionOjbective8;

        }
        else if (selectedLevel == 29)
        {
            ObjectiveText.text = "Use Coin Spinner 4 Times";
            image.GetComponent<Image>().sprite = MissionOjbective8;

        }
        else if (selectedLevel == 30)
        {
            ObjectiveText.text = "Defeat Driller Boss Once";
            image.GetComponent<Image>().sprite = MissionOjbective15;

        }
        else if (selectedLevel == 31)
        {
            ObjectiveText.text = "Glide 300 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 32)
        {
            ObjectiveText.text = "Collect 200 Coins With Heavens Coins";
            image.GetComponent<Image>().sprite = MissionOjbective6;

        }
        else if (selectedLevel == 33)
        {
            ObjectiveText.text = "Collect 150 Coins With Shield";
            image.GetComponent<Image>().sprite = MissionOjbective4;

        }
        else if (selectedLevel == 34)
        {
            ObjectiveText.text = "Glide for 200s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 35)
        {
            ObjectiveText.text = "Collect 300 Coins With Double Coin";
            image.GetComponent<Image>().sprite = MissionOjbective3;

        }
        else if (selectedLevel == 36)
        {
            ObjectiveText.text = "Don't Use PowerUps For 1m30s";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 37)
        {
            ObjectiveText.text = "Glide 400 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;
        }
        else if (selectedLevel == 38)
        {
            ObjectiveText.text = "Collect 800 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 39)
        {
            ObjectiveText.text = "Collect 1000 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 40)
        {
            ObjectiveText.text = "Defeat Red Driller Boss Once";
            image.GetComponent<Image>().sprite = MissionObjective16;

        }
        else if (selectedLevel == 41)
        {
            ObjectiveText.text = "Glide 300 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 42)
        {
            ObjectiveText.text = "Collect 300 Coins With Shield";
            image.GetComponent<Image>().sprite = MissionOjbective4;

        }
        else if (selectedLevel == 43)
        {
            ObjectiveText.text = "Use Coin Spinner 4 Times";
            image.GetComponent<Image>().sprite = MissionOjbective8;

        }
        else if (selectedLevel == 44)
        {
            ObjectiveText.text = "Use Heavens Coins 4 Times";
            image.GetComponent<Image>().sprite = MissionOjbective7;

        }
        else if (selectedLevel == 45)
        {
            ObjectiveText.text = "Don't Use Power Ups For 2m";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 46)
        {
            ObjectiveText.text = "Glide For 250s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 47)
        {
            ObjectiveText.text = "Collect 800 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 48)
        {
            ObjectiveText.text = "Collect 200 Coins With Coin Spinner";
            image.GetComponent<Image>().sprite = MissionOjbective5;

        }
        else if (selectedLevel == 49)
        {
            ObjectiveText.text = "Glide For 350s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 50)
        {
            ObjectiveText.text = "Defeat Jelly Boss";
            image.GetComponent<Image>().sprite = MissionOjbective17;

        }
        else if (selectedLevel == 51)
        {
            ObjectiveText.text = "Glide 400 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 52)
        {
            ObjectiveText.text = "Collect 300 Coins With Heavens Coins";
            image.GetComponent<Image>().sprite = MissionOjbective6;

        }
        else if (selectedLevel == 53)
        {
            ObjectiveText.text = "Collect 300 Coins With Shield";
            image.GetComponent<Image>().sprite = MissionOjbective4;

        }
        else if (selectedLevel == 54)
        {
            ObjectiveText.text = "Glide For 300s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 55)
        {
            ObjectiveText.text = "Collect 400 Coins With Double Coin";
            image.GetComponent<Image>().sprite = MissionOjbective3;

        }
        else if (selectedLevel == 56)
        {
            ObjectiveText.text = "Don't Use Power Ups For 2m 30s";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 57)
        {
            ObjectiveText.text = "Glide 500 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 58)
        {
            ObjectiveText.text = "Collect 1000 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 59)
        {
            ObjectiveText.text = "Collect 1300 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 60)
        {
            ObjectiveText.text = "Defeat Red Jelly Boss";
            image.GetComponent<Image>().sprite = MissionObjective18;

        }
        else if (selectedLevel == 61)
        {
            ObjectiveText.text = "Glide 400 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 62)
        {
            ObjectiveText.text = "Collect 400 Coins With Shield";
            image.GetComponent<Image>().sprite = MissionOjbective4;

        }
        else if (selectedLevel == 63)
        {
            ObjectiveText.text = "Collect 400 Coins With Coin Spinner";
            image.GetComponent<Image>().sprite = MissionOjbective5;

        }
        else if (selectedLevel == 64)
        {
            ObjectiveText.text = "Don't Collect Coins For 1m";
            image.GetComponent<Image>().sprite = MissionObjective19;

        }
        else if (selectedLevel == 65)
        {
            ObjectiveText.text = "Glide For 350s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 66)
        {
            ObjectiveText.text = "Collect 1200 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 67)
        {
            ObjectiveText.text = "Don't Use Power Ups For 3m";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 68)
        {
            ObjectiveText.text = "Use Double Coin 4 Times";
            image.GetComponent<Image>().sprite = MissionOjbective9;

        }
        else if (selectedLevel == 69)
        {
            ObjectiveText.text = "Don't Use Power Ups For 4m";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 70)
        {
            ObjectiveText.text = "Defeat Police Boss";
            image.GetComponent<Image>().sprite = MissionObjective20;

        }
        else if (selectedLevel == 71)
        {
            ObjectiveText.text = "Glide 450 Meters";
            image.GetComponent<Image>().sprite = MissionObjective1;

        }
        else if (selectedLevel == 72)
        {
            ObjectiveText.text = "Collect 400 Coins With Double Coin";
            image.GetComponent<Image>().sprite = MissionOjbective3;

        }
        else if (selectedLevel == 73)
        {
            ObjectiveText.text = "Collect 450 Coins With Shield";
            image.GetComponent<Image>().sprite = MissionOjbective4;

        }
        else if (selectedLevel == 74)
        {
            ObjectiveText.text = "Glide For 400s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 75)
        {
            ObjectiveText.text = "Don't Use Power Ups For 4m 30s";
            image.GetComponent<Image>().sprite = MissionOjbective12;

        }
        else if (selectedLevel == 76)
        {
            ObjectiveText.text = "Collect 450 Coins With Coin Spinner";
            image.GetComponent<Image>().sprite = MissionOjbective5;

        }
        else if (selectedLevel == 77)
        {
            ObjectiveText.text = "Glide For 500s";
            image.GetComponent<Image>().sprite = MissionOjbective2;

        }
        else if (selectedLevel == 78)
        {
            ObjectiveText.text = "Use Double Coin 6 Times";
            image.GetComponent<Image>().sprite = MissionOjbective9;

        }
        else if (selectedLevel == 79)
        {
            ObjectiveText.text = "Collect 2000 Coins";
            image.GetComponent<Image>().sprite = MissionOjbective11;

        }
        else if (selectedLevel == 80)
        {
            ObjectiveText.text = "Defeat Red Police Boss";
            image.GetComponent<Image>().sprite = MissionObjective21;

        }

        // Only level 10 opens the boss tips panel; every other level, including later boss levels,
        // hides it.
        if (selectedLevel == 10)
        {
            BossTips.SetActive(true);
        }
        else
            BossTips.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {

        // Rewritten on every frame, so the first character always counts as owned no matter what
        // other code stores.
        PlayerPrefs.SetInt("playerIDORIGINALSBought", 1);

        // For each character, a "Bought" value of 1 paints the preview white, which leaves the
        // sprite at full colour. A value of 0 paints it black as a silhouette. Any other value
        // leaves the last tint unchanged.
        if (PlayerPrefs.GetInt("playerID15f0agBought") == 1)//suna
        {
            SunnyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 0)
        {
            SunnyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1)//city
        {
            CityVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 0)
        {
            CityVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        if (PlayerPrefs.GetInt("playerID33q4azBought") == 1)//coinny
        {
            CoinnyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 0)
        {
            CoinnyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        if (PlayerPrefs.GetInt("playerID87l1usBought") == 1)//energy
        {
            EnergyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 0)
        {
            EnergyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        if (PlayerPrefs.GetInt("playerID68p3moBought") == 1)//toy
        {
            ToyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID68p3moBought") == 0)
        {
            ToyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        if (PlayerPrefs.GetInt("playerID32b6twBought") == 1)//sg
        {
            SGVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID32b6twBought") == 0)
        {
            SGVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1)//king
        {
            KingVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else if (PlayerPrefs.GetInt("playerID99z9zzBought") == 0)
        {
            KingVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }

        // The tip rotation runs only while the loading overlay is visible, which is from PLAY
        // until the new scene replaces this one.
        if (LoadingScreen.activeInHierarchy == true)
        {
            // Counts down by real frame time. When it reaches zero, a new random value is drawn
            // and the timer restarts at one second, so the tip can change at most about once per
            // second.
            loadingTipTime -= Time.deltaTime;
            if (loadingTipTime <= 0)
            {
                randomTipsYo = Random.value;

                loadingTipTime = 1f;
            }

            // Picks a tip by tenth of the random value. For example, 0.85 falls in [0.8,0.9) and
            // shows the shield tip. Anything below 0.4 shows the last tip, so that one appears
            // about 40% of the time. The text is rewritten every frame even when the value has not
            // changed.
            if (randomTipsYo >= 0.9)
                loadingScreenTips.text = "Collect as many coins as possible before a boss fight!";
            else if (randomTipsYo >= 0.8 && randomTipsYo < 0.9)
                loadingScreenTips.text = "Upgrade to Golden Shield for invicibility!";
            else if (randomTipsYo >= 0.7 && randomTipsYo < 0.8)
                loadingScreenTips.text = "Wish to fly endlessly without objectives? Try survival mode!";
            else if (randomTipsYo >= 0.6 && randomTipsYo < 0.7)
                loadingScreenTips.text = "Coins collected during boss flights are used to attack the bosses!";
            else if (randomTipsYo >= 0.5 && randomTipsYo < 0.6)
                loadingScreenTips.text = "Stock up on tokens for endless revivals!";
            else if (randomTipsYo >= 0.4 && randomTipsYo < 0.5)
                loadingScreenTips.text = "Golden Shield lets you fly through objects!";
            else
                loadingScreenTips.text = "Energy Vinny gives 1 free revive!";
        }

        // Escape is the hardware back key on Android. It plays the back sound, then routes like
        // BackToMap but reads "LevelSelector" directly instead of the cached field.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            playSoundOnce();

            // The four endless sentinels return to the endless menu. Story levels return to their
            // area's level map by blocks of twenty. Any other value loads nothing, and only the
            // sound plays.
            if (PlayerPrefs.GetInt("LevelSelector") == 9999 || PlayerPrefs.GetInt("LevelSelector") == 9998
                || PlayerPrefs.GetInt("LevelSelector") == 9997 || PlayerPrefs.GetInt("LevelSelector") == 9996)
            {
                SceneManager.LoadScene("Endless");
            }
            else if (PlayerPrefs.GetInt("LevelSelector") > 0 && PlayerPrefs.GetInt("LevelSelector") < 21)
            {
                SceneManager.LoadScene("SELevelSelection");
            }
            else if (PlayerPrefs.GetInt("LevelSelector") > 20 && PlayerPrefs.GetInt("LevelSelector") < 41)
            {
                SceneManager.LoadScene("VCLevelSelection");
            }
            else if (PlayerPrefs.GetInt("LevelSelector") > 40 && PlayerPrefs.GetInt("LevelSelector") < 61)
            {
                SceneManager.LoadScene("TTLevelSelection");
            }
            else if (PlayerPrefs.GetInt("LevelSelector") > 60 && PlayerPrefs.GetInt("LevelSelector") < 81)
            {
                SceneManager.LoadScene("SGLevelSelection");
            }


        }
    }

    /// <summary>
    /// Button handler with the same routing as the Escape key. It refreshes selectedLevel from
    /// PlayerPrefs first, so it works even if Start's copy is stale.
    /// </summary>
    public void BackToMap()
    {
        selectedLevel = PlayerPrefs.GetInt("LevelSelector");

        if (selectedLevel == 9999 || selectedLevel == 9998
            || selectedLevel == 9997 || selectedLevel == 9996)
        {
            SceneManager.LoadScene("Endless");
        }
        else if (selectedLevel > 0 && selectedLevel < 21)
        {
            SceneManager.LoadScene("SELevelSelection");
        }
        else if (selectedLevel > 20 && selectedLevel < 41)
        {
            SceneManager.LoadScene("VCLevelSelection");
        }
        else if (selectedLevel > 40 && selectedLevel < 61)
        {
            SceneManager.LoadScene("TTLevelSelection");
        }
        else if (selectedLevel > 60 && selectedLevel < 81)
        {
            SceneManager.LoadScene("SGLevelSelection");
        }
    }

    /// <summary>
    /// Starts the level. It first saves which character is selected, then resets the per-run
    /// PlayerPrefs counters, then shows the loading overlay and begins the async load. Order
    /// matters: selectedLevel must be re-read before LoadNewScene runs, because the coroutine reads
    /// the field.
    /// </summary>
    public void PLAY()
    {
        // Page 0 is the first character. It is always allowed, so it is marked bought and
        // selected, and every other "Selected" key is set to 0.
        if (theScrollSnapRect._currentPage == 0)
        {
            PlayerPrefs.SetInt("playerIDORIGINALSBought", 1);
            PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
            PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
            PlayerPrefs.SetInt("playerID15f0agSelected", 0);
            PlayerPrefs.SetInt("playerID33q4azSelected", 0);
            PlayerPrefs.SetInt("playerID87l1usSelected", 0);
            PlayerPrefs.SetInt("playerID68p3moSelected", 0);
            PlayerPrefs.SetInt("playerID32b6twSelected", 0);
            PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
        }
        else if (theScrollSnapRect._currentPage == 1)
        {
            if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1)
            {
                PlayerPrefs.SetInt("playerID56e2fjSelected", 1);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID15f0agSelected", 0);
                PlayerPrefs.SetInt("playerID33q4azSelected", 0);
                PlayerPrefs.SetInt("playerID87l1usSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 0);
                PlayerPrefs.SetInt("playerID32b6twSelected", 0);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }
        else if (theScrollSnapRect._currentPage == 2)
        {
            if (PlayerPrefs.GetInt("playerID15f0agBought") == 1)
            {
                PlayerPrefs.SetInt("playerID15f0agSelected", 1);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
                PlayerPrefs.SetInt("playerID33q4azSelected", 0);
                PlayerPrefs.SetInt("playerID87l1usSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 0);
                PlayerPrefs.SetInt("playerID32b6twSelected", 0);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }
        else if (theScrollSnapRect._currentPage == 3)
        {
            if (PlayerPrefs.GetInt("playerID33q4azBought") == 1)
            {
                PlayerPrefs.SetInt("playerID33q4azSelected", 1);
                PlayerPrefs.SetInt("playerID15f0agSelected", 0);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
                PlayerPrefs.SetInt("playerID87l1usSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 0);
                PlayerPrefs.SetInt("playerID32b6twSelected", 0);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }
        else if (theScrollSnapRect._currentPage == 4)
        {
            if (PlayerPrefs.GetInt("playerID87l1usBought") == 1)
            {
                PlayerPrefs.SetInt("playerID87l1usSelected", 1);
                PlayerPrefs.SetInt("playerID33q4azSelected", 0);
                PlayerPrefs.SetInt("playerID15f0agSelected", 0);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 0);
                PlayerPrefs.SetInt("playerID32b6twSelected", 0);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }
        else if (theScrollSnapRect._currentPage == 5)
        {
            if (PlayerPrefs.GetInt("playerID68p3moBought") == 1)
            {
                PlayerPrefs.SetInt("playerID87l1usSelected", 0);
                PlayerPrefs.SetInt("playerID33q4azSelected", 0);
                PlayerPrefs.SetInt("playerID15f0agSelected", 0);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 1);
                PlayerPrefs.SetInt("playerID32b6twSelected", 0);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }
        else if (theScrollSnapRect._currentPage == 6)
        {
            if (PlayerPrefs.GetInt("playerID32b6twBought") == 1)
            {
                PlayerPrefs.SetInt("playerID87l1usSelected", 0);
                PlayerPrefs.SetInt("playerID33q4azSelected", 0);
                PlayerPrefs.SetInt("playerID15f0agSelected", 0);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 0);
                PlayerPrefs.SetInt("playerID32b6twSelected", 1);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 0);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }
        else if (theScrollSnapRect._currentPage == 7)
        {
            if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1)
            {
                PlayerPrefs.SetInt("playerID87l1usSelected", 0);
                PlayerPrefs.SetInt("playerID33q4azSelected", 0);
                PlayerPrefs.SetInt("playerID15f0agSelected", 0);
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 0);
                PlayerPrefs.SetInt("playerID56e2fjSelected", 0);
                PlayerPrefs.SetInt("playerID68p3moSelected", 0);
                PlayerPrefs.SetInt("playerID32b6twSelected", 0);
                PlayerPrefs.SetInt("playerID99z9zzSelected", 1);
            }
            else
                PlayerPrefs.SetInt("playerIDORIGINALSSelected", 1);
        }

        // Per-run counters are zeroed here so the level scene starts from a clean slate regardless
        // of the previous run.
        PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
        PlayerPrefs.SetInt("MoonCoinCount", 0);
        PlayerPrefs.SetInt("CoinCount", 0);
        PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
        PlayerPrefs.SetInt("UnicornCoinCount", 0);
        PlayerPrefs.SetInt("UnicornObjective", 0);
        PlayerPrefs.SetInt("NoOfRevive", 0);
        PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
        PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
        PlayerPrefs.SetInt("NumberthShield", 0);
        PlayerPrefs.SetInt("MoonObjective", 0);
        PlayerPrefs.SetFloat("EndlessLerpDuration", 0f);

        // Refreshed from PlayerPrefs because LoadNewScene decides the scene from this field.
        selectedLevel = PlayerPrefs.GetInt("LevelSelector");
        LoadingScreen.SetActive(true);

        // The coroutine keeps running until the new scene replaces this one, feeding the slider
        // each frame.
        StartCoroutine(LoadNewScene());
    }

    /// <summary>
    /// Maps the level to a scene and loads it asynchronously. Boss levels 10, 20, …, 80 and levels
    /// 1 and 9996–9999 have their own scenes. The other levels in each block of twenty share one
    /// scene: 2–19 without 10, 21–39 without 30, and so on. For example, 35 loads "Level 10001".
    /// Any value that matches no branch, such as 0, falls to the last else and loads "Level 9996".
    /// </summary>
    IEnumerator LoadNewScene()
    {
        AsyncOperation async;

        // The exact checks for 10, 20 and the other boss levels do not depend on order, because
        // the range branches skip those numbers explicitly.
        if (selectedLevel == 1)
        {
            async = SceneManager.LoadSceneAsync("Level 1");
        }
        else if (selectedLevel == 10)
        {
            async = SceneManager.LoadSceneAsync("Level 10");
        }
        else if (selectedLevel == 20)
        {
            async = SceneManager.LoadSceneAsync("Level 20");
        }
        else if (selectedLevel > 1 && selectedLevel <= 9)
        {
            async = SceneManager.LoadSceneAsync("Level 10000");
        }
        else if (selectedLevel >= 11 && selectedLevel <= 19)
        {
            async = SceneManager.LoadSceneAsync("Level 10000");
        }
        else if (selectedLevel > 20 && selectedLevel <= 29)
        {
            async = SceneManager.LoadSceneAsync("Level 10001");
        }
        else if (selectedLevel >= 31 && selectedLevel <= 39)
        {
            async = SceneManager.LoadSceneAsync("Level 10001");
        }

        else if (selectedLevel == 30)
        {
            async = SceneManager.LoadSceneAsync("Level 30");
        }
        else if (selectedLevel == 40)
        {
            async = SceneManager.LoadSceneAsync("Level 40");
        }
        else if (selectedLevel == 50)
        {
            async = SceneManager.LoadSceneAsync("Level 50");
        }
        else if (selectedLevel == 60)
        {
            async = SceneManager.LoadSceneAsync("Level 60");
        }
        else if (selectedLevel == 70)
        {
            async = SceneManager.LoadSceneAsync("Level 70");
        }
        else if (selectedLevel == 80)
        {
            async = SceneManager.LoadSceneAsync("Level 80");
        }
        else if (selectedLevel > 40 && selectedLevel <= 49)
        {
            async = SceneManager.LoadSceneAsync("Level 10002");
        }
        else if (selectedLevel >= 51 && selectedLevel <= 59)
        {
            async = SceneManager.LoadSceneAsync("Level 10002");
        }
        else if (selectedLevel > 60 && selectedLevel <= 69)
        {
            async = SceneManager.LoadSceneAsync("Level 10003");
        }
        else if (selectedLevel >= 71 && selectedLevel <= 79)
        {
            async = SceneManager.LoadSceneAsync("Level 10003");
        }
        else if (selectedLevel == 9999)
        {
            async = SceneManager.LoadSceneAsync("Level 9999");
        }
        else if (selectedLevel == 9998)
        {
            async = SceneManager.LoadSceneAsync("Level 9998");
        }
        else if (selectedLevel == 9997)
        {
            async = SceneManager.LoadSceneAsync("Level 9997");
        }
        else
        {
            async = SceneManager.LoadSceneAsync("Level 9996");
        }

        // Yields one frame per loop until the scene finishes loading. After that, Unity unloads
        // this scene and the coroutine with it.
        while (!async.isDone)
        {
            // Unity reports async load progress only up to 0.9 before scene activation, so
            // dividing by 0.9 and clamping maps loading onto 0–1. For example, a raw 0.45 gives
            // 0.5, which sets the slider to 50.
            float progress = Mathf.Clamp01(async.progress / 0.9f);

            loadingScreenSlider.value = progress * 100;

            yield return null;
        }
    }

    /// <summary>
    /// Button handler that closes the boss tips panel Start opened for level 10.
    /// </summary>
    public void closeBossTips()
    {
        BossTips.SetActive(false);
    }

    /// <summary>
    /// Stops the music and shows a rewarded video ad. The result comes back through
    /// HandleShowResult, which restarts the music.
    /// </summary>
    public void DoubleProgressAd()
    {
        Muzik.Stop();

        UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();

        options.resultCallback = HandleShowResult;
        UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// Ad callback. A finished ad raises "progressSlider" to at least 2, and Mathf.Max keeps a
    /// higher value. For example, 3 from a token purchase stays 3. Any other result keeps the value
    /// at least 1. Both paths restart the music and hide the double button, so the ad can be tried
    /// only once per visit.
    /// </summary>
    void HandleShowResult(UnityEngine.Advertisements.ShowResult saigo)
    {
        if (saigo == UnityEngine.Advertisements.ShowResult.Finished)
        {
            Muzik.Play();
            PlayerPrefs.SetInt("progressSlider", Mathf.Max(PlayerPrefs.GetInt("progressSlider"), 2));

            doublePButton.SetActive(false);
            doubleSuccess.SetActive(true);
        }
        else
        {
            Muzik.Play();
            PlayerPrefs.SetInt("progressSlider", Mathf.Max(PlayerPrefs.GetInt("progressSlider"), 1));

            doublePButton.SetActive(false);
            doubleSuccess.SetActive(false);
        }
    }

    /// <summary>
    /// Spends 50 "TokenHolder" tokens to set "progressSlider" to 3. With fewer than 50, for example
    /// 30, it only opens the not-enough popup, and nothing is deducted. With 120, the balance
    /// becomes 70 and the triple button hides.
    /// </summary>
    public void TripleProgressToken()
    {
        if (PlayerPrefs.GetInt("TokenHolder") < 50)
        {
            notEnoughTokens.SetActive(true);
            tripleSuccess.SetActive(false);
        }
        else
        {
            triplePButton.SetActive(false);
            tripleSuccess.SetActive(true);
            PlayerPrefs.SetInt("TokenHolder", PlayerPrefs.GetInt("TokenHolder") - 50);
            // Set directly rather than through Mathf.Max, since 3 is the highest level used in
            // this class.
            PlayerPrefs.SetInt("progressSlider", 3);
        }

    }

    /// <summary>
    /// Closes the not-enough-tokens popup without leaving the screen.
    /// </summary>
    public void notEnoughNo()
    {
        notEnoughTokens.SetActive(false);
    }

    /// <summary>
    /// Leaves for the store scene. The per-run resets in PLAY have not happened at this point,
    /// since PLAY was not called.
    /// </summary>
    public void notEnoughYes()
    {
        SceneManager.LoadScene("Store");
    }


}
