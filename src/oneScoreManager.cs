/*
 * Tracks score and three progress objectives. Score grows by pointsPerSecond while the player is
 * not dying and before the last objective is done. The slider turns the player's downward y into
 * progress, and crossing 100, 200 and 300 completes the first, second and third objectives. Each
 * stage writes PlayerPrefs, and reaching 300 banks the run's coins and loads Success Game Over.
 * Before the tutorial is done, progress starts only once the player has tapped both sides and is
 * measured from the position RunOnce captures then.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class oneScoreManager : MonoBehaviour {
	public Text scoreText;
	public  float scoreCount; 
	public float pointsPerSecond;
	public int coinHolder;

	/// <summary>
	/// Seconds SecondObjScreen stays visible once the slider passes 100; objectiveScreenCountdown1
	/// does the same for ThirdObjScreen past 200.
	/// </summary>
	public float objectiveScreenCountdown = 2;
	public float objectiveScreenCountdown1 = 2;
	public Slider slider;
	public GameObject FirstObjNo;
	public GameObject FirstObjYes;
	public GameObject SecondObjNo;
	public GameObject SecondObjYes;
	public GameObject ThirdObjNo;
	public GameObject ThirdObjYes;
	public Level1LevelManager theLevel1LevelManager;
	public Level1PlayerController theLevel1Player;
	public GameObject objCompleted;
	public bool objFinished;
	public GameObject SecondObjScreen;
	public GameObject ThirdObjScreen;
	public float coinnyboi;
	public int objCoinValue;
	public bool nidaimeh;
	public bool sliderTrigger;
	public bool firstSliderTrigger;
	public bool secondSliderTrigger;
	public bool thirdSliderTrigger;
	public int tutorialDoneScoreManager;
	public float tutorialPosition;
	public bool runOnceErYi;

	// Use this for initialization
	void Start () {
		
		// Read once, so a TutorialDone written later in this run takes effect only the next time
		// the scene starts.
		tutorialDoneScoreManager = PlayerPrefs.GetInt ("TutorialDone");

	}
	
	// Update is called once per frame
	void Update () {
		if (tutorialDoneScoreManager == 1) {
			string CurrentScene = SceneManager.GetActiveScene ().name;
			if ((theLevel1LevelManager.deathing == false) && (objFinished == false)) {
				scoreCount += pointsPerSecond * Time.deltaTime;
				// Rounded for display with a leading space, so 12.6 shows as " 13".
				scoreText.text = " " + Mathf.Round(scoreCount);
			}
			// progressSlider scales the distance moved down: with 10, y = -20.425 gives -4.25 +
			// 204.25 = 200, the second objective.
			slider.value = -4.25f - (theLevel1Player.transform.position.y * PlayerPrefs.GetInt ("progressSlider"));
			// Thresholds are tested highest first, so at most one stage runs each frame, and its
			// PlayerPrefs writes repeat every frame while the slider stays in that band.
			if (slider.value >= 300) {
				
				ThirdObjNo.SetActive (false);
				ThirdObjYes.SetActive (true);
				SecondObjYes.SetActive (true);
				FirstObjYes.SetActive (true);
				theLevel1LevelManager.objThree = true;
				objFinished = true;
				objCompleted.SetActive(true);

				theLevel1Player.gameObject.SetActive (true);
				// OrbNumber records this run's stage, while Level1OrbNumber keeps the best stage
				// reached.
				PlayerPrefs.SetInt ("OrbNumber", 3);
				PlayerPrefs.SetInt ("Level1OrbNumber", 3);
				PlayerPrefs.SetInt ("CoinCount", theLevel1LevelManager.coinCount);
				PlayerPrefs.SetFloat ("SEGOScoreCount", scoreCount);
				PlayerPrefs.SetString ("EndthLevel", CurrentScene);
				// Adds this run's coins to the saved total; a missing key reads as 0.
				coinHolder = PlayerPrefs.GetInt ("CoinHolder");
				coinHolder = coinHolder + theLevel1LevelManager.coinCount;
				PlayerPrefs.SetInt ("CoinHolder", coinHolder);


				SceneManager.LoadScene ("Success Game Over");
			}
			
			else if (slider.value >= 200) {
				
				SecondObjNo.SetActive (false);
				SecondObjYes.SetActive (true);
				FirstObjYes.SetActive(true);
				objectiveScreenCountdown1 -= Time.deltaTime;
				if (objectiveScreenCountdown1 <= 0) {
					ThirdObjScreen.SetActive (false);
				} else {
					ThirdObjScreen.SetActive (true);
				}
				PlayerPrefs.SetInt ("OrbNumber", 2);
				// Only ever raised: a stored 3 is kept, and anything lower becomes 2.
				if (PlayerPrefs.GetInt ("Level1OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level1OrbNumber", 2);
				}
				theLevel1LevelManager.objTwo = true;
			}
			else if (slider.value >= 100) {
				
				FirstObjNo.SetActive (false);
				FirstObjYes.SetActive(true);
				objectiveScreenCountdown -= Time.deltaTime;
				if (objectiveScreenCountdown <= 0) {
					SecondObjScreen.SetActive (false);
				} else {
					SecondObjScreen.SetActive (true);
				}
				PlayerPrefs.SetInt ("OrbNumber", 1);
				// A stored 2 or 3 is kept.
				if (PlayerPrefs.GetInt ("Level1OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level1OrbNumber", 1);
				}
				theLevel1LevelManager.objOne = true;
			}
		}
		else{
			string CurrentScene = SceneManager.GetActiveScene ().name;
			if ((theLevel1LevelManager.deathing == false) && (objFinished == false)) {
				scoreCount += pointsPerSecond * Time.deltaTime;
				scoreText.text = " " + Mathf.Round(scoreCount);
			}

			// Until both taps are done, score still rises but the slider and objectives stay
			// frozen.
			if (theLevel1Player.doneRight && theLevel1Player.doneLeft) {
				RunOnce ();
				// Adds the y captured by RunOnce, so with progressSlider 1 the value is -4.25 plus
				// the distance fallen since both taps.
				slider.value = -4.25f + tutorialPosition - (theLevel1Player.transform.position.y * PlayerPrefs.GetInt ("progressSlider"));
				if (slider.value >= 300) {

					ThirdObjNo.SetActive (false);
					ThirdObjYes.SetActive (true);
					SecondObjYes.SetActive (true);
					FirstObjYes.SetActive (true);
					theLevel1LevelManager.objThree = true;
					objFinished = true;
					objCompleted.SetActive (true);

					theLevel1Player.gameObject.SetActive (true);
					PlayerPrefs.SetInt ("OrbNumber", 3);
					PlayerPrefs.SetInt ("Level1OrbNumber", 3);
					PlayerPrefs.SetInt ("CoinCount", theLevel1LevelManager.coinCount);
					PlayerPrefs.SetFloat ("SEGOScoreCount", scoreCount);
					PlayerPrefs.SetString ("EndthLevel", CurrentScene);
					coinHolder = PlayerPrefs.GetInt ("CoinHolder");
					coinHolder = coinHolder + theLevel1LevelManager.coinCount;
					PlayerPrefs.SetInt ("CoinHolder", coinHolder);


					SceneManager.LoadScene ("Success Game Over");
				} else if (slider.value >= 200) {

					SecondObjNo.SetActive (false);
					SecondObjYes.SetActive (true);
					FirstObjYes.SetActive (true);
					objectiveScreenCountdown1 -= Time.deltaTime;
					if (objectiveScreenCountdown1 <= 0) {
						ThirdObjScreen.SetActive (false);
					} else {
						ThirdObjScreen.SetActive (true);
					}
					PlayerPrefs.SetInt ("OrbNumber", 2);
					if (PlayerPrefs.GetInt ("Level1OrbNumber") < 3) {
						PlayerPrefs.SetInt ("Level1OrbNumber", 2);
					}
					theLevel1LevelManager.objTwo = true;
				} else if (slider.value >= 100) {
					// Reaching the first objective in a tutorial run marks the tutorial finished
					// for later scene loads.
					PlayerPrefs.SetInt ("TutorialDone", 1);

					FirstObjNo.SetActive (false);
					FirstObjYes.SetActive (true);
					objectiveScreenCountdown -= Time.deltaTime;
					if (objectiveScreenCountdown <= 0) {
						SecondObjScreen.SetActive (false);
					} else {
						SecondObjScreen.SetActive (true);
					}
					PlayerPrefs.SetInt ("OrbNumber", 1);
					if (PlayerPrefs.GetInt ("Level1OrbNumber") < 2) {
						PlayerPrefs.SetInt ("Level1OrbNumber", 1);
					}
					theLevel1LevelManager.objOne = true;
				}
			}
		}
	}

	/// <summary>
	/// Captures the player's y only on the first call; runOnceErYi stays true afterwards, so
	/// tutorialPosition never changes again.
	/// </summary>
	public void RunOnce (){
		if(runOnceErYi == false){
			tutorialPosition = theLevel1Player.transform.position.y;
	}
	runOnceErYi = true;

}
}
