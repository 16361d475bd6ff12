/*
 * Runs one level's life cycle: the coin count and HUD, Escape-key pausing and a timed resume, and
 * the death sequence. onDeath starts a ten-second countdown that Update ticks down. During it the
 * player may be revived through Respawn and RespawnCo, either automatically on the first death
 * when EnergyVinny is set, or by Level1PauseMenu.TokenRevive. When the countdown ends, the coins,
 * score and orb tier go to PlayerPrefs and an end scene loads. Level1PauseMenu reads and writes
 * onDeathActive and noOfRevive directly.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level1LevelManager : MonoBehaviour
{
	public float waitToRespawn;
	public float onDeathCountDown = 3f;
	public Level1PlayerController theLevel1Player;
	public oneScoreManager theoneScoreManager;
	public GameObject ShieldOfDeath;

	public int coinCount;
	public int coinHolder;

	public bool respawnCoActive;
	public bool adRevive;
	public bool Reviving;
	public Vector3 respawnPosition;

	public bool activateUnicorn;
	public bool activateMoon;

	public float UnicornCountDown;
	public float MoonCountDown;

	public GameObject onDeathScreen;
	public bool onDeathActive;

	public Text coinText;

	public AudioSource coinSound;
	public AudioSource doubleCoinSound;
	public AudioSource deathSplosionSound;
	public AudioSource shieldOfDeathSound;
	public AudioSource countodowno;
	public AudioSource backSound;
	public bool playingSoundOnce;

	public AudioSource Muzik;

	public bool backOnce;

	public bool deathing;
	public int coinsForObj;
	public bool objOne;
	public bool objTwo;
	public bool objThree;
	public int firstOrb;
	public int secondOrb;
	public int thirdOrb;
	public Slider slider;
	public int fromTheMooncoinCount;
	public int previousTempoCoinCount;
	public int activateCoinSpinnerBefore;

	public GameObject thePauseScreen;
	public float count;
	public Text Resumptiontext;

	public GameObject deathSplosion;
	public Animator deathAnim;
	public float deathTimer;

	public bool cameFromReviving;
	public float cameFromRevivingTimer;
	public Slider sliderCountdown;
	public float respawnTiming;
	public Animator animShieldOfDeath;
	public float shieldOfDeathTiming;

	public Text TokenCounterText;

	public int noOfRevive;

	/// <summary>
	/// The backOnce guard stops repeated Escape presses from halving the music volume again;
	/// ResumeGame doubles the volume back and clears the flag.
	/// </summary>
	public void pauseWithBack()
	{
		if(backOnce == false)
		{
		Time.timeScale = 0;
		countodowno.Stop();
		playSoundOnce();
		Muzik.volume = Muzik.volume / 2;
		thePauseScreen.SetActive(true);
		theLevel1Player.canMove = false;
		}
		backOnce = true;
	}

	/// <summary>
	/// The backSound plays at most once until ResumeGame resets playingSoundOnce.
	/// </summary>
	public void playSoundOnce()
	{
		if (playingSoundOnce == false)
		{
		backSound.Play();
		}

		playingSoundOnce = true;
	}

	void Start()
	{
		Time.timeScale = 1;
		coinText.text = " " + coinCount;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			pauseWithBack();
		}

		string sceneName = SceneManager.GetActiveScene().name;

		//DeathSplosion Animation
		deathSplosion.transform.position = theLevel1Player.transform.position;
		deathSplosion.transform.rotation = theLevel1Player.transform.rotation;
		deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

		if (onDeathActive == false)
		{
			deathSplosion.SetActive(false);
		}

		//ontimer For Rest of the Level
		if (onDeathActive)
		{
			onDeathCountDown -= Time.deltaTime;
			sliderCountdown.value = onDeathCountDown;

			deathing = true;

			// deathTimer starts at 0.8 in onDeath, so the explosion is hidden about 0.8 seconds
			// into the death countdown.
			if (deathTimer >= 0)
			{
				deathTimer = deathTimer - Time.deltaTime;
			}

			if (deathTimer <= 0)
			{
				deathSplosion.SetActive(false);

				// This is an automatic free revive, only while no revive has been used yet.
				// Clearing onDeathActive stops this countdown before it can reach the end-of-level
				// branch.
				if (theLevel1Player.EnergyVinny == true && noOfRevive < 1)
				{
					onDeathActive = false;
					Respawn();
				}
			}

			// The countdown starts at 10 in onDeath, and SkipButton takes 2 off it per press.
			if (onDeathCountDown <= 0)
			{
				PlayerPrefs.SetInt("CoinCount", coinCount);
				PlayerPrefs.SetFloat("SEGOScoreCount", theoneScoreManager.scoreCount);

				PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
				PlayerPrefs.SetInt("MoonCoinCount", 0);

				PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

				//ORB Code
				if (objThree == true)
				{
					thirdOrb = 3;
					PlayerPrefs.SetInt("OrbNumber", thirdOrb);
					
					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", sceneName);

					PlayerPrefs.SetInt("Level1OrbNumber", 3);
					SceneManager.LoadScene("Success Game Over");


				}
				else if (objTwo == true)
				{
					secondOrb = 2;
					PlayerPrefs.SetInt("OrbNumber", secondOrb);

					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", sceneName);
					if (PlayerPrefs.GetInt("Level1OrbNumber") < 3)
					{
						PlayerPrefs.SetInt("Level1OrbNumber", 2);
					}
					SceneManager.LoadScene("Success Game Over");

				}
				else if (objOne == true)
				{
					firstOrb = 1;
					PlayerPrefs.SetInt("OrbNumber", firstOrb);

					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", sceneName);

					if (PlayerPrefs.GetInt("Level1OrbNumber") < 2)
					{
						PlayerPrefs.SetInt("Level1OrbNumber", 1);
					}
					SceneManager.LoadScene("Success Game Over");

				}
				else
				{
			PlayerPrefs.SetString("EndthLevel", sceneName);

					if (PlayerPrefs.GetInt("Level1OrbNumber") < 1)
					{
					PlayerPrefs.SetInt("Level1OrbNumber", 0);
					}

					PlayerPrefs.SetInt("OrbNumber", 0);
					SceneManager.LoadScene("Game Over");
				}
			}
		}

		//For Reviving only
		if (Reviving)
		{
			// respawnTiming falls from 2 during RespawnCo, so the shield animation slows as the
			// revive goes on.
			respawnTiming -= Time.deltaTime;
			animShieldOfDeath.speed = respawnTiming;
		}

		//For Reviving Immunity only
		if (cameFromReviving)
		{
			theLevel1Player.tag = "GodMood";

			if (cameFromRevivingTimer >= 0)
			{
				cameFromRevivingTimer = cameFromRevivingTimer - Time.deltaTime;
			}

			if (cameFromRevivingTimer <= 0)
			{
				theLevel1Player.tag = "Player";
			}
		}
	}

	public void onDeath()
	{
		// The revive count is read from PlayerPrefs, so it carries over between scenes.
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

		if (theLevel1Player.EnergyVinny)
		{
			if (noOfRevive < 1)
			{
				onDeathScreen.SetActive(false);
			}
			else
			{
				onDeathScreen.SetActive(true);
			}
		}
		else
		{
			onDeathScreen.SetActive(true);
		}

		// The cost grows by 20 per revive used: 0 gives 20, 1 gives 40. TokenRevive charges the
		// same amount.
		TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);
		deathTimer = 0.8f;
		deathSplosion.SetActive(true);
		deathSplosionSound.Play();
		theLevel1Player.gameObject.SetActive(false);
		onDeathCountDown = 10f;
		onDeathActive = true;

	}

	public void Respawn()
	{
		onDeathScreen.SetActive(false);

		// A revive needs adRevive or an active shield. Otherwise the player stays hidden and the
		// death countdown is left to finish.
		if (adRevive || theLevel1Player.shieldMode)
		{
			StartCoroutine("RespawnCo");
		}
		else
		{
			theLevel1Player.gameObject.SetActive(false);
		}
	}

	public void SkipButton()
	{
		onDeathCountDown -= 2;
	}

	/// <summary>
	/// Order matters: the player is hidden, moved and re-enabled with gravity 0 and no control, so
	/// the revive shows in place. Control and gravity of 0.3 come back only after the second wait.
	/// </summary>
	public IEnumerator RespawnCo()
	{
		yield return new WaitForSeconds(waitToRespawn);

		respawnTiming = 2f;
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
		noOfRevive++;
		PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
		Reviving = true;
		deathing = true;
		theLevel1Player.shieldMode = false;

		// The player comes back at x 0, 3 units above where it died.
		respawnPosition = new Vector3(0, theLevel1Player.transform.position.y + 3f, 0f);

		theLevel1Player.gameObject.SetActive(false);

		theLevel1Player.canMove = false;
		theLevel1Player.GetComponent<Rigidbody2D>().gravityScale = 0;
		onDeathScreen.SetActive(false);
		ShieldOfDeath.SetActive(true);
		shieldOfDeathSound.Play();
		theLevel1Player.transform.position = respawnPosition;
		theLevel1Player.gameObject.SetActive(true);

		yield return new WaitForSeconds(waitToRespawn);

		theLevel1Player.canMove = true;
		theLevel1Player.GetComponent<Rigidbody2D>().gravityScale = .3f;
		ShieldOfDeath.SetActive(false);
		cameFromReviving = true;
		cameFromRevivingTimer = 3f;
		Reviving = false;
		deathing = false;
	}

	/// <summary>
	/// Any value other than 1 plays the double-coin sound.
	/// </summary>
	public void AddCoins(int coinsToAdd)
	{
		if (coinsToAdd == 1)
		{
			coinSound.Play();
		}
		else
		{
			doubleCoinSound.Play();
		}

		coinsForObj = coinsToAdd;
		coinCount += coinsToAdd;
		coinText.text = " " + coinCount;
	}

	public void ResumeGame()
	{
		thePauseScreen.SetActive(false);
		// A time scale of 0 would stall the scaled WaitForSeconds in Countdown. At 0.000001, each
		// 0.000001-second wait takes about one real second.
		Time.timeScale = .000001f;
		Muzik.volume = Muzik.volume * 2;
		backOnce = false;


		StartCoroutine(Countdown(4));
		playingSoundOnce = false;
		countodowno.Play();
	}

	/// <summary>
	/// Starting at 4, the text shows "3", "2", "1", then "GLIDE", about one second each. Normal
	/// time and control return after that.
	/// </summary>
	private IEnumerator Countdown(int seconds)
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
				Resumptiontext.text = "GLIDE";
				countodowno.Stop();
			}

			yield return new WaitForSeconds(.000001f);
			count--;
		}

		Time.timeScale = 1;
		Resumptiontext.gameObject.SetActive(false);
		theLevel1Player.canMove = true;
	}
}
