/*
 * Adds pointsPerSecond to a score each frame while the level manager is not dying, and shows the
 * score rounded. It starts from a saved score when a saved flag is 1 or more. Once the score beats
 * a stored high score above 1, a high-score banner shows for six seconds, counted from the first
 * frame the record is beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class endless9997ScoreManager : MonoBehaviour {
	public Text scoreText;
	public float scoreCount;
	public float pointsPerSecond;
	public int coinHolder;
	public Level9997LevelManager theLevel9997LevelManager;
	public Level9997PlayerController theLevel9997Player;
	public Level9997PowerUpManager theLevel9997PowerUpManager;
	public float coinnyboi;
	public int objCoinValue;
	public int activateCoinSpinner;
	public int activateHeavensCoins;
	public int hatsudouCoinSpinnerBefore;
	public int hatsudouHeavensCoinBefore;
	public float additionalScore;
	public bool doneBefore;
	public float checkHighScores;
	public float highScoreCountdown;
	public float FlickerRate;
	public GameObject HighScoreBreak;
	public bool scoreBreakerMoveUp;
	public bool initializeOnce;

	// Use this for initialization
	void Start () {
		// A stored value of 1 or more resumes from the score saved under Level3TempoScoreCount
		// instead of zero.
		hatsudouHeavensCoinBefore = PlayerPrefs.GetInt ("ActivatedHeavensCoin");
		if (hatsudouHeavensCoinBefore >= 1) {
			additionalScore = PlayerPrefs.GetFloat ("Level3TempoScoreCount");
			scoreCount = additionalScore;	
			scoreText.text = " " + Mathf.Round(scoreCount);
			doneBefore = true;
		}
	}

	// Update is called once per frame
	void Update () {
		
		coinnyboi = theLevel9997LevelManager.coinCount;
		if (theLevel9997LevelManager.deathing == false) {
			scoreCount += pointsPerSecond * Time.deltaTime;
			scoreText.text = " " + Mathf.Round (scoreCount);
		}

		checkHighScores = PlayerPrefs.GetFloat ("TTEndlessGOScoreCount");
		if (checkHighScores > 1) {
			if (scoreCount > checkHighScores) {
				InitializeTimerOnce();
				highScoreCountdown -= Time.deltaTime;
				HighScoreBreak.SetActive (true);
				// After the countdown ends, the banner is still enabled above each frame but
				// turned off again in that same frame, so it stays hidden.
				if (highScoreCountdown <= 0) {
					HighScoreBreak.SetActive (false);
				}
			}
		}
	}

	public void InitializeTimerOnce(){
		if (initializeOnce == false) {
			highScoreCountdown = 6.0f;
			initializeOnce = true;
		}
	}
}
