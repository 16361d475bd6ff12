/*
 * Tracks the level's running score and a flight-time objective shown on a slider, for the Level 6
 * and Level 13 scenes. On each frame while the player is alive and the objectives are unfinished,
 * score and timerObjective both grow by pointsPerSecond times frame time. The slider shows a tenth
 * of timerObjective, and its thresholds mark three objectives. Reaching a tier ticks off its UI,
 * briefly shows the next objective's banner, flags the level manager and records the orb count in
 * PlayerPrefs. The last tier also stores coins, score and scene name, and it stops further
 * scoring.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class sixScoreManager : MonoBehaviour
{

    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;
    public int coinHolder;
    public UnityEngine.UI.Slider slider;
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;
    public Level6LevelManager theLevel6LevelManager;
    public Level6PlayerController theLevel6Player;
    public Level6PowerUpManager theLevel6PowerUpManager;
    public GameObject objCompleted;
    public bool objFinished;
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    public Text objective2;
    public Text objective3;
    /// <summary>
    /// These are the seconds the second- and third-objective banners stay on screen; each counts
    /// down only while its tier is the current one.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;

    public float timerObjective;
    /// <summary>
    /// This guard makes sure the level's coins are added to CoinHolder once, even though the final
    /// branch runs again on every later frame.
    /// </summary>
    private bool coinsSaved;


    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Both deathing and objFinished freeze score and timer, so after the last objective the
        // slider stays at its maximum.
        if (theLevel6LevelManager.deathing == false && objFinished == false)
        {
            scoreCount += pointsPerSecond * Time.deltaTime;
            



            //score text
            scoreText.text = " " + Mathf.Round(scoreCount);
            // The timer grows at the same rate as the score. For example, with pointsPerSecond at
            // 10, 60 seconds give a timerObjective of 600 and a slider value of 60, which reaches
            // Level 6's first objective; the slider reads in seconds only at that rate.
            timerObjective += pointsPerSecond * Time.deltaTime;

        }




        string sceneName = SceneManager.GetActiveScene().name;
        // Only these two scene names drive the slider; in any other scene the score still runs,
        // but no objective is checked.
        if(sceneName == "Level 6")
        {
        slider.maxValue = 180;
        slider.value = timerObjective /10;
        // The tiers are tested highest first in an else-if chain, so one tier's block runs per
        // frame. A Unity Slider clamps its value to maxValue, so this branch is reached once
        // timerObjective hits 1800.
        if(slider.value >= 180)
        {

                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel6LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel6Player.gameObject.SetActive(true);
                // OrbNumber records this run's result, while Level6OrbNumber keeps the level's
                // best; here both become 3.
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level6OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel6LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", sceneName);
                if (!coinsSaved)
                {
                    coinsSaved = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    // For example, 250 banked coins plus 40 collected this run store 290.
                    coinHolder += theLevel6LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }
                theLevel6LevelManager.sliderMax = true;
        }
        else if(slider.value >= 120)
        {

                theLevel6LevelManager.sliderMax = false;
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
                    objective3.text = "Fly for 180s";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                // The saved best is raised to 2 unless it is already 3, so a shorter run cannot
                // lower a stored 3.
                if (PlayerPrefs.GetInt("Level6OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level6OrbNumber", 2);
                }
                theLevel6LevelManager.objTwo = true;



        }
        else if(slider.value >= 60)
        {

                theLevel6LevelManager.sliderMax = false;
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
                    objective2.text = "Fly for 120s";
                }
                PlayerPrefs.SetInt("OrbNumber", 1);

                // This writes 1 only when the saved best is 0 or 1, leaving a stored 2 or 3 alone.
                if (PlayerPrefs.GetInt("Level6OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level6OrbNumber", 1);
                }
                theLevel6LevelManager.objOne = true;
                }

        }
        else if (sceneName == "Level 13")
        {
            // Level 13 uses thresholds of 120, 240 and 360 on a maximum of 360, so at the same
            // rate each objective takes twice as long as in Level 6.
            slider.maxValue = 360;
            slider.value = timerObjective / 10;
            if (slider.value >= 360)
            {
                
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel6LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);

                theLevel6Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level13OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel6LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", sceneName);
                // The coins are banked once, as in the Level 6 branch.
                if (!coinsSaved)
                {
                    coinsSaved = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel6LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }


                theLevel6LevelManager.sliderMax = true;
            }
            else if (slider.value >= 240)
            {

                theLevel6LevelManager.sliderMax = false;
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
                    objective3.text = "Fly for 360s";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                // The best for Level 13 is only raised, never lowered, using the same rule as
                // Level6OrbNumber.
                if (PlayerPrefs.GetInt("Level13OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level13OrbNumber", 2);
                }
                theLevel6LevelManager.objTwo = true;
            }
            else if(slider.value >= 120)
            {

                theLevel6LevelManager.sliderMax = false;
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
                    objective2.text = "Fly for 240s";
                }
                PlayerPrefs.SetInt("OrbNumber", 1);

                if (PlayerPrefs.GetInt("Level13OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level13OrbNumber", 1);
                }
                theLevel6LevelManager.objOne = true;

               
            }
        }
    }
}
