/*
 * Tracks a run's score and, in five named scenes, a three-tier objective shown on a slider, saving
 * progress to PlayerPrefs as each tier is reached. Start may seed the score from a saved value.
 * Update then adds points each frame while the level manager is not dying and the objective is
 * unfinished. The active scene's name decides whether progress is the player's height below a
 * fixed line or a tenth of an accumulated timer, and sets the three thresholds. Reaching a tier
 * flips the check-mark objects, sets flags on the shared level manager and writes orb counts. The
 * top tier also stops scoring, banks coins once and saves end-of-level values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Does all its work by polling in Update; nothing else drives it. Each supported scene repeats one
/// three-tier block with different thresholds and PlayerPrefs keys, so a new level must add a
/// matching else-if branch in Update.
/// </summary>
public class two21ScoreManager : MonoBehaviour {

    public Text scoreText;
    /// <summary>
    /// Running score, rounded only for display; it grows at pointsPerSecond per second of frame
    /// time.
    /// </summary>
    public float scoreCount;
    public float pointsPerSecond;

    /// <summary>
    /// Scratch copy of the saved "CoinHolder" total, loaded, increased and written back in a single
    /// step.
    /// </summary>
    public int coinHolder;

    public Slider slider;

    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;

    public Level21LevelManager theLevel21LevelManager;

    public Level21PlayerController theLevel21Player;
    public Level21PowerUpManager theLevel21PowerUpManager;

    public GameObject objCompleted;
    public bool objFinished;
    /// <summary>
    /// Private and false when the component starts, so the coin total is added to "CoinHolder" at
    /// most once per instance, even though the top tier runs again on every later frame.
    /// </summary>
    private bool coinsBanked;

    public GameObject MissionImage1;
    public GameObject MissionImage2;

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

    public int suppliedFromMoonCoinCount;
    public int prevTempoMoonCoinCount;

    /// <summary>
    /// Grows at the same rate as scoreCount but is never seeded from saved data; the timer-based
    /// levels divide it by 10 to get slider progress.
    /// </summary>
    public float TimerObjective;

    /// <summary>
    /// Seconds the second-objective screen stays visible, counted only on frames spent in the first
    /// tier; no shown code resets it, so it stays spent if the player leaves the tier and returns.
    /// </summary>
    public float objectiveScreenCountdown = 2.0f;
    /// <summary>
    /// Same as objectiveScreenCountdown, but for the third-objective screen during the second tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2.0f;

    // Use this for initialization
    void Start () {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save skips the seeding below
        // and the score starts at zero.
        hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (hatsudouCoinSpinnerBefore >= 1)
        {
            additionalScore = PlayerPrefs.GetFloat("Level3TempoScoreCount");
            // Seeds only scoreCount; TimerObjective still starts at zero, so the timer levels do
            // not gain objective progress from the carried-over score.
            scoreCount = additionalScore;
            scoreText.text = " " + Mathf.Round(scoreCount);
            doneBefore = true;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Copied each frame so the inspector shows the level manager's current coin count.
        coinnyboi = theLevel21LevelManager.coinCount;
        
        // Once the top tier sets objFinished, both the score and the timer freeze. In the timer
        // levels this also freezes slider progress at its final value.
        if(!theLevel21LevelManager.deathing && !objFinished)
        {
            // Frame-rate independent: with pointsPerSecond of 10 and a 0.02 s frame, the score
            // rises by 0.2.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
            TimerObjective += pointsPerSecond * Time.deltaTime;
            
        }

        // The scene name picks the branch; in any other scene only the score above is updated and
        // the slider and objectives are left alone.
        string endlvlname = SceneManager.GetActiveScene().name;

        if(endlvlname == "Level 21")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);
            // Level 21 thresholds are 150, 300 and 450, that is one third, two thirds and all of
            // maxValue.
            slider.maxValue = 450;
             // Progress is how far the player is below y = -4.25: a player at y = -154.25 gives
             // 150 and completes the first tier. Slider clamps the value to its range, so the top
             // check still holds once the player passes the maximum.
             slider.value = -4.25f - theLevel21Player.transform.position.y;
            
            // The checks run from the highest threshold down as an else-if chain, so exactly one
            // tier's block runs per frame, and a higher tier also re-marks the lower objectives as
            // done.
            if (slider.value >= 450)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel21LevelManager.objThree = true;

                // Stops score and timer growth in the check at the top of Update; this branch
                // still runs on every later frame while the slider stays at the maximum.
                objFinished = true;

                objCompleted.SetActive(true);
                theLevel21Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level21OrbNumber", 3);

                // These saves repeat on every frame in this tier, so the stored coin count and
                // score follow any later change to them.
                PlayerPrefs.SetInt("CoinCount", theLevel21LevelManager.coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", endlvlname);

                // Adds this run's coins to the lifetime total only on the first frame the top tier
                // is reached.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel21LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }

                // The lower tiers clear this flag again, so it is true only while progress sits at
                // the maximum.
                theLevel21LevelManager.sliderMax = true;
            }
            else if (slider.value >= 300)
            {
                theLevel21LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                // Counts down only on frames in this tier, so the next-goal screen appears for
                // about two seconds of time spent here and then hides.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Fly 450 Meters";
                }


                // "OrbNumber" is overwritten unconditionally, so it reflects the tier in the
                // current frame, while the per-level key below only ever rises.
                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a best of 3 already saved for this level from being lowered to 2.
                if (PlayerPrefs.GetInt("Level21OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level21OrbNumber", 2);
                }
                theLevel21LevelManager.objTwo = true;
            }
            else if (slider.value >= 150)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective2.text = "Fly 300 Meters";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Below 2 covers a missing key (0) and a saved 1, so a best of 2 or 3 is never
                // lowered to 1.
                if (PlayerPrefs.GetInt("Level21OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level21OrbNumber", 1);
                }
                // The objective flags on the level manager are only ever set here and in the
                // branches above, never cleared, so they stay true after the player drops back
                // below a threshold.
                theLevel21LevelManager.objOne = true;
            }
        }
        else if(endlvlname == "Level 24")
        {
            MissionImage1.SetActive(false);
            MissionImage2.SetActive(true);
            // Level 24 is time-based with thresholds 180, 360 and 540.
            slider.maxValue = 540;
            // Dividing by 10 makes slider units equal seconds only when pointsPerSecond is 10:
            // then 1800 accumulated points after 180 s gives 180 and completes the first tier.
            slider.value = TimerObjective / 10;

            if (slider.value >= 540)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel21LevelManager.objThree = true;

                objFinished = true;

                objCompleted.SetActive(true);
                theLevel21Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                // Same completion steps as Level 21, saved under this level's own orb key.
                PlayerPrefs.SetInt("Level24OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel21LevelManager.coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", endlvlname);

                // The guard is shared across branches, but only one scene's branch runs in a given
                // scene, so it banks once per level.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel21LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }

                theLevel21LevelManager.sliderMax = true;
            }
            else if (slider.value >= 360)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective3.text = "Fly For 540s";
                }

                PlayerPrefs.SetInt("OrbNumber", 2);
                // Same rule as the other levels: a saved best of 3 is kept.
                if (PlayerPrefs.GetInt("Level24OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level24OrbNumber", 2);
                }
                theLevel21LevelManager.objTwo = true;
                
            }
            else if (slider.value >= 180)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective2.text = "Fly For 360s";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Raises the saved orb count for this level to 1 only when no better result is
                // saved.
                if (PlayerPrefs.GetInt("Level24OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level24OrbNumber", 1);
                }
                theLevel21LevelManager.objOne = true;
                
            }
        }
        else if(endlvlname == "Level 31")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);
            // Level 31 measures height, with thresholds 300, 600 and 900.
            slider.maxValue = 900;
            // Same offset as Level 21: y = -304.25 gives 300 and completes the first tier.
            slider.value = -4.25f - theLevel21Player.transform.position.y;

            if (slider.value >= 900)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel21LevelManager.objThree = true;

                objFinished = true;

                objCompleted.SetActive(true);
                theLevel21Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level31OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel21LevelManager.coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", endlvlname);

                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel21LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }

                // Set on each frame at the top; cleared again if height drops below 900 and a
                // lower tier runs.
                theLevel21LevelManager.sliderMax = true;
            }
            else if (slider.value >= 600)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective3.text = "Fly 900 Meters";
                }


                PlayerPrefs.SetInt("OrbNumber", 2);
                if (PlayerPrefs.GetInt("Level31OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level31OrbNumber", 2);
                }
                theLevel21LevelManager.objTwo = true;
            }
            else if (slider.value >= 300)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective2.text = "Fly 600 Meters";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                if (PlayerPrefs.GetInt("Level31OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level31OrbNumber", 1);
                }
                theLevel21LevelManager.objOne = true;
            }
        }
        else if (endlvlname == "Level 34")
        {
            MissionImage1.SetActive(false);
            MissionImage2.SetActive(true);
            // Level 34 measures time, with thresholds 200, 400 and 600 in tenths of accumulated
            // points.
            slider.maxValue = 600;
            slider.value = TimerObjective / 10;

            // Reachable only while the timer still grows, because objFinished freezes
            // TimerObjective once this tier is hit.
            if (slider.value >= 600)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel21LevelManager.objThree = true;

                objFinished = true;

                objCompleted.SetActive(true);
                theLevel21Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level34OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel21LevelManager.coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", endlvlname);

                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel21LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }

                theLevel21LevelManager.sliderMax = true;
            }
            else if (slider.value >= 400)
            {
                theLevel21LevelManager.sliderMax = false;
                SecondObjNo.SetActive(false);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                // Uses the same countdown field as every other level's second tier; only one
                // level's branch runs in a given scene.
                objectiveScreenCountdown1 -= Time.deltaTime;
                if (objectiveScreenCountdown1 <= 0)
                {
                    ThirdObjScreen.SetActive(false);
                }
                else
                {
                    ThirdObjScreen.SetActive(true);
                    objective3.text = "Fly For 600s";
                }


                PlayerPrefs.SetInt("OrbNumber", 2);
                if (PlayerPrefs.GetInt("Level34OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level34OrbNumber", 2);
                }
                theLevel21LevelManager.objTwo = true;
            }
            else if (slider.value >= 200)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective2.text = "Fly For 400s";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Below 2 covers an unsaved level, so the first completion here records 1.
                if (PlayerPrefs.GetInt("Level34OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level34OrbNumber", 1);
                }
                theLevel21LevelManager.objOne = true;
            }
        }
        else if (endlvlname == "Level 37")
        {
            MissionImage1.SetActive(true);
            MissionImage2.SetActive(false);
            // Level 37 measures height, with thresholds 400, 800 and 1200.
            slider.maxValue = 1200;
            // y = -1204.25 gives 1200, the value that completes the level.
            slider.value = -4.25f - theLevel21Player.transform.position.y;

            if (slider.value >= 1200)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);
                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);
                theLevel21LevelManager.objThree = true;

                objFinished = true;

                objCompleted.SetActive(true);
                theLevel21Player.gameObject.SetActive(true);

                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level37OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel21LevelManager.coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", endlvlname);

                // Adds the run's coins to the saved total once, guarded as in the other levels.
                if (!coinsBanked)
                {
                    coinHolder = PlayerPrefs.GetInt("CoinHolder");
                    coinHolder += theLevel21LevelManager.coinCount;
                    PlayerPrefs.SetInt("CoinHolder", coinHolder);
                    coinsBanked = true;
                }

                theLevel21LevelManager.sliderMax = true;
            }
            else if (slider.value >= 800)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective3.text = "Fly 1200 Meters";
                }


                PlayerPrefs.SetInt("OrbNumber", 2);
                // Keeps a best of 3 already saved for Level 37.
                if (PlayerPrefs.GetInt("Level37OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level37OrbNumber", 2);
                }
                theLevel21LevelManager.objTwo = true;
            }
            else if (slider.value >= 400)
            {
                theLevel21LevelManager.sliderMax = false;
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
                    objective2.text = "Fly 800 Meters";
                }

                PlayerPrefs.SetInt("OrbNumber", 1);
                // Raises Level 37's saved orb count to 1 only when nothing better is saved.
                if (PlayerPrefs.GetInt("Level37OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level37OrbNumber", 1);
                }
                theLevel21LevelManager.objOne = true;
            }
        }
    }
}
