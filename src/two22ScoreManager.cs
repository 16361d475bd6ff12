/*
 * Runs the score counter and a coin-objective progress bar for four scenes that share the Level22
 * managers. Start may seed the score from a saved value. Each Update then grows the score with
 * time unless the level manager reports death or the objective is done. It also picks thresholds
 * by active scene name and advances the slider while the scene's power-up is active and Looting is
 * true. Thresholds at one third, two thirds and all of the maximum tick objective markers, briefly
 * show the next objective, set level-manager flags and save progress to PlayerPrefs. The top tier
 * stops score growth and adds the run's coins once to a stored total.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class two22ScoreManager : MonoBehaviour
{
    public Text scoreText;
    /// <summary>
    /// Running score kept as a float and shown rounded, so 12.6 displays as " 13".
    /// </summary>
    public float scoreCount;
    /// <summary>
    /// Points added per second of game time; multiplied by Time.deltaTime each frame so growth does
    /// not depend on frame rate.
    /// </summary>
    public float pointsPerSecond;
    public int coinHolder;
    /// <summary>
    /// Its maxValue is reassigned every frame according to the scene, and its value is compared
    /// against fixed fractions of that maximum.
    /// </summary>
    public Slider slider;
    public GameObject FirstObjNo;
    public GameObject FirstObjYes;
    public GameObject SecondObjNo;
    public GameObject SecondObjYes;
    public GameObject ThirdObjNo;
    public GameObject ThirdObjYes;
    public Level22LevelManager theLevel22LevelManager;
    public Level22PlayerController theLevel22Player;
    public Level22PowerUpManager theLevel22PowerUpManager;
    public GameObject objCompleted;
    public bool objFinished;
    public GameObject SecondObjScreen;
    public GameObject ThirdObjScreen;
    /// <summary>
    /// Seconds the second-objective screen stays visible; it counts down only on frames spent in
    /// the lowest tier and is never reset here, so the screen shows just once.
    /// </summary>
    public float objectiveScreenCountdown = 2;
    /// <summary>
    /// Same timer for the third-objective screen, counted down only while in the middle tier.
    /// </summary>
    public float objectiveScreenCountdown1 = 2;
    public Text objective2;
    public Text objective3;
    /// <summary>
    /// Overwritten every frame with the level manager's coin count.
    /// </summary>
    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public bool sliderTrigger;
    public bool firstSliderTrigger;
    public bool secondSliderTrigger;
    public bool thirdSliderTrigger;
    public int hatsudouCoinSpinnerBefore;
    public float additionalScore;
    /// <summary>
    /// True when Start loaded a saved score.
    /// </summary>
    public bool doneBefore;
    /// <summary>
    /// Gates slider growth: the bar advances only on frames where this is true and the scene's
    /// power-up is active.
    /// </summary>
    public bool Looting;
    public int suppliedFromMoonCoinCount;
    public int prevTempoMoonCoinCount;
    public GameObject Mission1;
    public GameObject Mission2;
    /// <summary>
    /// The top tier keeps running every frame after completion, so this flag ensures this run's
    /// coins are added to the saved CoinHolder total only once.
    /// </summary>
    private bool coinHolderCredited;


    void Start()
    {
				// A missing key reads as 0, so the score keeps its Inspector value unless a saved
				// value of 1 or more is present.
				hatsudouCoinSpinnerBefore = PlayerPrefs.GetInt ("ActivatedCoinSpinner");
				if (hatsudouCoinSpinnerBefore >= 1)
				{
								// Replaces rather than adds to scoreCount, and refreshes the text
								// at once so it is correct before the first Update.
								additionalScore = PlayerPrefs.GetFloat ("Level3TempoScoreCount");
								scoreCount = additionalScore;
								scoreText.text = " " + Mathf.Round (scoreCount);
								doneBefore = true;
				}
    }
    void Update()
    {
				coinnyboi = theLevel22LevelManager.coinCount;

				// Score grows only while the player is alive and the objective is unfinished;
				// objFinished set by a top tier freezes the shown score.
				if (!theLevel22LevelManager.deathing && !objFinished)
                {
										if (doneBefore)
                    {
                        // Both branches add the same amount: at 10 points per second and 60 frames
                        // per second, each frame adds about 0.167.
                        scoreCount += pointsPerSecond * Time.deltaTime;
                        scoreText.text = " " + Mathf.Round(scoreCount);
                    }
					else if (!doneBefore)
                    {
                        scoreCount += pointsPerSecond * Time.deltaTime;
                        scoreText.text = " " + Mathf.Round(scoreCount);
					}
                }

        // The scene name selects the thresholds and the power-up; any other scene gets only the
        // score update above.
        var level = SceneManager.GetActiveScene().name;
				if (level == "Level 22") 
				{
						// maxValue is set before the increment, so Unity's Slider clamps value to
						// 600 and the >= 600 test can be met exactly.
						slider.maxValue = 600;
						Mission1.SetActive (true);
						Mission2.SetActive (false);
						// Adds 2 per frame, not per coin, while double-coin is active and Looting
						// holds; 300 such frames fill the bar to 600.
						if (theLevel22PowerUpManager.Coinx2Active && Looting) {
								slider.value += 2;
						}
								// Tiers are tested highest first with else-if, so only the highest
								// tier reached runs each frame: 200, 400 and 600 are one third,
								// two thirds and all of 600.
								if (slider.value >= 600) 
						{
								ThirdObjNo.SetActive (false);
								ThirdObjYes.SetActive (true);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								// Completion shows all three markers, sets the level-manager flags
								// and saves this run's coin count and score; the block repeats
								// every frame while the slider stays full.
								theLevel22LevelManager.objThree = true;
								objFinished = true;
								objCompleted.SetActive (true);
								theLevel22Player.gameObject.SetActive (true);
								PlayerPrefs.SetInt ("OrbNumber", 3);
								PlayerPrefs.SetInt ("Level22OrbNumber", 3);
								//Level 22
								PlayerPrefs.SetInt ("CoinCount", theLevel22LevelManager.coinCount);
								PlayerPrefs.SetFloat ("VCGOScoreCount", scoreCount);

								PlayerPrefs.SetString ("EndthLevel", level);

								if (!coinHolderCredited) {
										coinHolderCredited = true;
										// Reads the stored total fresh, adds this run's coins and
										// writes it back; for example, stored 1200 plus 150
										// collected saves 1350.
										coinHolder = PlayerPrefs.GetInt ("CoinHolder");

										coinHolder = coinHolder + theLevel22LevelManager.coinCount;
										PlayerPrefs.SetInt ("CoinHolder", coinHolder);
								}
								// sliderMax is true only in the top tier; the lower tiers reset it
								// to false.
								theLevel22LevelManager.sliderMax = true;
						}
						else if (slider.value >= 400)
						{
								theLevel22LevelManager.sliderMax = false;
								SecondObjNo.SetActive (false);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								// While the timer is above zero, the screen shows the next goal;
								// once it reaches zero, the screen is hidden.
								objectiveScreenCountdown1 -= Time.deltaTime;
								if (objectiveScreenCountdown1 <= 0) 
								{ThirdObjScreen.SetActive (false);}
								else{ThirdObjScreen.SetActive (true);
								objective3.text = "Collect 600 Coins With Double Coin";}
								// OrbNumber records this run's tier outright, but the per-level
								// best is only raised, so a stored 3 stays 3.
								PlayerPrefs.SetInt ("OrbNumber", 2);
								if (PlayerPrefs.GetInt ("Level22OrbNumber") < 3) {
										PlayerPrefs.SetInt ("Level22OrbNumber", 2);
								}
								theLevel22LevelManager.objTwo = true;
						} 
						else if (slider.value >= 200)
						{
								theLevel22LevelManager.sliderMax = false;
								FirstObjNo.SetActive (false);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown -= Time.deltaTime;
								if (objectiveScreenCountdown <= 0) {
										SecondObjScreen.SetActive (false);
								} else {
										SecondObjScreen.SetActive (true);
										objective2.text = "Collect 400 Coins With Double Coin";
								}
								PlayerPrefs.SetInt ("OrbNumber", 1);
								// A stored 2 or 3 is kept; only a lower or missing value becomes
								// 1.
								if (PlayerPrefs.GetInt ("Level22OrbNumber") < 2) {
										PlayerPrefs.SetInt ("Level22OrbNumber", 1);
								}
								theLevel22LevelManager.objOne = true;
						}
				} 
				else if (level == "Level 23")
				{
						// Level 23 uses a 300 maximum with tiers at 100, 200 and 300.
						slider.maxValue = 300;
						Mission1.SetActive (false);
						Mission2.SetActive (true);
						// && binds tighter than ||, so this reads (shield && Looting) || (golden
						// shield && Looting): either shield adds 1 per frame while Looting.
						if (theLevel22PowerUpManager.shieldPowerActive && Looting || theLevel22PowerUpManager.goldenShieldPowerActive && Looting) 
						{
								slider.value += 1;
						}
						// Same completion steps as Level 22, with the best saved under
						// Level23OrbNumber.
						if (slider.value >= 300) 
						{
								ThirdObjNo.SetActive (false);
								ThirdObjYes.SetActive (true);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								theLevel22LevelManager.objThree = true;
								objFinished = true;
								objCompleted.SetActive (true);
								theLevel22Player.gameObject.SetActive (true);
								PlayerPrefs.SetInt ("OrbNumber", 3);
								PlayerPrefs.SetInt ("Level23OrbNumber", 3);
								PlayerPrefs.SetInt ("CoinCount", theLevel22LevelManager.coinCount);
								PlayerPrefs.SetFloat ("VCGOScoreCount", scoreCount);

								PlayerPrefs.SetString ("EndthLevel", level);

								if (!coinHolderCredited) {
										coinHolderCredited = true;
										coinHolder = PlayerPrefs.GetInt ("CoinHolder");

										coinHolder = coinHolder + theLevel22LevelManager.coinCount;
										PlayerPrefs.SetInt ("CoinHolder", coinHolder);
								}
								theLevel22LevelManager.sliderMax = true;
						}
						else if (slider.value >= 200)
						{
								theLevel22LevelManager.sliderMax = false;
								SecondObjNo.SetActive (false);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown1 -= Time.deltaTime;
								if (objectiveScreenCountdown1 <= 0) {ThirdObjScreen.SetActive (false);}
								else{ThirdObjScreen.SetActive (true);
								objective3.text = "Collect 300 Coins With Shield";}
								PlayerPrefs.SetInt ("OrbNumber", 2);
								if (PlayerPrefs.GetInt ("Level23OrbNumber") < 3) {
										PlayerPrefs.SetInt ("Level23OrbNumber", 2);
								}
								theLevel22LevelManager.objTwo = true;
						} 
						else if (slider.value >= 100)
						{
								theLevel22LevelManager.sliderMax = false;
								FirstObjNo.SetActive (false);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown -= Time.deltaTime;
								if (objectiveScreenCountdown <= 0) 
								{	
										SecondObjScreen.SetActive (false);} 
								else 
								{
										SecondObjScreen.SetActive (true);
										// The text always names the next tier's target, here 200.
										objective2.text = "Collect 200 Coins With Shield";
								}
								PlayerPrefs.SetInt ("OrbNumber", 1);
								if (PlayerPrefs.GetInt ("Level23OrbNumber") < 2) {
										PlayerPrefs.SetInt ("Level23OrbNumber", 1);
								}
								theLevel22LevelManager.objOne = true;
						}
				} 
				else if (level == "Level 33")
				{
						// Level 33 uses a 450 maximum with tiers at 150, 300 and 450; at 1 per
						// frame the bar fills after 450 shielded looting frames.
						slider.maxValue = 450;
						Mission1.SetActive (false);
						Mission2.SetActive (true);
						if (theLevel22PowerUpManager.shieldPowerActive && Looting || theLevel22PowerUpManager.goldenShieldPowerActive && Looting) 
						{
								slider.value += 1;
						}
						if (slider.value >= 450) 
						{
								ThirdObjNo.SetActive (false);
								ThirdObjYes.SetActive (true);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								theLevel22LevelManager.objThree = true;
								objFinished = true;
								objCompleted.SetActive (true);
								theLevel22Player.gameObject.SetActive (true);
								PlayerPrefs.SetInt ("OrbNumber", 3);
								PlayerPrefs.SetInt ("Level33OrbNumber", 3);
								PlayerPrefs.SetInt ("CoinCount", theLevel22LevelManager.coinCount);
								PlayerPrefs.SetFloat ("VCGOScoreCount", scoreCount);

								PlayerPrefs.SetString ("EndthLevel", level);

								if (!coinHolderCredited) {
										coinHolderCredited = true;
										coinHolder = PlayerPrefs.GetInt ("CoinHolder");

										coinHolder = coinHolder + theLevel22LevelManager.coinCount;
										PlayerPrefs.SetInt ("CoinHolder", coinHolder);
								}
								theLevel22LevelManager.sliderMax = true;
						}
						else if (slider.value >= 300)
						{
								theLevel22LevelManager.sliderMax = false;
								SecondObjNo.SetActive (false);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown1 -= Time.deltaTime;
								if (objectiveScreenCountdown1 <= 0) 
								{ThirdObjScreen.SetActive (false);}
								else
										{ThirdObjScreen.SetActive (true);
										objective3.text = "Collect 450 Coins With Shield";}
								PlayerPrefs.SetInt ("OrbNumber", 2);
								if (PlayerPrefs.GetInt ("Level33OrbNumber") < 3) {
										PlayerPrefs.SetInt ("Level33OrbNumber", 2);
								}
								theLevel22LevelManager.objTwo = true;
						} 
						else if (slider.value >= 150)
						{
								theLevel22LevelManager.sliderMax = false;
								FirstObjNo.SetActive (false);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown -= Time.deltaTime;
								if (objectiveScreenCountdown <= 0) 
								{SecondObjScreen.SetActive (false);}
								else 
								{
										SecondObjScreen.SetActive (true);
										objective2.text = "Collect 300 Coins With Shield";
								}
								PlayerPrefs.SetInt ("OrbNumber", 1);
								if (PlayerPrefs.GetInt ("Level33OrbNumber") < 2) {
										PlayerPrefs.SetInt ("Level33OrbNumber", 1);
								}
								theLevel22LevelManager.objOne = true;
						}
				}
				else if (level == "Level 35") 
				{
						// Level 35 uses a 900 maximum with tiers at 300, 600 and 900; at 2 per
						// frame, double-coin looting needs 450 frames to fill it.
						slider.maxValue = 900;
						Mission1.SetActive (true);
						Mission2.SetActive (false);
						if (theLevel22PowerUpManager.Coinx2Active && Looting) {
								slider.value += 2;
						}
						if (slider.value >= 900) 
						{
								ThirdObjNo.SetActive (false);
								ThirdObjYes.SetActive (true);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								theLevel22LevelManager.objThree = true;
								objFinished = true;
								objCompleted.SetActive (true);
								theLevel22Player.gameObject.SetActive (true);
								PlayerPrefs.SetInt ("OrbNumber", 3);
								PlayerPrefs.SetInt ("Level35OrbNumber", 3);
								PlayerPrefs.SetInt ("CoinCount", theLevel22LevelManager.coinCount);
								PlayerPrefs.SetFloat ("VCGOScoreCount", scoreCount);

								PlayerPrefs.SetString ("EndthLevel", level);

								if (!coinHolderCredited) {
										coinHolderCredited = true;
										coinHolder = PlayerPrefs.GetInt ("CoinHolder");

										coinHolder = coinHolder + theLevel22LevelManager.coinCount;
										PlayerPrefs.SetInt ("CoinHolder", coinHolder);
								}
								theLevel22LevelManager.sliderMax = true;
						}
						else if (slider.value >= 600)
						{
								theLevel22LevelManager.sliderMax = false;
								SecondObjNo.SetActive (false);
								SecondObjYes.SetActive (true);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown1 -= Time.deltaTime;
								if (objectiveScreenCountdown1 <= 0)
								{ThirdObjScreen.SetActive (false);}
								else
								{	ThirdObjScreen.SetActive (true);
										objective3.text = "Collect 900 Coins With Double Coin";}
								PlayerPrefs.SetInt ("OrbNumber", 2);
								// As in the other scenes, a stored best of 3 is never lowered to
								// 2.
								if (PlayerPrefs.GetInt ("Level35OrbNumber") < 3) {
										PlayerPrefs.SetInt ("Level35OrbNumber", 2);
								}
								theLevel22LevelManager.objTwo = true;
						} 
						else if (slider.value >= 300)
						{
								theLevel22LevelManager.sliderMax = false;
								FirstObjNo.SetActive (false);
								FirstObjYes.SetActive (true);
								objectiveScreenCountdown -= Time.deltaTime;
								if (objectiveScreenCountdown <= 0) 
								{SecondObjScreen.SetActive (false);}
								else 
								{
										SecondObjScreen.SetActive (true);
										objective2.text = "Collect 600 Coins With Double Coin";
								}
								PlayerPrefs.SetInt ("OrbNumber", 1);
								if (PlayerPrefs.GetInt ("Level35OrbNumber") < 2) {
										PlayerPrefs.SetInt ("Level35OrbNumber", 1);
								}
								theLevel22LevelManager.objOne = true;
						}
				
				}
    }
}
