/*
 * Keeps the running score, adding points at a fixed rate while the level manager is not in its
 * death state. On start it can continue a score carried over from another scene when the
 * "ActivatedHeavensCoin" key is set. Each frame it compares the score with the stored game-over
 * score and, once it is passed, shows a banner for six seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class endless9996ScoreManager : MonoBehaviour
{
    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;
    public int coinHolder;
    public Level9996LevelManager theLevel9996LevelManager;
    public Level9996PlayerController theLevel9996Player;
    public Level9996PowerUpManager theLevel9996PowerUpManager;
  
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
    // Start is called before the first frame update
    void Start()
    {
        // A stored value of 1 or more means a score was carried over and should be continued
        // instead of starting at 0.
        hatsudouHeavensCoinBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (hatsudouHeavensCoinBefore >= 1)
        {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        coinnyboi = theLevel9996LevelManager.coinCount;

        //goes up as game goes on
        if (!theLevel9996LevelManager.deathing)
        {

            // For example, 10 points per second at 60 frames per second adds about 0.167 a frame;
            // the shown text is rounded.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);

         
        }

        //and high score
        checkHighScores = PlayerPrefs.GetFloat("SGEndlessGOScoreCount");

        // A stored value of 1 or less counts as no earlier score, so the banner never shows on a
        // first run.
        if (checkHighScores > 1)
        {
            if (scoreCount > checkHighScores)
            {
                // for each frame, run method once
                InitializeTimerOnce();
                highScoreCountdown -= Time.deltaTime;

                // This runs every frame while the score is ahead. After the countdown ends, the
                // same frame switches the banner on and then off again, so it stays hidden.
                HighScoreBreak.SetActive(true);

                if (highScoreCountdown <= 0)
                {
                    HighScoreBreak.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Sets the six-second timer only the first time the score passes, so later frames do not
    /// restart it.
    /// </summary>
    public void InitializeTimerOnce()
    {
        if (!initializeOnce)
        {
            highScoreCountdown = 6.0f;
            initializeOnce = true;
        }

    }
}
