/*
 * Keeps the running score and tracks three coin objectives for the scenes "Level 5" and "Level
 * 16". Update adds points each frame until the player dies or the last objective is met. It then
 * maps the level manager's coin count onto a slider whose thresholds differ by scene: 100/200/300
 * or 200/400/600. Each tier ticks the objective icons, briefly shows the next objective's banner
 * and writes orb progress to PlayerPrefs; the top tier also saves the run's coins, score and scene
 * name and banks the coins once. Start resumes the score saved before a coin-spinner trip.
 */
using UnityEngine;
using UnityEngine.UI;

public class fiveScoreManager : MonoBehaviour
{
    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;
    public int coinHolder;


    public Slider slider;

    /// <summary>
    /// These are the seconds each next-objective banner stays up; each one counts down only on
    /// frames when its tier is the current one, and this class never refills it.
    /// </summary>
    public float objectiveScreenCountdown = 2;
    public float objectiveScreenCountdown1 = 2;

    public GameObject FirstObjNo;
    public GameObject FirstObjYes;

    public GameObject SecondObjNo;
    public GameObject SecondObjYes;

    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;

    public Level5LevelManager theLevel5LevelManager;

    public Level5PlayerController theLevel5Player;

    public Level5PowerUpManager theLevel5PowerUpManager;

    public GameObject objCompleted;

    public bool objFinished;

    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;

    public Text objective2;
    public Text objective3;
    public float coinnyboi;
    public int objCoinValue;

    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;

    public int hatsudouCoinSpinnerBefore;
    public float additionalScore;
    public bool doneBefore;

   

    // Start is called before the first frame update
    void Start()
    {
        // Any count of 1 or more resumes the score saved under "Level3TempoScoreCount" instead of
        // starting from the inspector value.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        if(hatsudouCoinSpinnerBefore >= 1)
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
        coinnyboi = theLevel5LevelManager.coinCount;


        // Scoring stops while deathing is true, and stops for good once the top coin tier sets
        // objFinished.
        if (theLevel5LevelManager.deathing == false && objFinished == false)
        {
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }


        string levelName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

        // Any other scene name skips all of the objective logic below.
        if (levelName == "Level 5")
        {
            slider.maxValue = 300;
            // The slider clamps its value to maxValue, so >= 300 catches any count at or above the
            // goal; for example, 250 coins lands in the 200 tier.
            slider.value = theLevel5LevelManager.coinCount;
            if (slider.value >= 300)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);

                theLevel5LevelManager.objThree = true;

                // objFinished is read before it is set, so firstFinish is true only on the first
                // frame the goal is met; the coins go into "CoinHolder" once, even though this
                // branch runs again on every later frame.
                bool firstFinish = !objFinished;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel5Player.gameObject.SetActive(true);

                // "OrbNumber" records this run's tier and is overwritten every frame, while the
                // per-level key keeps the best tier, because the lower tiers write it only when
                // the stored value is below theirs.
                PlayerPrefs.SetInt("OrbNumber", 3);

                PlayerPrefs.SetInt("Level5OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel5LevelManager.coinCount);

                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", levelName);
                if (firstFinish)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel5LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }

                theLevel5LevelManager.sliderMax = true;

            }
            else if (slider.value >= 200)
            {
                theLevel5LevelManager.sliderMax = false;

                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);

                //unlock 3rd objective
                FirstObjYes.SetActive(true);
                // The third objective's banner shows for objectiveScreenCountdown1 seconds after
                // this tier is first reached, then stays hidden.
                objectiveScreenCountdown1 -= Time.deltaTime;

                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 300 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);

                // Writes 2 unless a 3 is already stored, so an earlier full clear is never
                // downgraded.
                if (PlayerPrefs.GetInt("Level5OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level5OrbNumber", 2);
                }

                theLevel5LevelManager.objTwo = true;

            }
            else if (slider.value >= 100)
            {
                theLevel5LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);

                //unlock 2nd objective
                objectiveScreenCountdown -= Time.deltaTime;

                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }
                else
                {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 200 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);

                // A missing key reads as 0, so a first visit to this tier stores 1, and a stored 2
                // or 3 is left alone.
                if (PlayerPrefs.GetInt("Level5OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level5OrbNumber", 1);
                }

                theLevel5LevelManager.objOne = true;


            }
        }
        else if (levelName == "Level 16")
        {
            // Level 16 mirrors Level 5 with every threshold doubled and uses its own
            // "Level16OrbNumber" key.
            slider.maxValue = 600;
            slider.value = theLevel5LevelManager.coinCount;
            if (slider.value >= 600)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);

                FirstObjYes.SetActive(true);

                theLevel5LevelManager.objThree = true;

                bool firstFinish = !objFinished;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel5Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);

                PlayerPrefs.SetInt("Level16OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel5LevelManager.coinCount);

                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", levelName);
                // This is the same once-only banking as in Level 5, guarded by the objFinished
                // value read just above.
                if (firstFinish)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel5LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }

                theLevel5LevelManager.sliderMax = true;

            }
            else if (slider.value >= 400)
            {
                theLevel5LevelManager.sliderMax = false;

                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);

                //unlock 3rd objective
                FirstObjYes.SetActive(true);
                objectiveScreenCountdown1 -= Time.deltaTime;

                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Collect 600 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);

                if (PlayerPrefs.GetInt("Level16OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level16OrbNumber", 2);
                }

                theLevel5LevelManager.objTwo = true;

            }
            else if (slider.value >= 200)
            {
                theLevel5LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);

                //unlock 2nd objective
                objectiveScreenCountdown -= Time.deltaTime;

                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }
                else
                {
                    SecondObjScreen.SetActive(true);
                    objective2.text = "Collect 400 Coins";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);

                if (PlayerPrefs.GetInt("Level16OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level16OrbNumber", 1);
                }

                theLevel5LevelManager.objOne = true;


            }
        }

    }
}
