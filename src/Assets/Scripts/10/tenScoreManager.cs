/*
 * Adds score over time while the player is not dying and the objective is unfinished, and shows it
 * rounded. In the scene named "Level 10", once the boss slider reaches zero, it marks all
 * objectives done, saves progress and coins to PlayerPrefs and hides the boss. It then plays an
 * explosion at the boss's last position for about 0.8 seconds before showing the completion
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tenScoreManager : MonoBehaviour {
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
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    public Level10LevelManager theLevel10LevelManager;
    public Level10PlayerController theLevel10Player;
    public Level10PowerUpManager theLevel10PowerUpManager;
    public GameObject objCompleted;
    public bool objFinished;
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public float additionalScore;
    public bool doneBefore;
    public int numberthSliderTrigger;
    public Slider bossSlider;
    public Vector3 bossPos;
    public GameObject bossySplosiony;
    public GameObject DeathBoss2;
    public GameObject DeathBoss1;
    public bool posOnce;
    public float bossDeathTimer;
    public AudioSource BossSPLOSION;
    public float objectiveScreenCountdown = 2;
    public float objectiveScreenCountdown1 = 2;
    // Use this for initialization
    void Start () {
		
	}
	
    // Update is called once per frame
	void Update () {
        if (theLevel10LevelManager.deathing == false && objFinished == false)
        {
            // Frame-time based, so pointsPerSecond 10 over 2.5 seconds adds 25, shown after
            // rounding.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }

        string thatlevel = SceneManager.GetActiveScene().name;
        // Runs on every frame once the slider is at or below zero, so these writes repeat;
        // objFinished stops the score from growing.
        if (thatlevel == "Level 10" && bossSlider.value <= 0)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theLevel10LevelManager.objThree = true;
            objFinished = true;
            theLevel10Player.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level10OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theLevel10LevelManager.coinCount);
            PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", thatlevel);
            coinHolder = PlayerPrefs.GetInt("CoinHolder");
            // posOnce is still false only on the first such frame, because runOnce sets it below.
            // Coins are therefore added to CoinHolder once: a stored 100 plus 40 coins saves 140,
            // and later frames rewrite 140.
            if (!posOnce) coinHolder += theLevel10LevelManager.coinCount;
            PlayerPrefs.SetInt("CoinHolder", coinHolder);
            PlayerPrefs.SetInt("NumberthShield", 0);
            // The position is taken before the boss is deactivated, and runOnce uses it on the
            // first frame.
            bossPos = DeathBoss2.transform.position;
            DeathBoss1.SetActive(false);
            DeathBoss2.SetActive(false);
            runOnce();
            theLevel10Player.canMove = false;
            // Counts time since the boss fell: the explosion shows for the first 0.8 seconds, then
            // the completion screen.
            bossDeathTimer += Time.deltaTime;
            if (bossDeathTimer <= 0.8)
            {
                bossySplosiony.SetActive(true);
            } else {
                bossySplosiony.SetActive(false);
                objCompleted.SetActive(true);
                theLevel10LevelManager.sliderMax = true;
            }
        }
	}

    /// <summary>
    /// Moves the explosion to the saved boss position and plays its sound only on the first call;
    /// posOnce then stays true.
    /// </summary>
    public void runOnce()
    {
        if (posOnce == false)
        {
            bossySplosiony.transform.position = bossPos;
            BossSPLOSION.Play();
        }
        posOnce = true;
    }
}
