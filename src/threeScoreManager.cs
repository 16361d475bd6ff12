/*
 * Tracks the running score and the three-step mission progress for the scenes named "Level 3",
 * "Level 14" and "Level 19", and drives their objective UI. Start restores an earlier score from
 * PlayerPrefs when the scene's activation counter is already at least one. Each frame, Update adds
 * time-based points until a death flag on the level manager is set or the mission is finished. It
 * then maps an activation count read from PlayerPrefs onto a slider, picks the highest tier
 * reached, toggles the matching objective markers and writes orb, score and coin values back to
 * PlayerPrefs. The level manager's objOne, objTwo, objThree and sliderMax flags are set here for
 * other code to read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class threeScoreManager : MonoBehaviour
{
	public Text scoreText;

	public float scoreCount;
	public float pointsPerSecond;

	public int coinHolder;

	public Slider slider;

	public float objectiveScreenCountdown = 2f;
	public float objectiveScreenCountdown1 = 2f;

	public GameObject FirstObjNo;
	public GameObject FirstObjYes;

	public GameObject SecondObjNo;
	public GameObject SecondObjYes;

	public GameObject ThirdObjNo;
	public GameObject ThirdObjYes;

	public Level3LevelManager theLevel3LevelManager;
	public Level3PlayerController theLevel3Player;
	public Level3PowerUpManager theLevel3PowerUpManager;

	public GameObject objCompleted;
	public bool objFinished;

	public GameObject MissionImage1;
	public GameObject MissionImage2;

	public GameObject SecondObjScreen;
	public GameObject ThirdObjScreen;

	public Text objective2;
	public Text objective3;

	public float coinnyboi;

	public int objCoinValue;

	public int activateCoinSpinner;
	public int activateHeavensCoins;

	public int hatsudouCoinSpinnerBefore;
	public int hatsudouHeavensCoinBefore;

	public float additionalScore;

	public bool doneBefore;

	private bool coinsAdded;



	// Use this for initialization
	void Start ()
    {
		// The restore only runs for these three scene names; in any other scene the score starts
		// from its Inspector value.
		string thisSceneName = SceneManager.GetActiveScene().name;

		if (thisSceneName == "Level 3")
        {
			hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

			// A counter of one or more means an activation already happened, so the score saved
			// under "Level3TempoScoreCount" replaces the starting score and doneBefore is set.
			if (hatsudouCoinSpinnerBefore >= 1)
			{
				additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
				scoreCount = additionalScore;
				scoreText.text = " " + Mathf.Round(scoreCount);
				doneBefore = true;
			}

		}

		else if (thisSceneName == "Level 14")
		{
			hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");

			if (hatsudouHeavensCoinBefore >= 1)
			{
				// Levels 14 and 19 read the same "Level3TempoScoreCount" key as Level 3; only the
				// counter key differs.
				additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
				scoreCount = additionalScore;
				scoreText.text = " " + Mathf.Round(scoreCount);
				doneBefore = true;
			}
		}

		else if (thisSceneName == "Level 19")
		{
			hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");

			if (hatsudouHeavensCoinBefore >= 1)
			{
				additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
				scoreCount = additionalScore;
				scoreText.text = " " + Mathf.Round(scoreCount);
				doneBefore = true;
			}
		}
	}

    // Update is called once per frame
    void Update()
    {

		// coinnyboi is only a per-frame copy of the manager's coin count; nothing else in this
		// class reads it.
		coinnyboi = theLevel3LevelManager.coinCount;

		// The score stops growing once the level manager reports deathing or once objFinished is
		// set by reaching the top tier. For example, at 10 points per second, 0.5 seconds adds 5
		// points.
		if (!theLevel3LevelManager.deathing && !objFinished)
		{
			
				scoreCount += pointsPerSecond * Time.deltaTime;
				scoreText.text = " " + Mathf.Round(scoreCount);
		}

		// The scene name is read again every frame, so the tier logic below runs each frame for as
		// long as the scene is active.
		string thisSceneName = SceneManager.GetActiveScene().name;

		if (thisSceneName == "Level 3")
		{
			MissionImage1.SetActive(true);
			MissionImage2.SetActive(false);

			activateCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");

			slider.maxValue = 300;
			// Each activation counts as 100 on the slider. With ActivatedCoinSpinner at 2, the
			// value is 200, which selects the middle branch. Unity's Slider clamps the value to
			// maxValue, so a count of 4 still reads as 300.
			slider.value = activateCoinSpinner * 100;

			// Tiers are checked from the highest down, so exactly one branch runs per frame. A
			// count of 0 runs none, and the markers keep their scene state.
			if (slider.value >= 300f)
			{
				ThirdObjNo.SetActive(false);
				ThirdObjYes.SetActive(true);

				SecondObjYes.SetActive(true);
				FirstObjYes.SetActive(true);

				theLevel3LevelManager.objThree = true;
				// Setting objFinished freezes the score, so the saved "SEGOScoreCount" stays the
				// same on later frames.
				objFinished = true;

				objCompleted.SetActive(true);
				theLevel3Player.gameObject.SetActive(true);

				PlayerPrefs.SetInt("OrbNumber", 3);

				PlayerPrefs.SetInt("Level3OrbNumber", 3);
				PlayerPrefs.SetInt("CoinCount", theLevel3LevelManager.coinCount);

				PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
				PlayerPrefs.SetString("EndthLevel", thisSceneName);

				// The top branch runs again on every frame once it is reached. Without this flag,
				// the coin count would be added to "CoinHolder" each frame. Because the flag is a
				// private field, it resets when a new instance of this component starts.
				if (!coinsAdded)
				{
					coinHolder = PlayerPrefs.GetInt("CoinHolder");
					coinHolder += theLevel3LevelManager.coinCount;
					PlayerPrefs.SetInt("CoinHolder", coinHolder);
					coinsAdded = true;
				}

				theLevel3LevelManager.sliderMax = true;
			}

			else if (slider.value >= 200f)
			{
				theLevel3LevelManager.sliderMax = false;

				SecondObjNo.SetActive(false);
				SecondObjYes.SetActive(true);

				FirstObjYes.SetActive(true);

				// The countdown only decreases while this tier's branch runs, so the
				// next-objective screen shows for about 2 seconds of frames here. It is never
				// reset, so once it hits zero the screen stays hidden.
				objectiveScreenCountdown1 -= Time.deltaTime;

				if (objectiveScreenCountdown1 <= 0)
				{
					ThirdObjScreen.SetActive(false);
				}

				else
				{
					ThirdObjScreen.SetActive(true);
					objective3.text = "Use Coin Spinner Thrice";
				}

				PlayerPrefs.SetInt("OrbNumber", 2);

				// The per-level orb record only rises. If a stored 3 is already there, this tier
				// leaves it alone, while "OrbNumber" is overwritten every frame.
				if (PlayerPrefs.GetInt("Level3OrbNumber") < 3)
				{
					PlayerPrefs.SetInt("Level3OrbNumber", 2);
				}
				theLevel3LevelManager.objTwo = true;



			}

			else if (slider.value >= 100f)
			{

				theLevel3LevelManager.sliderMax = false;

				FirstObjNo.SetActive(false);
				FirstObjYes.SetActive(true);

				// The first tier uses its own countdown, separate from the one in the tier above,
				// so each prompt gets its own display time.
				objectiveScreenCountdown -= Time.deltaTime;

				if (objectiveScreenCountdown <= 0)
				{
					SecondObjScreen.SetActive(false);
				}

				else
				{
					SecondObjScreen.SetActive(true);
					objective2.text = "Use Coin Spinner Twice";
				}

				PlayerPrefs.SetInt("OrbNumber", 1);

				// The same only-raise rule as in the tier above: a stored 2 or 3 is kept.
				if (PlayerPrefs.GetInt("Level3OrbNumber") < 2)
				{
					PlayerPrefs.SetInt("Level3OrbNumber", 1);
				}

				theLevel3LevelManager.objOne = true;

				
			}
		}

		else if (thisSceneName == "Level 14")
		{
			MissionImage1.SetActive(false);
			MissionImage2.SetActive(true);

			// Level 14 repeats the Level 3 logic, but it reads "ActivatedHeavensCoin", shows the
			// second mission image and stores to "Level14OrbNumber".
			activateHeavensCoins = PlayerPrefs.GetInt("ActivatedHeavensCoin");

			slider.maxValue = 300;
			slider.value = activateHeavensCoins * 100;

			if (slider.value >= 300f)
			{
				ThirdObjNo.SetActive(false);
				ThirdObjYes.SetActive(true);

				SecondObjYes.SetActive(true);
				FirstObjYes.SetActive(true);

				theLevel3LevelManager.objThree = true;
				objFinished = true;

				objCompleted.SetActive(true);
				theLevel3Player.gameObject.SetActive(true);

				PlayerPrefs.SetInt("OrbNumber", 3);

				PlayerPrefs.SetInt("Level14OrbNumber", 3);
				PlayerPrefs.SetInt("CoinCount", theLevel3LevelManager.coinCount);

				PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
				PlayerPrefs.SetString("EndthLevel", thisSceneName);

				if (!coinsAdded)
				{
					coinHolder = PlayerPrefs.GetInt("CoinHolder");
					coinHolder += theLevel3LevelManager.coinCount;
					PlayerPrefs.SetInt("CoinHolder", coinHolder);
					coinsAdded = true;
				}

				theLevel3LevelManager.sliderMax = true;
			}

			else if (slider.value >= 200f)
			{
				theLevel3LevelManager.sliderMax = false;

				SecondObjNo.SetActive(false);
				SecondObjYes.SetActive(true);

				FirstObjYes.SetActive(true);

				objectiveScreenCountdown1 -= Time.deltaTime;

				if (objectiveScreenCountdown1 <= 0)
				{
					ThirdObjScreen.SetActive(false);
				}

				else
				{
					ThirdObjScreen.SetActive(true);
					objective3.text = "Use Heavens Coins Thrice";
				}

				PlayerPrefs.SetInt("OrbNumber", 2);

				if (PlayerPrefs.GetInt("Level14OrbNumber") < 3)
				{
					PlayerPrefs.SetInt("Level14OrbNumber", 2);
				}
				theLevel3LevelManager.objTwo = true;



			}

			else if (slider.value >= 100f)
			{

				theLevel3LevelManager.sliderMax = false;

				FirstObjNo.SetActive(false);
				FirstObjYes.SetActive(true);

				objectiveScreenCountdown -= Time.deltaTime;

				if (objectiveScreenCountdown <= 0)
				{
					SecondObjScreen.SetActive(false);
				}

				else
				{
					SecondObjScreen.SetActive(true);
					objective2.text = "Use Heavens Coins Twice";
				}

				PlayerPrefs.SetInt("OrbNumber", 1);

				if (PlayerPrefs.GetInt("Level14OrbNumber") < 2)
				{
					PlayerPrefs.SetInt("Level14OrbNumber", 1);
				}

				theLevel3LevelManager.objOne = true;


			}
		}

		else if (thisSceneName == "Level 19")
		{
			MissionImage1.SetActive(false);
			MissionImage2.SetActive(true);

			activateHeavensCoins = PlayerPrefs.GetInt("ActivatedHeavensCoin");

			// Level 19 uses the same 100 per activation but a maximum of 900, so its tiers need 3,
			// 6 and 9 activations. For example, a count of 7 gives 700, which selects the 600
			// branch.
			slider.maxValue = 900;
			slider.value = activateHeavensCoins * 100;

			if (slider.value >= 900f)
			{
				ThirdObjNo.SetActive(false);
				ThirdObjYes.SetActive(true);

				SecondObjYes.SetActive(true);
				FirstObjYes.SetActive(true);

				theLevel3LevelManager.objThree = true;
				objFinished = true;

				objCompleted.SetActive(true);
				theLevel3Player.gameObject.SetActive(true);

				PlayerPrefs.SetInt("OrbNumber", 3);

				PlayerPrefs.SetInt("Level19OrbNumber", 3);
				PlayerPrefs.SetInt("CoinCount", theLevel3LevelManager.coinCount);

				PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
				PlayerPrefs.SetString("EndthLevel", thisSceneName);

				if (!coinsAdded)
				{
					coinHolder = PlayerPrefs.GetInt("CoinHolder");
					coinHolder += theLevel3LevelManager.coinCount;
					PlayerPrefs.SetInt("CoinHolder", coinHolder);
					coinsAdded = true;
				}

				theLevel3LevelManager.sliderMax = true;
			}

			else if (slider.value >= 600f)
			{
				theLevel3LevelManager.sliderMax = false;

				SecondObjNo.SetActive(false);
				SecondObjYes.SetActive(true);

				FirstObjYes.SetActive(true);

				objectiveScreenCountdown1 -= Time.deltaTime;

				if (objectiveScreenCountdown1 <= 0)
				{
					ThirdObjScreen.SetActive(false);
				}

				else
				{
					ThirdObjScreen.SetActive(true);
					objective3.text = "Use Heavens Coins 9 Times";
				}

				PlayerPrefs.SetInt("OrbNumber", 2);

				if (PlayerPrefs.GetInt("Level19OrbNumber") < 3)
				{
					PlayerPrefs.SetInt("Level19OrbNumber", 2);
				}
				theLevel3LevelManager.objTwo = true;



			}

			else if (slider.value >= 300f)
			{

				theLevel3LevelManager.sliderMax = false;

				FirstObjNo.SetActive(false);
				FirstObjYes.SetActive(true);

				objectiveScreenCountdown -= Time.deltaTime;

				if (objectiveScreenCountdown <= 0)
				{
					SecondObjScreen.SetActive(false);
				}

				else
				{
					SecondObjScreen.SetActive(true);
					objective2.text = "Use Heavens Coins 6 Times";
				}

				PlayerPrefs.SetInt("OrbNumber", 1);

				// The same only-raise rule keeps a higher Level 19 orb record from being lowered.
				if (PlayerPrefs.GetInt("Level19OrbNumber") < 2)
				{
					PlayerPrefs.SetInt("Level19OrbNumber", 1);
				}

				theLevel3LevelManager.objOne = true;


			}
		}
    }
}
