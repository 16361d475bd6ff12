/*
 * Runs a level's death, revive, coins and pause. onDeath hides the player, plays the explosion for
 * 0.8 seconds and starts a 10-second countdown shown on sliderCountdown. Update ticks both and,
 * when the countdown ends, saves coins, score and the level's name and loads the success or
 * game-over scene. A revive comes either on its own, where the player has EnergyVinny and the
 * saved NoOfRevive is below 1, or from a finished rewarded ad. Both go through Respawn to
 * RespawnCo, which counts the revive in NoOfRevive and gives three seconds under the GodMood tag.
 * Pausing works through the back key, the pause screen and a countdown to resume.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Level4LevelManager : MonoBehaviour
{
    public float waitToRespawn;

    public Level4PlayerController theLevel4Player;
    public Level4PowerUpManager theLevel4PowerUpManager;
    public fourScoreManager thefourScoreManager;

    public int coinCount;

    public bool adRevive;
    public bool Reviving;
    public Vector3 respawnPosition;

    public GameObject onDeathScreen;
    public float onDeathCountDown = 3f;
    public bool onDeathActive;

    public Text coinText;

    public bool deathing;

    public bool objOne;
    public bool objTwo;
    public bool objThree;

    //pause
    public GameObject thePauseScreen;
    public float count;
    public Text Resumptiontext;

    public GameObject deathSplosion;
    public float deathTimer;
    public bool cameFromReviving;
    public float cameFromRevivingTimer;
    public Slider sliderCountdown;
    public float respawnTiming;
    public Animator animShieldOfDeath;
    public int noOfRevive;
    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;
    public bool sliderMax;
    public bool coIsRunning;

    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;
    public AudioSource backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;

    public bool backOnce;

    public void pauseWithBack()
    {
        if (!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2f;
            thePauseScreen.SetActive(true);
            theLevel4Player.canMove = false;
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
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        string fromWhichLevel = SceneManager.GetActiveScene().name;

        //on Death
        deathSplosion.transform.position = theLevel4Player.transform.position;
        deathSplosion.transform.rotation = theLevel4Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }

        //all the objectives met finish the game
        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }

        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;

            deathing = true;
            if (deathTimer >= 0f)
                deathTimer -= Time.deltaTime;

            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);

                // This is the same test that hid the death screen in onDeath. Clearing
                // onDeathActive first stops the countdown, so the level doesn't end while the
                // revive runs.
                if (theLevel4Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            //the orbs are saved by fourScoreManager as each objective is met
            if (onDeathCountDown <= 0f)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", thefourScoreManager.scoreCount);
                PlayerPrefs.SetString("EndthLevel", fromWhichLevel);

                // Any one objective met is enough for the success scene, which gets the slider's
                // value; with none met, OrbNumber is saved as 0.
                if (objOne || objTwo || objThree)
                {
                    PlayerPrefs.SetFloat("EndthLevelSlider", thefourScoreManager.slider.value);
                    SceneManager.LoadScene("Success Game Over");
                }
                else
                {
                    PlayerPrefs.SetInt("OrbNumber", 0);
                    SceneManager.LoadScene("Game Over");
                }
            }
        }

        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            // The shield animation slows as respawnTiming falls from 2: after one second it runs
            // at speed 1.
            animShieldOfDeath.speed = respawnTiming;
        }

        if (cameFromReviving)
        {
            // GodMood still counts as the player for the pickups. The player keeps it for
            // cameFromRevivingTimer's three seconds, and after that only an active golden shield
            // keeps it.
            theLevel4Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0f)
                cameFromRevivingTimer -= Time.deltaTime;
            if (cameFromRevivingTimer <= 0f)
            {
                if (!theLevel4PowerUpManager.goldenShieldPowerActive)
                {
                    theLevel4Player.tag = "Player";
                }
            }
        }
    }

    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        // A revive already used, as saved in NoOfRevive, turns off both the automatic revive and
        // the ad button.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        if (theLevel4Player.EnergyVinny && noOfRevive < 1)
        {
            onDeathScreen.SetActive(false);
        }
        else
        {
            onDeathScreen.SetActive(true);
        }

        if (noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }

        deathTimer = .8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel4Player.gameObject.SetActive(false);
        onDeathCountDown = 10f;
        onDeathActive = true;
    }

    public void Respawn()
    {
        onDeathScreen.SetActive(false);
        // coIsRunning lets only one respawn start until RespawnCo clears it at its end. Where
        // neither adRevive nor the player's shieldMode is set, no coroutine starts, the player
        // stays hidden and the flag stays set.
        if (!coIsRunning)
        {
            coIsRunning = true;
            if (adRevive || theLevel4Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel4Player.gameObject.SetActive(false);
            }
        }
    }

    public void reviveWithAds()
    {
        // The music stops for the ad and starts again in HandleShowResult, whatever the result.
        Muzik.Stop();
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult saigo)
    {
        Muzik.Play();
        // Only a finished ad revives. The death state is cleared before Respawn so that Update
        // neither counts down nor ends the level. A skipped or failed ad removes the button.
        if (saigo == ShowResult.Finished)
        {
            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0f;
            Respawn();
        }
        else
        {
            ReviveWithAds.SetActive(false);
        }
    }

    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;

        // The revive is counted in the saved value, which onDeath reads to allow no second one.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive += 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;

        theLevel4Player.shieldMode = false;

        // The player comes back at x 0, three units above where it died: from y 12 it reappears at
        // y 15, held there with gravity off until waitToRespawn has passed.
        respawnPosition = new Vector3(0, theLevel4Player.transform.position.y + 3f, 0);
        theLevel4Player.canMove = false;
        theLevel4Player.GetComponent<Rigidbody2D>().gravityScale = 0f;

        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel4Player.transform.position = respawnPosition;

        theLevel4Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel4Player.canMove = true;

        theLevel4Player.GetComponent<Rigidbody2D>().gravityScale = .3f;

        ShieldOfDeath.SetActive(false);
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    public void AddCoins(int coinsToAdd)
    {
        // A coin worth 1 plays the plain sound; any other value plays the double sound.
        if (coinsToAdd == 1)
        {
            coinSound.Play();
        }
        else
        {
            doubleCoinSound.Play();
        }

        coinCount += coinsToAdd;
        coinText.text = " " + coinCount;
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Time barely runs here, so each of Countdown's scaled waits of 0.000001 seconds lasts
        // about a real second before it sets time back to 1.
        Time.timeScale = .000001f;
        Muzik.volume = Muzik.volume * 2f;
        backOnce = false;
        StartCoroutine(Countdown(4));
        // Cleared here so the next pause plays the back sound again.
        playingSoundOnce = false;
        countodowno.Play();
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

            yield return new WaitForSeconds(0.000001f);
            count--;
        }
        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theLevel4Player.canMove = true;
    }
}
