/*
 * Runs an endless-mode level select screen. On start it reads saved values from PlayerPrefs,
 * decides whether three level entries show a cover or their playable base, folds each level's last
 * game-over score into its stored best, and displays those bests along with coin and token totals.
 * Level buttons write a level number and name to PlayerPrefs, show the loading screen and start
 * LoadNewScene, which loads character selection, or the store when Store has set StoreYes. While
 * the loading screen is active, Update swaps a random tip every second, and Escape or GoBack
 * returns to the main menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndlessManager : MonoBehaviour
{
    public int selectedLevel;

    public Text storeCoinText;
    public Text storeTokenText;

    public Text SEEndlessHighSCore;
    public Text VCEndlessHighScore;
    public Text TTEndlessHighScore;
    public Text SGEndlessHighScore;
    public float SEEndlessHighscore;
    public float VCEndlessHighscore;
    public float TTEndlessHighscore;
    public float SGEndlessHighscore;

    public bool StoreYes;

    public GameObject LoadingScreen;
    public Slider loadingScreenSlider;
    public Text loadingScreenTips;
    public float loadingTipTime;

    public float randomTipsYo;

    public GameObject VinnCityCover;
    public GameObject VinnCityBase;
    public GameObject ToyTowerCover;
    public GameObject ToyTowerBase;
    public GameObject SGCover;
    public GameObject SGBase;

    public int endlessTutDone;

    public AudioSource backSound;
    public bool playingSoundOnce;

    /// <summary>
    /// The flag is never reset in this class, so repeated Escape presses before the scene switch
    /// play backSound at most once.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so a first run counts as tutorial not done and gets
        // the covered layout.
        endlessTutDone = PlayerPrefs.GetInt("EndlessTutorialDone");

        // Sunlight Estate has no cover and base pair here, so only the other three levels are
        // gated by this value.
        if (endlessTutDone == 0)
        {
            VinnCityCover.SetActive(true);
            VinnCityBase.SetActive(false);

            ToyTowerCover.SetActive(true);
            ToyTowerBase.SetActive(false);

            SGCover.SetActive(true);
            SGBase.SetActive(false);
        }

        else
        {
            VinnCityCover.SetActive(false);
            VinnCityBase.SetActive(true);

            SGCover.SetActive(false);
            SGBase.SetActive(true);

            ToyTowerCover.SetActive(false);
            ToyTowerBase.SetActive(true);
        }

        // Each of the four levels repeats this step: if the last game-over score beats the stored
        // best, the best is overwritten, then the best is shown. Missing keys read as 0, so a new
        // player sees 0. For example, a best of 1200 and a last score of 1500 store 1500 and
        // display "1,500", since N0 uses group separators and no decimals.
        if (PlayerPrefs.GetFloat("SEEndlessHighestScoreCount") < PlayerPrefs.GetFloat("SEEndlessGOScoreCount"))
        {
            PlayerPrefs.SetFloat("SEEndlessHighestScoreCount", PlayerPrefs.GetFloat("SEEndlessGOScoreCount"));
        }

        SEEndlessHighscore = PlayerPrefs.GetFloat("SEEndlessHighestScoreCount");
        SEEndlessHighSCore.text = "" + SEEndlessHighscore.ToString("N0");

        if (PlayerPrefs.GetFloat("VCEndlessHighestScoreCount") < PlayerPrefs.GetFloat("VCEndlessGOScoreCount"))
        {
            PlayerPrefs.SetFloat("VCEndlessHighestScoreCount", PlayerPrefs.GetFloat("VCEndlessGOScoreCount"));
        }

        VCEndlessHighscore = PlayerPrefs.GetFloat("VCEndlessHighestScoreCount");
        VCEndlessHighScore.text = "" + VCEndlessHighscore.ToString("N0");

        if (PlayerPrefs.GetFloat("TTEndlessHighestScoreCount") < PlayerPrefs.GetFloat("TTEndlessGOScoreCount"))
        {
            PlayerPrefs.SetFloat("TTEndlessHighestScoreCount", PlayerPrefs.GetFloat("TTEndlessGOScoreCount"));
        }

        TTEndlessHighscore = PlayerPrefs.GetFloat("TTEndlessHighestScoreCount");
        TTEndlessHighScore.text = "" + TTEndlessHighscore.ToString("N0");


        if (PlayerPrefs.GetFloat("SGEndlessHighestScoreCount") < PlayerPrefs.GetFloat("SGEndlessGOScoreCount"))
        {
            PlayerPrefs.SetFloat("SGEndlessHighestScoreCount", PlayerPrefs.GetFloat("SGEndlessGOScoreCount"));
        }

        SGEndlessHighscore = PlayerPrefs.GetFloat("SGEndlessHighestScoreCount");
        SGEndlessHighScore.text = "" + SGEndlessHighscore.ToString("N0");

        // Coins and tokens are stored as ints but use the same N0 formatting as the scores.
        storeCoinText.text = (PlayerPrefs.GetInt("CoinHolder")).ToString("N0");
        storeTokenText.text = (PlayerPrefs.GetInt("TokenHolder")).ToString("N0");
    }

    // Update is called once per frame
    void Update()
    {
        if (LoadingScreen.activeInHierarchy == true)
        {
            // The countdown and tip only advance while the loading screen is visible, so the
            // starting loadingTipTime and randomTipsYo come from the inspector.
            loadingTipTime -= Time.deltaTime;

            // Once the countdown reaches zero, a new value in 0 to 1 is drawn and the timer is
            // reset to one second, so the tip changes about once a second.
            if(loadingTipTime <= 0)
            {
                randomTipsYo = Random.value;
                loadingTipTime = 1;
            }

            // Each band of 0.1 from 0.4 upward picks one of six tips. Anything below 0.4 falls
            // through to the last tip, so that tip shows about 40% of the time. For example, 0.85
            // selects the Golden Shield invincibility tip.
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

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            playSoundOnce();
            SceneManager.LoadScene("Main Menu 2");
        }
    }

    public void GoBack()
    {
        SceneManager.LoadScene("Main Menu 2");
    }

    public void SunLightEstate()
    {
        // The flag is cleared because LoadNewScene reads it, and an earlier Store call could have
        // left it true.
        StoreYes = false;

        // All four level buttons load the same scene, so these two keys are the only thing that
        // tells the levels apart.
        PlayerPrefs.SetInt("LevelSelector", 9999);
        PlayerPrefs.SetString("SelectedLevel", "Level 9999");
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadNewScene());

    }

    public void VinnCity()
    {
        StoreYes = false;

        PlayerPrefs.SetInt("LevelSelector", 9998);
        PlayerPrefs.SetString("SelectedLevel", "Level 9998");
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadNewScene());

    }

    public void ToyTower()
    {
        StoreYes = false;

        PlayerPrefs.SetInt("LevelSelector", 9997);
        PlayerPrefs.SetString("SelectedLevel", "Level 9997");
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadNewScene());

    }

    public void Singapore()
    {
        StoreYes = false;

        PlayerPrefs.SetInt("LevelSelector", 9996);
        PlayerPrefs.SetString("SelectedLevel", "Level 9996");
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadNewScene());

    }

    public void Store()
    {
        // Store writes no level keys. It only switches which scene LoadNewScene loads.
        StoreYes = true;
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadNewScene());
    }



    IEnumerator LoadNewScene()
    {
        AsyncOperation async;

        if (StoreYes == true)
        {
            async = SceneManager.LoadSceneAsync("Store");
        }
        else
        {
            async = SceneManager.LoadSceneAsync("Character Selection 1");
        }

        while (!async.isDone)
        {
            // Async progress stops at 0.9 until the new scene activates, so dividing by 0.9
            // stretches it to a 0 to 1 range. For example, 0.45 becomes 0.5, which is 50 on the
            // slider after scaling to 0 to 100.
            float progress = Mathf.Clamp01(async.progress / 0.9f);

            loadingScreenSlider.value = progress * 100f;

            // The loop waits one frame per pass, which updates the slider until the load reports
            // done.
            yield return null;
        }
    }
}
