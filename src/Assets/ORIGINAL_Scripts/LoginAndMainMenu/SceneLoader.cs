/*
 * Main-menu controller that, every frame, mirrors saved values from PlayerPrefs onto the UI: coin
 * and token balances, the accessory shown on the character, the spin-wheel countdown and whether
 * each character portrait is lit or blacked out. While the loading screen is visible it also swaps
 * in a random tip about once a second. Most buttons load their scene directly. Settings and Store
 * instead set StoreYes, show the loading screen and start LoadNewScene, which reads that flag to
 * choose the scene and drives the progress slider.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public GameObject LoadingScreen;
    public Slider loadingScreenSlider;
    /// <summary>
    /// Chooses the scene for LoadNewScene: true loads Store, false loads Settings. It must be set
    /// before the coroutine starts.
    /// </summary>
    public bool StoreYes;
    public Text loadingScreenTips;
    /// <summary>
    /// Seconds left before the next tip is rolled. It is reset to 1 after each roll.
    /// </summary>
    public float loadingTipTime;
    /// <summary>
    /// Random number in [0, 1] that picks the tip text. Until the first roll it keeps whatever
    /// value it was given.
    /// </summary>
    public float randomTipsYo;

    public Text Cointext;
    public int numberOfCoins;
    public string balanceCoin;

    public Text Tokentext;
    public int numberOfTokens;
    public string balanceTokens;

    public GameObject ORIGINALSVinny;
    public GameObject SunnyVinny;
    public GameObject CityVinny;
    public GameObject CoinnyVinny;
    public GameObject EnergyVinny;
    public GameObject ToyVinny;
    public GameObject SGVinny;
    public GameObject KingVinny;


    public GameObject countDownTimer;
    public Text countDownTimerText;
    public float GetTimer;
    public TimeSpan interval;
    public string prevTime1;
    public DateTime PrevTiming1;
    public TimeSpan diff1;

    public int clickedLerMa;

    public Animator WheelRechargedAnim;

    public GameObject AYSQuit;
    public GameObject KingVinnyWings;
    public GameObject SGFlag;
    public AudioSource backSound;
    /// <summary>
    /// Latch that stops the back sound replaying on every Escape press while the quit dialog is
    /// open. AYSNO clears it.
    /// </summary>
    public bool playingSoundOnce;

    public void playBackSoundOnce()
    {
        if (playingSoundOnce == false)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    public void CharacterAdjustment()
    {
        SceneManager.LoadScene("CharacterAdjustment");
    }

    void Start()
    {
        // Resets time to normal speed, whatever value timeScale held when this scene loaded.
        Time.timeScale = 1;
        LoadingScreen.SetActive(false);
        // Checks run in priority order: "no costumes" wins over wings, and wings win over the
        // flag. Keys that were never saved read as 0, so a fresh install reaches the final branch
        // and hides both accessories.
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
    }

    public void AYSNO()
    {
        AYSQuit.SetActive(false);
        // Re-arms the back sound so the next Escape plays it again.
        playingSoundOnce = false;
    }

    public void AYSYES()
    {
        Application.Quit();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            playBackSoundOnce();
            AYSQuit.SetActive(true);
        }



        // Balances are re-read every frame, so changes made elsewhere show up without a refresh
        // call. "N0" adds group separators and drops decimals, e.g. 12345 becomes "12,345" under
        // an en-US culture; the separator depends on the current culture.
        numberOfCoins = PlayerPrefs.GetInt("CoinHolder");
        balanceCoin = numberOfCoins.ToString("N0");
        Cointext.text = balanceCoin;

        numberOfTokens = PlayerPrefs.GetInt("TokenHolder");
        balanceTokens = numberOfTokens.ToString("N0");
        Tokentext.text = balanceTokens;

        if (LoadingScreen.activeInHierarchy == true)
        {
            loadingTipTime -= Time.deltaTime;
            // A new tip is rolled only once this countdown runs out, so the text stays put for
            // about a second instead of changing every frame.
            if (loadingTipTime <= 0)
            {
                randomTipsYo = UnityEngine.Random.value;
                loadingTipTime = 1f;
            }

            // Values below 0.4 fall through to the last branch, so the Energy Vinny tip appears
            // about 40% of the time and each other tip about 10%. Random.value can return 1.0,
            // which lands in this first band.
            if (randomTipsYo >= 0.9)
            {
                loadingScreenTips.text = "Collect as many coins as possible before a boss fight!";
            }

            else if (randomTipsYo >= 0.8 && randomTipsYo < 0.9)
            {
                loadingScreenTips.text = "Upgrade to Golden Shield for invicibility!";
            }

            else if (randomTipsYo >= 0.7 && randomTipsYo < 0.8)
            {
                loadingScreenTips.text = "Wish to fly endlessly without objectives? Try survival mode!";
            }

            else if (randomTipsYo >= 0.6 && randomTipsYo < 0.7)
            {
                loadingScreenTips.text = "Coins collected during boss flights are used to attack the bosses!";
            }

            else if (randomTipsYo >= 0.5 && randomTipsYo < 0.6)
            {
                loadingScreenTips.text = "Stock up on tokens for endless revivals!";
            }

            else if (randomTipsYo >= 0.4 && randomTipsYo < 0.5)
            {
                loadingScreenTips.text = "Golden Shield lets you fly through objects!";
            }

            else
            {
                loadingScreenTips.text = "Energy Vinny gives 1 free revive!";
            }
        }

        clickedLerMa = PlayerPrefs.GetInt("ClickedSpinButton");
        if (clickedLerMa == 1)
        {
            countDownTimer.SetActive(true);

            // The saved string is parsed with the current culture, and the result is compared
            // against UtcNow. The string must therefore hold a time in a format this culture can
            // read, and it should be UTC.
            prevTime1 = PlayerPrefs.GetString("TimeOnQuit1");

            //datetime before
            PrevTiming1 = Convert.ToDateTime(prevTime1);


            //date time after
            diff1 = DateTime.UtcNow.Subtract(PrevTiming1);

            //difference
            countDownTimerText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", 23 - diff1.Hours, 59 - diff1.Minutes, 59 - diff1.Seconds);

            // The recharged animation is switched off on every frame while the countdown runs.
            // Below, it is switched back on once 82800 s (23 hours) have passed.
            WheelRechargedAnim.enabled = false;

            if (diff1.TotalSeconds >= 82800)
            {
                countDownTimer.SetActive(false);
                WheelRechargedAnim.enabled = true;
            }
        }
        else
        {
            countDownTimer.SetActive(false);
            WheelRechargedAnim.enabled = true;
        }

        ////////////////////////sunnyVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID15f0agBought") == 1)
        {
            SunnyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 0)
        {
            SunnyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

        ////////////////////////cityVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1)
        {
            CityVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 0)
        {
            CityVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

        ////////////////////////coinnyVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID33q4azBought") == 1)
        {
            CoinnyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 0)
        {
            CoinnyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

        ////////////////////////energyVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID87l1usBought") == 1)
        {
            EnergyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 0)
        {
            EnergyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

        ////////////////////////toyVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID68p3moBought") == 1)
        {
            ToyVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID68p3moBought") == 0)
        {
            ToyVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

        ////////////////////////sgVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID32b6twBought") == 1)
        {
            SGVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID32b6twBought") == 0)
        {
            SGVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

        ////////////////////////kingVinny/////////////////////////////////
        if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1)
        {
            KingVinny.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        else if (PlayerPrefs.GetInt("playerID99z9zzBought") == 0)
        {
            KingVinny.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        //////////////////////////////////////////////////////

    }

    public void EndlessMode()
    {
        SceneManager.LoadScene("Endless");
    }

    public void Settings()
    {
        StoreYes = false;
        LoadingScreen.SetActive(true);
        // StartCoroutine runs the coroutine up to its first yield at once, so the async load
        // begins inside this call using the StoreYes just set.
        StartCoroutine(LoadNewScene());
    }

    public void Store()
    {
        // Same flow as Settings, except the flag selects the Store scene.
        StoreYes = true;
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadNewScene());
    }

    public void Arcade()
    {
        SceneManager.LoadScene("ArcadeLevelSelection");
    }

    public void Mission()
    {
        SceneManager.LoadScene("Mission 1");
    }

    public void SpinnyBoi()
    {
        SceneManager.LoadScene("Spinning Wheel");
    }

    /// <summary>
    /// Loads the chosen scene asynchronously, updating the slider each frame until loading is done.
    /// The coroutine belongs to this object, which is destroyed when the new scene replaces the
    /// menu.
    /// </summary>
    private IEnumerator LoadNewScene()
    {
        AsyncOperation async;

        if (StoreYes == true)
        {
            async = SceneManager.LoadSceneAsync("Store");
        }

        else
        {
            async = SceneManager.LoadSceneAsync("Settings");
        }

        while (!async.isDone)
        {
            // Dividing by 0.9 maps the loading phase, which reports up to 0.9, onto 0–1, and
            // Clamp01 caps anything above. For example, progress 0.45 becomes 0.5, which sets the
            // slider to 50.
            float progress = Mathf.Clamp01(async.progress / 0.9f);
            // The slider value is scaled to 0–100, so the slider's range must cover 100 for the
            // bar to fill.
            loadingScreenSlider.value = progress * 100;
            yield return null;
        }
        
    }
}
