/*
 * Tracks the level-30 score. Once the boss health slider reaches zero in the Level 30 scene, it
 * marks all three objectives done, saves results to PlayerPrefs and plays the boss explosion
 * before showing the completion screen. Update handles both parts each frame. runOnce and the
 * posOnce flag limit the coin banking, the explosion placement and the sound to the first frame of
 * the win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class thirtyScoreManager : MonoBehaviour
{

    //scorecount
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
    public Level30LevelManager theLevel30LevelManager;
    public Level30PlayerController theLevel30Player;
    public Level30PowerUpManager theLevel30PowerUpManager;

    public GameObject objCompleted;

    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;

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

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        

        if (theLevel30LevelManager.deathing == false && objFinished == false)
        {
            // The score grows by pointsPerSecond each second, whatever the frame rate. At 5 points
            // per second and 60 fps, each frame adds about 0.083. It freezes once objFinished is
            // set.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }


        string sceneName = SceneManager.GetActiveScene().name;

        // The win block runs again on every frame after the boss dies, so the PlayerPrefs writes
        // repeat each frame.
        if(sceneName == "Level 30" && bossSlider.value <= 0)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theLevel30LevelManager.objThree = true;
            objFinished = true;

            theLevel30Player.gameObject.SetActive(true);

            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level30OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theLevel30LevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", sceneName);

            coinHolder = PlayerPrefs.GetInt("CoinHolder");
            // coinCount is added to the saved CoinHolder only while posOnce is false. runOnce sets
            // posOnce a few lines below, so the coins are banked once.
            if (!posOnce) coinHolder += theLevel30LevelManager.coinCount;
            PlayerPrefs.SetInt("CoinHolder", coinHolder);

            PlayerPrefs.SetInt("NumberthShield", 0);

            // The position is read before DeathBoss2 is hidden. runOnce uses it only on the first
            // pass.
            bossPos = DeathBoss2.transform.position;
            DeathBoss1.SetActive(false);
            DeathBoss2.SetActive(false);

            runOnce();

            theLevel30Player.canMove = false;
          
            // The timer starts on the win frame. For the first 0.8 seconds the explosion shows;
            // after that it is hidden and the completion screen appears.
            bossDeathTimer += Time.deltaTime;
            if (bossDeathTimer <= 0.8f)
            {
                bossySplosiony.SetActive(true);
            }
            else
            {
                bossySplosiony.SetActive(false);
                objCompleted.SetActive(true);
                theLevel30LevelManager.sliderMax = true;
            }



        }
      
    }

    public void runOnce() {
        // posOnce is set on every call, so the move and the sound happen only the first time.
        if (posOnce == false)
        {
            bossySplosiony.transform.position = bossPos;
            BossSPLOSION.Play();
        }
        posOnce = true;
    
    }
}
