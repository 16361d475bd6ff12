/*
 * Tracks a running score and a three-tier objective progress bar for the "Level 4" and "Level 15"
 * scenes, and saves the results through PlayerPrefs. Each frame, Update copies the level manager's
 * coin count and adds time-based score until the player dies or the objective is finished. It then
 * turns a one-shot sliderTrigger pulse into the next rung of a ladder of step flags. The highest
 * rung sets the slider value, and that value decides which objective marks and banners show, which
 * flags go back to the level manager, and which orb counts are stored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fourScoreManager : MonoBehaviour
{

    public Text scoreText;
    /// <summary>
    /// Raw fractional score; it is rounded only for display.
    /// </summary>
    public float scoreCount;
    public float pointsPerSecond;

    public int coinHolder;
    /// <summary>
    /// Guards the CoinHolder total so the level's coins are added once, even though the completion
    /// branch runs again on every later frame.
    /// </summary>
    private bool coinsAdded;

    public Slider slider;

    public GameObject FirstObjNo, FirstObjYes, SecondObjNo, SecondObjYes, ThirdObjNo, ThirdObjYes;

    public Level4LevelManager theLevel4LevelManager;

    public Level4PlayerController theLevel4Player;
    public Level4PowerUpManager theLevel4PowerUpManager;

    public GameObject objCompleted;
    /// <summary>
    /// Once true, the score stops growing; it is set only by the completion branches.
    /// </summary>
    public bool objFinished;

    public GameObject SecondObjScreen, ThirdObjScreen;
    public Text objective2, objective3;

    /// <summary>
    /// Seconds the second-objective banner stays visible after the first tier is reached; it counts
    /// down only while that tier's branch runs.
    /// </summary>
    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;

    public float coinnyboi;

    public int objCoinValue;

    public bool nidaimeh;

    /// <summary>
    /// One-shot pulse: Update consumes it and clears it in the same frame, so each pulse advances
    /// the ladder by one rung.
    /// </summary>
    public bool sliderTrigger;

    /// <summary>
    /// Ladder rungs, set strictly in order; each rung stays set once reached.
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

    void Start()
    {
        
    }

    void Update()
    {
        coinnyboi = theLevel4LevelManager.coinCount;
        if (!theLevel4LevelManager.deathing &&! objFinished)
        {
            // Frame-rate independent: at 10 points per second and 0.02 s per frame, each frame
            // adds 0.2.
            scoreCount += pointsPerSecond * Time.deltaTime;
            // The leading space is part of the shown text, so 12.6 is displayed as " 13".
            scoreText.text = " " + Mathf.Round(scoreCount);
        }

        

        if (sliderTrigger)
        {
            // The else-if chain tests the highest rung first, so one pulse sets at most one new
            // rung from third up.
            if (eighthSliderTrigger)
            {
                ninthSliderTrigger = true;
            }else
            if (seventhSliderTrigger)
            {
                eighthSliderTrigger = true;
            }else
            if (sixthSliderTrigger)
            {
                seventhSliderTrigger = true;
            }else
            if (fifthSliderTrigger)
            {
                sixthSliderTrigger = true;
            }else
            if (fourthSliderTrigger)
            {
                fifthSliderTrigger = true;
            }else
            if (thirdSliderTrigger)
            {
                fourthSliderTrigger = true;
            }
            // These two checks sit outside the chain and run on every pulse. They only re-set
            // rungs that are already set, except the one new rung just reached. From an empty
            // ladder, successive pulses set first, then second, then third.
            if (secondSliderTrigger)
            {
                thirdSliderTrigger = true;
            }
            if (firstSliderTrigger)
            {
                secondSliderTrigger = true;
            }else
            firstSliderTrigger = true;

            // Cleared here so that holding the flag for one frame counts as a single step.
            sliderTrigger = false;

        }
        // The scene name selects the tier layout: three 100-point steps for "Level 4", six for
        // "Level 15".
        string levelAsText = SceneManager.GetActiveScene().name;

        if (levelAsText == "Level 4")
        {
            slider.maxValue = 300f;
            // Later checks override earlier ones, so the slider shows the highest rung reached.
            // For example, first and second set gives 200.
            if (firstSliderTrigger)
            {
                slider.value = 100f;
            }

            if (secondSliderTrigger)
            {
                slider.value = 200f;

            }
            if (thirdSliderTrigger)
            {
                slider.value = 300f;

            }
            // Tiers are tested from the top down, so only the highest tier reached runs its branch
            // each frame.
            if (slider.value >= 300)
            {

                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel4LevelManager.objThree = true;





                // Stops score growth, so the SEGOScoreCount saved below stays fixed on later
                // frames.
                objFinished = true;
                objCompleted.SetActive(true);
                theLevel4Player.gameObject.SetActive(true);

                // Records both the current orb count and the best count for this level at the
                // maximum of 3.
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level4OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel4LevelManager.coinCount);

                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", levelAsText);

                // CoinHolder is a stored running total across plays. Without the guard, it would
                // gain coinCount on every frame spent in this branch.
                if (!coinsAdded)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel4LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsAdded = true;
                }
                theLevel4LevelManager.sliderMax = true;




            }


            else if (slider.value >= 200)
            {
                theLevel4LevelManager.sliderMax = false;

                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                // The banner shows while the countdown is positive and hides once it reaches zero.
                // The countdown is not reset, so the banner appears only once per scene load.
                objectiveScreenCountdown1 -= Time.deltaTime;

                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);

                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Use Shield 3 Times";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                // Only raises the stored best. A saved 3 is never lowered to 2.
                if (PlayerPrefs.GetInt("Level4OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level4OrbNumber", 2);

                }

                theLevel4LevelManager.objTwo = true;


            }

            else if (slider.value >= 100)
            {
                theLevel4LevelManager.sliderMax = false;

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
                    objective2.text = "Use Shield 2 Times";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // The same rule applies here: a stored best of 2 or 3 is left unchanged.
                if (PlayerPrefs.GetInt("Level4OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level4OrbNumber", 1);

                }

                theLevel4LevelManager.objOne = true;

            }
        }
        else if (levelAsText == "Level 15")
        {

            // With six steps, the first rung (100) falls below every tier threshold below, so no
            // objective is marked until the second rung.
            slider.maxValue = 600f;
            if (firstSliderTrigger)
            {
                slider.value = 100f;
            }

            if (secondSliderTrigger)
            {
                slider.value = 200f;

            }
            if (thirdSliderTrigger)
            {
                slider.value = 300f;

            }
            if (fourthSliderTrigger)
            {
                slider.value = 400f;

            }
            if (fifthSliderTrigger)
            {
                slider.value = 500f;

            }
            if (sixthSliderTrigger)
            {
                slider.value = 600f;

            }

            // Same completion path as Level 4, but it writes Level15OrbNumber.
            if (slider.value >= 600)
            {

                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel4LevelManager.objThree = true;




                objFinished = true;
                objCompleted.SetActive(true);
                theLevel4Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level15OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel4LevelManager.coinCount);

                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);
                PlayerPrefs.SetString("EndthLevel", levelAsText);

                if (!coinsAdded)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel4LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsAdded = true;
                }
                theLevel4LevelManager.sliderMax = true;


            }
            else if (slider.value >= 400)
            {
                // Reached from the fourth rung (400) onward. The fifth rung (500) lands here too.
                theLevel4LevelManager.sliderMax = false;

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
                    // Objective targets double here compared with Level 4: 6 instead of 3.
                    objective3.text = "Use Shield 6 Times";
                }
                PlayerPrefs.SetInt("OrbNumber", 2);
                if (PlayerPrefs.GetInt("Level15OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level15OrbNumber", 2);

                }

                theLevel4LevelManager.objTwo = true;


            }

            else if (slider.value >= 200)
            {
                // The second and third rungs (200, 300) both land in this first tier.
                theLevel4LevelManager.sliderMax = false;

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
                    objective2.text = "Use Shield 4 Times";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                if (PlayerPrefs.GetInt("Level15OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level15OrbNumber", 1);

                }

                theLevel4LevelManager.objOne = true;

            }

        }

    }
}
