/*
 * Accumulates the run score and turns the saved coin spinner use count into objective progress for
 * "Level 28" or "Level 29". Start restores a score saved before a coin spinner or heavens coin
 * scene change. Each frame, Update maps the count to a slider, shows the tier's objective ticks
 * and notice, and records orb numbers. On full completion it stops scoring and adds the run's
 * coins to the saved total once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class two28ScoreManager : MonoBehaviour {

	public Text scoreText;

	public float scoreCount;
	public float pointsPerSecond;

	public int coinHolder;

	public Slider slider;

	public GameObject FirstObjNo;
	public GameObject FirstObjYes;

	public GameObject SecondObjNo;
	public GameObject SecondObjYes;

	public GameObject ThirdObjNo;
	public GameObject ThirdObjYes;

	public Level28LevelManager theLevel28LevelManager;
	public Level28PlayerController theLevel28Player;
	public Level28PowerUpManager theLevel28PowerUpManager;

	public GameObject objCompleted;
	public bool objFinished;

	public GameObject MissionImage1;

	public GameObject MissionImage2;

	public GameObject SecondObjScreen;

	public GameObject ThirdObjScreen;

	/// <summary>
	/// Seconds that the second and third objective notices stay visible once their tier is reached.
	/// These values are never reset within this instance.
	/// </summary>
	public float objectiveScreenCountdown = 2;
	public float objectiveScreenCountdown1 = 2;

	public float BeforeTimeBegan = 1;

	public Text objective2;
	public Text objective3;

	public float coinnyboi;

	public int objCoinValue;

	public int activateCoinSpinner;

	public bool nidaimeh;

	public int activateHeavensCoins;

	public bool sliderTrigger;

	public bool firstSliderTrigger;
	public bool secondSliderTrigger;
	public bool thirdSliderTrigger;

	public int hatsudouCoinSpinnerBefore;
	public int hatsudouHeavensCoinBefore;

	public float additionalScore;

	public bool doneBefore;

	/// <summary>
	/// Guards the CoinHolder addition so that the completion branch, which runs every frame, adds
	/// the coins only once per scene instance.
	/// </summary>
	private bool coinsAdded;

	// Use this for initialization
	void Start () {

		// A count of 1 or more means a spinner scene has been visited. The score saved by the
		// power-up manager is then restored instead of starting from the inspector value. The
		// heavens coin check below does the same, so either one is enough.
		hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt ("ActivatedCoinSpinner");

		if (hatsudouCoinSpinnerBefore >= 1) {
			additionalScore = PlayerPrefs.GetFloat ("Level3TempoScoreCount");

		scoreCount = additionalScore + 0;
		scoreText.text = " " + Mathf.Round (scoreCount);

			doneBefore = true;

		}

		hatsudouHeavensCoinBefore = PlayerPrefs.GetInt ("ActivatedHeavensCoin");

		if (hatsudouHeavensCoinBefore >= 1) {
			additionalScore = PlayerPrefs.GetFloat ("Level3TempoScoreCount");

			scoreCount = additionalScore + 0;
			scoreText.text = " " + Mathf.Round (scoreCount);

			doneBefore = true;

		}

	}
	
	// Update is called once per frame
	void Update () {

		coinnyboi = theLevel28LevelManager.coinCount;

		// Scoring stops while the level manager is in its death state and for good once all
		// objectives are done.
		if (!theLevel28LevelManager.deathing && !objFinished) {
			scoreCount += pointsPerSecond * Time.deltaTime;
			scoreText.text = " " + Mathf.Round (scoreCount);
		}

			string sceneName = SceneManager.GetActiveScene ().name;

		if (sceneName == "Level 28") {
			MissionImage2.SetActive (false);
			MissionImage1.SetActive (true);

			// Progress is read from saved prefs rather than from a live counter. A spinner use
			// therefore only shows up after it has been saved, for example after returning from
			// the spinner scene.
			activateCoinSpinner = PlayerPrefs.GetInt ("ActivatedCoinSpinner");

			// In Level 28 the score is saved every frame. In Level 29 it is saved only on
			// completion.
			PlayerPrefs.SetFloat ("VCGOScoreCount", scoreCount);

			slider.maxValue = 900f;

			// Each spinner use counts as 100. The tiers at 300, 600 and 900 match 3, 6 and 9 uses,
			// so a count of 7 gives 700, which is the second tier.
			slider.value = activateCoinSpinner * 100;

			if (slider.value >= 900f) {

				ThirdObjNo.SetActive (false);
				ThirdObjYes.SetActive (true);

				SecondObjYes.SetActive (true);
				FirstObjYes.SetActive (true);

				theLevel28LevelManager.objThree = true;

				objFinished = true;

           
				objCompleted.SetActive (true);

				theLevel28Player.gameObject.SetActive (true);

				PlayerPrefs.SetInt ("OrbNumber", 3);
				PlayerPrefs.SetInt ("Level28OrbNumber", 3);

				PlayerPrefs.SetInt ("CoinCount", theLevel28LevelManager.coinCount);

				PlayerPrefs.SetString ("EndthLevel", sceneName);

				// CoinHolder is the saved running total across runs. The current run's coinCount
				// is added to it only once.
				if (!coinsAdded) {
					coinHolder = PlayerPrefs.GetInt ("CoinHolder");
					coinHolder += theLevel28LevelManager.coinCount;
					PlayerPrefs.SetInt ("CoinHolder", coinHolder);
					coinsAdded = true;
				}

				theLevel28LevelManager.sliderMax = true;

			} else if (slider.value >= 600f) {

				theLevel28LevelManager.sliderMax = false;

				SecondObjNo.SetActive (false);
				SecondObjYes.SetActive (true);

				FirstObjYes.SetActive (true);

				objectiveScreenCountdown1 -= Time.deltaTime;

				if (objectiveScreenCountdown1 <= 0) {

					ThirdObjScreen.SetActive (false);

				} else {

					ThirdObjScreen.SetActive (true);
					objective3.text = "Use Coin Spinner 9 Times";

				}

				// OrbNumber is set every frame to this tier. The level's own orb key is only
				// raised, never lowered: a stored 3 is kept at this tier.
				PlayerPrefs.SetInt ("OrbNumber", 2);

				if (PlayerPrefs.GetInt ("Level28OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level28OrbNumber", 2);
				}

				theLevel28LevelManager.objTwo = true;

			} else if (slider.value >= 300f) {

				theLevel28LevelManager.sliderMax = false;

				FirstObjNo.SetActive (false);
				FirstObjYes.SetActive (true);

				objectiveScreenCountdown -= Time.deltaTime;

				if (objectiveScreenCountdown <= 0) {

					SecondObjScreen.SetActive (false);

				} else {

					SecondObjScreen.SetActive (true);
					objective2.text = "Use Coin Spinner 6 Times";

				}

				PlayerPrefs.SetInt ("OrbNumber", 1);

				// A stored 2 or 3 is kept, so an earlier better result is not overwritten.
				if (PlayerPrefs.GetInt ("Level28OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level28OrbNumber", 1);
				}


				theLevel28LevelManager.objOne = true;

			} 
				

		} else if (sceneName == "Level 29") {
			MissionImage2.SetActive (false);
			MissionImage1.SetActive (true);

			activateCoinSpinner = PlayerPrefs.GetInt ("ActivatedCoinSpinner");

			// Level 29 uses the same per-use scale, but with tiers at 400, 800 and 1200, which
			// match 4, 8 and 12 uses.
			slider.maxValue = 1200f;

			slider.value = activateCoinSpinner * 100;

			if (slider.value >= 1200f) {

				ThirdObjNo.SetActive (false);
				ThirdObjYes.SetActive (true);

				SecondObjYes.SetActive (true);
				FirstObjYes.SetActive (true);

				theLevel28LevelManager.objThree = true;

				objFinished = true;

				objCompleted.SetActive (true);

				theLevel28Player.gameObject.SetActive (true);

				PlayerPrefs.SetInt ("OrbNumber", 3);
				PlayerPrefs.SetInt ("Level29OrbNumber", 3);

				PlayerPrefs.SetInt("CoinCount", theLevel28LevelManager.coinCount);
				PlayerPrefs.SetFloat ("VCGOScoreCount", scoreCount);

				PlayerPrefs.SetString ("EndthLevel", sceneName);

				if (!coinsAdded) {
					coinHolder = PlayerPrefs.GetInt ("CoinHolder");
					coinHolder += theLevel28LevelManager.coinCount;
					PlayerPrefs.SetInt ("CoinHolder", coinHolder);
					coinsAdded = true;
				}

				theLevel28LevelManager.sliderMax = true;

			} else if (slider.value >= 800f) {

				theLevel28LevelManager.sliderMax = false;

				SecondObjNo.SetActive (false);
				SecondObjYes.SetActive (true);

				FirstObjYes.SetActive (true);

				objectiveScreenCountdown1 -= Time.deltaTime;

				if (objectiveScreenCountdown1 <= 0) {

					ThirdObjScreen.SetActive (false);

				} else {

					ThirdObjScreen.SetActive (true);
					objective3.text = "Use Coin Spinner 12 Times";

				}

				PlayerPrefs.SetInt ("OrbNumber", 2);

				// This check only lowers nothing from 3. A stored 2 is rewritten as 2.
				if (PlayerPrefs.GetInt ("Level29OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level29OrbNumber", 2);
				}


				theLevel28LevelManager.objTwo = true;

			} else if (slider.value >= 400f) {

				theLevel28LevelManager.sliderMax = false;
				
				FirstObjNo.SetActive (false);
				FirstObjYes.SetActive (true);

				// This notice shares the countdown used by the Level 28 branch, which is harmless
				// because only one scene name can match.
				objectiveScreenCountdown -= Time.deltaTime;

				if (objectiveScreenCountdown <= 0) {

					SecondObjScreen.SetActive (false);

				} else {

					SecondObjScreen.SetActive (true);
					objective2.text = "Use Coin Spinner 8 Times";

				}

				PlayerPrefs.SetInt ("OrbNumber", 1);

				if (PlayerPrefs.GetInt ("Level29OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level29OrbNumber", 1);
				}

				theLevel28LevelManager.objOne = true;

			}

		}

	}
}
