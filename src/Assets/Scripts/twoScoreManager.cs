/*
 * Tracks the run's score and turns pulses on sliderTrigger into stepped progress on a UI slider,
 * then marks the level's objectives as met when the slider crosses thresholds. Each frame, a
 * pending pulse advances a chain of stage flags by one. The highest set flag fixes the slider
 * value, and the value band decides which objective markers show, which flags are set on
 * theLevel2LevelManager and what is written to PlayerPrefs. Thresholds depend on the active scene
 * name: "Level 2" uses three steps up to 300 and "Level 12" uses six steps up to 600. Score grows
 * with time until the level manager reports death or the objectives finish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class twoScoreManager : MonoBehaviour
{

    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;
    public int coinHolder;
    /// <summary>
    /// Guards the one-time addition of this run's coins to the saved "CoinHolder" total, because
    /// the Level 2 completion branch runs on every frame after the slider reaches 300.
    /// </summary>
    private bool coinsBanked;
    public Slider slider;
    
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;

    public Level2LevelManager theLevel2LevelManager;
    public Level2PlayerController theLevel2Player;
    public Level2PowerUpManager theLevel2PowerUpManager;

    public GameObject objCompleted;
    public bool objFinished;

    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    public Text objective2;
    public Text objective3;
    /// <summary>
    /// Seconds the second-objective banner stays visible; it only counts down while the slider sits
    /// in the first band.
    /// </summary>
    public float objectiveScreenCountdown = 2;
    public float objectiveScreenCountdown1 = 2;
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;


    /// <summary>
    /// Set from outside to request one step of progress; Update consumes it and clears it in the
    /// same frame.
    /// </summary>
    public bool sliderTrigger;


    /// <summary>
    /// Stage flags, set in order; once set they stay set, so the number set equals the pulses
    /// consumed so far.
    /// </summary>
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;
    public bool fourthSliderTrigger;
    public bool fifthSliderTrigger;
    public bool sixthSliderTrigger;
    public bool seventhSliderTrigger;
    public bool eighthSliderTrigger;
    public bool ninthSliderTrigger;
    // Start is called before the first frame update
    void Start()
    {

    
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the level manager's coin count every frame.
        coinnyboi = theLevel2LevelManager.coinCount;

        // Each pulse sets exactly one more flag. Pulse 1 sets first, pulse 2 sets second, and
        // pulse 3 sets third through the second check. Pulse 4 finds third already set, so the
        // else-if chain sets fourth, while the later checks re-set flags that are already true.
        // The chain runs before the second-to-third step, so a third flag set by this pulse is not
        // followed by fourth until the next one.
        if (sliderTrigger)
        {


            

            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
            }

            else if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
            }

            else if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
            }

            else if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
            }

            else if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
            }

            else if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
            }

            if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
            }

            if (firstSliderTrigger)

            {
                secondSliderTrigger = true;
            } else
            {
                firstSliderTrigger = true;
            }

            // Clearing here makes one pulse worth one stage; left set, a stage would be added
            // every frame.
            sliderTrigger = false;

        }

        // The scene name is read every frame; in any other scene the slider is left alone but the
        // score still ticks.
        string sceneName = SceneManager.GetActiveScene().name;


        if (sceneName == "Level 2")
        {
            // maxValue is assigned before the value writes so that values up to 300 are not
            // clamped to a smaller maximum.
            slider.maxValue = 300;

            // These checks are not exclusive and the last true one wins, so the slider shows 100
            // per set flag; two pulses give 200.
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
            



            // This branch runs again on every frame while the value stays at 300, so the writes
            // below repeat each frame; only the coin banking is guarded.
            if (slider.value >= 300)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theLevel2LevelManager.objThree = true;
            // Setting objFinished stops the score from growing at the bottom of Update.
            objFinished = true;
            objCompleted.SetActive(true);
            theLevel2Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level2OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel2LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", sceneName);

                if (!coinsBanked)
                {
                    coinsBanked = true;
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel2LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                }
                theLevel2LevelManager.sliderMax = true;
        }

          else if (slider.value >= 200)
        {
            SecondObjNo.SetActive(false);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);

            // Counts down from 2 while in this band, so the third-objective banner shows for about
            // two seconds after the second objective is met.
            objectiveScreenCountdown1 -= Time.deltaTime;

            if (objectiveScreenCountdown1 <= 0)
            {
                ThirdObjScreen.SetActive(false);
            }
            else
            {
                ThirdObjScreen.SetActive(true);
                objective3.text = "Use Double Coin Thrice";
            }
            PlayerPrefs.SetInt("OrbNumber", 2);

            // Keeps the saved best: an earlier 3 is not lowered to 2. A missing key reads as 0
            // from PlayerPrefs.GetInt, so a first run writes 2.
            if (PlayerPrefs.GetInt("Level2OrbNumber") <3)
                {
                    PlayerPrefs.SetInt("Level2OrbNumber", 2);
                }
                theLevel2LevelManager.objTwo = true;
        }

        else if (slider.value >= 100)
        {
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
                objective2.text = "Use Double Coin Twice";
            }
            PlayerPrefs.SetInt("OrbNumber", 1);

                // Same best-keeping rule, writing 1 only when nothing higher was saved.
                if (PlayerPrefs.GetInt("Level2OrbNumber") <2)
                { 
            PlayerPrefs.SetInt("Level2OrbNumber", 1);
                }
                theLevel2LevelManager.objOne = true;
            }

        

        }
        else if (sceneName == "Level 12")
        {
            // Level 12 spans six stages at two pulses per objective: 200 meets the first, 400 the
            // second, and 600 completes the level.
            slider.maxValue = 600;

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

            if (slider.value >= 600)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel2LevelManager.objThree = true;
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel2Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel2LevelManager.coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", sceneName);

                // The level's coins are added to the saved CoinHolder total, then "Success Game
                // Over" is loaded.
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder += theLevel2LevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
                PlayerPrefs.SetInt("Level12OrbNumber", 3);
                theLevel2LevelManager.sliderMax = true;
                SceneManager.LoadScene("Success Game Over");
            }

            else if (slider.value >= 400)
            {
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
                    objective3.text = "Use Double Coin Six Times";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);

                if (PlayerPrefs.GetInt("Level12OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level12OrbNumber", 2);
                }
                theLevel2LevelManager.objTwo = true;
            }

            else if (slider.value >= 200)
            {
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
                    objective2.text = "Use Double Coin Four Times";
                }
                PlayerPrefs.SetInt("OrbNumber", 1);

                if (PlayerPrefs.GetInt("Level12OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level12OrbNumber", 1);
                }
                theLevel2LevelManager.objOne = true;
            }



        }
        

        

            

        



        // Score accrues at pointsPerSecond per second of frame time; for example, 10 points per
        // second over 3.5 s gives 35, shown rounded after a leading space.
        if (theLevel2LevelManager.deathing == false && objFinished == false)

        {
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
            
        }
       

    }
}
