/*
 * Adds points to the run's score every frame and turns shield pickups into a nine-step progress
 * track shown on a slider. Reaching 300, 600 and 900 on the slider completes the level's first,
 * second and third objectives. Level9PowerUpManager raises sliderTrigger on each shield pickup,
 * and the next Update here moves the track one step forward. After a coin spinner trip, Start
 * restores the score and step from PlayerPrefs. Progress, orb counts, coins and the final score
 * are saved to PlayerPrefs as objectives are met.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class nineScoreManager : MonoBehaviour
{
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

    public Level9LevelManager theLevel9LevelManager;
    public Level9PlayerController theLevel9Player;

    public Level9PowerUpManager theLevel9PowerUpManager;
    public GameObject objCompleted;

    public bool objFinished;

    public float coinnyboi;
    public int objCoinValue;

    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;

    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;
    public bool fourthSliderTrigger;
    public bool fifthSliderTrigger;
    public bool sixthSliderTrigger;
    public bool seventhSliderTrigger;
    public bool eighthSliderTrigger;
    public bool ninthSliderTrigger;

    public int hatsudouCoinSpinnerBefore;
    public float additionalScore;
    public bool doneBefore;

    public int suppliedFromMoonCoinCount;
    public int prevTempoMoonCoinCount;

    public int numberthSliderTrigger;

    /// <summary>
    /// Keeps the completion branch from adding this run's coins to CoinHolder more than once,
    /// because that branch runs again on every frame while the slider stays at 900.
    /// </summary>
    private bool coinsAddedToHolder;

    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh run skips the restore. Any
        // value of 1 or more means coinSpinnerPowerUp has sent the player away and saved the score
        // before loading "Moon".
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if(hatsudouCoinSpinnerBefore >= 1)
        {
            // Reads the score that Level9PowerUpManager.coinSpinnerPowerUp stored just before it
            // left the scene.
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;

            // Restores the shield step saved under "NumberthShield". Values outside 1–9, including
            // the 0 written on completion, set no flag, so the slider starts empty.
            numberthSliderTrigger = PlayerPrefs.GetInt("NumberthShield");
            if(numberthSliderTrigger == 1)
                firstSliderTrigger = true; 
            else if(numberthSliderTrigger == 2)
                secondSliderTrigger = true;
            else if(numberthSliderTrigger == 3)
                thirdSliderTrigger = true;
            else if(numberthSliderTrigger == 4)
                fourthSliderTrigger = true;
            else if(numberthSliderTrigger == 5)
                fifthSliderTrigger = true;
            else if(numberthSliderTrigger == 6)
                sixthSliderTrigger = true;
            else if(numberthSliderTrigger == 7)
                seventhSliderTrigger = true;
            else if(numberthSliderTrigger == 8)
                eighthSliderTrigger = true;
            else if(numberthSliderTrigger == 9)
                ninthSliderTrigger = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        coinnyboi = theLevel9LevelManager.coinCount;

        // Scoring stops during death and after all objectives are done. Scaling by deltaTime keeps
        // the rate per second steady: at 10 points per second and 60 fps each frame adds about
        // 0.167, and the text shows the rounded total.
        if (!theLevel9LevelManager.deathing && !objFinished)
        {
            if (doneBefore)
            {
                scoreCount += pointsPerSecond * Time.deltaTime;
                scoreText.text = " " + Mathf.Round(scoreCount);
            }
            else if (!doneBefore)
            {
                scoreCount += pointsPerSecond * Time.deltaTime;
                scoreText.text = " " + Mathf.Round(scoreCount);
            }
        }

        // Each pickup moves the track forward exactly one step. The highest flag already set picks
        // the next one: with first and second set, third is set and "NumberthShield" becomes 3.
        // Lower flags stay true. Once the ninth step is set, further pickups land in the eighth
        // branch and only set the ninth again.
        if (sliderTrigger)
        {
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 9);
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 8);
            }

            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 7);
            }

            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 6);
            }

            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 5);
            }

            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 4);
            }

            else if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 3);
            }

            else if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 2);
            }

            else
            {
                firstSliderTrigger = true;
                PlayerPrefs.SetInt("NumberthShield", 1);
            }


            // Clearing the trigger makes one pickup count as one step, not one step per frame.
            sliderTrigger = false;
        }

        string level = SceneManager.GetActiveScene().name;

        // The slider and objectives are only driven in the scene named "Level 9".
        if(level == "Level 9")
        {

            // The checks run in rising order, so the highest true flag wins the last write. The
            // slider ends at 100 times the step, for example 500 at step five.
            if (firstSliderTrigger)
            {
                slider.value = 100;
            }

            if (secondSliderTrigger)
            {
                slider.value = 200;
            }

            if (thirdSliderTrigger)
            {
                slider.value = 300;
            }

            if (fourthSliderTrigger)
            {
                slider.value = 400;
            }

            if (fifthSliderTrigger)
            {
                slider.value = 500;
            }

            if (sixthSliderTrigger)
            {
                slider.value = 600;
            }

            if (seventhSliderTrigger)
            {
                slider.value = 700;
            }

            if (eighthSliderTrigger)
            {
                slider.value = 800;
            }

            if (ninthSliderTrigger)
            {
                slider.value = 900;
            }

            // The top band completes all three objectives, ends scoring through objFinished and
            // saves the results. It runs again every frame while the slider stays at 900.
            if (slider.value >= 900)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel9LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel9Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level9OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel9LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", level);
                if (!coinsAddedToHolder)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel9LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsAddedToHolder = true;
                }

                // Resets the saved step so the next run's track starts from zero.
                PlayerPrefs.SetInt("NumberthShield", 0);
                theLevel9LevelManager.sliderMax = true; 
            }

            else if (slider.value >= 600)
            {
                // Below 900 the level manager is told the slider is not full.
                theLevel9LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                // This timer only ticks while the slider is in the 600–899 band, so ThirdObjScreen
                // shows for about two seconds after that band is reached and then hides.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }

                else
                {
                    ThirdObjScreen.SetActive(true);
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // "Level9OrbNumber" keeps the best result and is never lowered from 3, while
                // "OrbNumber" always reflects the current band.
                if (PlayerPrefs.GetInt("Level9OrbNumber") < 3)
                    PlayerPrefs.SetInt("Level9OrbNumber", 2);
                theLevel9LevelManager.objTwo = true;
            }

            else if (slider.value >= 300)
            {
                theLevel9LevelManager.sliderMax = false;
                FirstObjNo.SetActive(false);
                FirstObjYes.SetActive(true);

                // Shows SecondObjScreen for about two seconds after the slider first reaches 300.
                objectiveScreenCountdown -= Time.deltaTime;
                if (objectiveScreenCountdown <= 0)
                {
                    SecondObjScreen.SetActive(false);
                }

                else
                {
                    SecondObjScreen.SetActive(true);
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // This only writes 1 when no higher result has been saved.
                if (PlayerPrefs.GetInt("Level9OrbNumber") < 2)
                    PlayerPrefs.SetInt("Level9OrbNumber", 1);
                theLevel9LevelManager.objOne = true;
            }
        }
    }
}
