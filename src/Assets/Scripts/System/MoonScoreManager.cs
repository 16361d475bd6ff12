/*
 * Times a bonus-world round and its pause. Start takes the round's length from the saved
 * CoinSpinnerLength, else 10 seconds. Update counts that down and, at zero, saves the gathered
 * coins as MoonCoinCount and loads the scene named by the saved SentFromScene. The back key pauses
 * through pauseWithBack, and ResumeGame runs Countdown, which alone sets time back to normal and
 * lets the player move again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MoonScoreManager : MonoBehaviour
{
    public int moonCoinCount;
    public float moonTimerCountdown;
    public string whichSceneShallItBe;
    public GameObject thePauseScreen;
    public float count;
    public Text Resumptiontext;
    public MoonPlayerController theMoonPlayer;

    public AudioSource countodowno;
    public AudioSource backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;
    public AudioSource coinSound;

    public bool backOnce;

    public void pauseWithBack()
    {
        // backOnce keeps a second back press from halving the music again; ResumeGame doubles it
        // and clears the flag, so a volume of 1 goes to 0.5 and back to 1.
        if (!backOnce)
        {
            theMoonPlayer.canMove = false;
            Time.timeScale = 0;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
        }
        backOnce = true;
    }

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
        if (PlayerPrefs.HasKey("CoinSpinnerLength"))
        {
            moonTimerCountdown = PlayerPrefs.GetInt("CoinSpinnerLength");
        }
        else
        {
            moonTimerCountdown = 10;
        }
        moonCoinCount = 0;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        // MoonCoinCount reads 0 on every frame of the round and holds the gathered coins only from
        // the frame the timer ends.
        PlayerPrefs.SetInt("MoonCoinCount", 0);
        moonTimerCountdown -= 1 * Time.deltaTime;

        whichSceneShallItBe = PlayerPrefs.GetString("SentFromScene");

        if (moonTimerCountdown <= 0)
        {
            PlayerPrefs.SetInt("MoonCoinCount", moonCoinCount);
            PlayerPrefs.SetInt("UnicornCoinCount", 0);
            SceneManager.LoadScene(whichSceneShallItBe);
        }
    }

    public void AddedCoins(int valueOfCoins)
    {
        coinSound.Play();
        moonCoinCount += valueOfCoins;
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Time is kept barely running rather than stopped, because Countdown's scaled
        // WaitForSeconds would never finish at a time scale of 0.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        Muzik.Play();
        countodowno.Play();
        StartCoroutine(Countdown(4));
    }

    IEnumerator Countdown(int seconds)
    {
        count = seconds;

        while (count > 0)
        {
            Resumptiontext.gameObject.SetActive(true);
            if (count == 4)
            {
                Resumptiontext.text = "3";
            }
            else if (count == 3)
            {
                Resumptiontext.text = "2";
            }
            else if (count == 2)
            {
                Resumptiontext.text = "1";
            }
            else if (count == 1)
            {
                Resumptiontext.text = "FLY";
                countodowno.Stop();
            }
            // At a time scale of 0.000001, a wait of 0.000001 game seconds lasts about one real
            // second, so each of 3, 2, 1 and FLY shows for about a second.
            yield return new WaitForSeconds(0.000001f);
            count--;
        }
        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theMoonPlayer.canMove = true;
    }
}
