using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
//--------------------------------
//This class manages the Level 50/60 scorecount, objectives, health of boss
//--------------------------------
public class fiftyScoreManager : MonoBehaviour
{

    //Declarations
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

    public Level50LevelManager theLevel50LevelManager;
    public Level50PlayerController theLevel50Player;
    public Level50PowerUpManager theLevel50PowerUpManager;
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
    public GameObject DeathBoss1;
    public bool posOnce;
    public float bossDeathTimer;
    public AudioSource BossSPLOSION;

    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;

    public GameObject MissionObj50;
    public GameObject MissionObj60;

    public Text Objectivetext;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //If the player is still alive, and the objective hasnt been completed, the scorecount will begin
        if (!theLevel50LevelManager.deathing & !objFinished)
        {
            //multiplier for the scorecount, which increments by 1 each second
            scoreCount = scoreCount + pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }

        string str = SceneManager.GetActiveScene().name;

        //If the scene is set to Level 50, it will manage accordingly
        if (str == "Level 50")
        {
            //Changes the objective screen words
            Objectivetext.text = "Defeat Jelly Boss";
            //Activation of the object above to manage the UI at the top of this level
            MissionObj50.SetActive(true);
            MissionObj60.SetActive(false);


            //Upon the success of this level, the 3 UI objective stars will be activated
            if (bossSlider.value <= 0f)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel50LevelManager.objThree = true;

                objFinished = true;

                theLevel50Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level50OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel50LevelManager.coinCount);
                PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", str);
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                if (!posOnce) coinHolder += theLevel50LevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
                PlayerPrefs.SetInt("NumberthShield", 0);


                bossPos = DeathBoss1.transform.position;
                DeathBoss1.SetActive(false);
                runOnce();
                theLevel50Player.canMove = false;
                bossDeathTimer += Time.deltaTime;
                if (bossDeathTimer <= 0.8f)
                {
                    bossySplosiony.SetActive(true);
                }
                else
                {
                    bossySplosiony.SetActive(false);
                    objCompleted.SetActive(true);
                    theLevel50LevelManager.sliderMax = true;


                }
            }



        }
        else if (str == "Level 60")
        {

            //Changes the objective screen words
            Objectivetext.text = "Defeat Red Jelly Boss";
            //Activation of the object above to manage the UI at the top of this level
            MissionObj50.SetActive(false);
            MissionObj60.SetActive(true);
            if (bossSlider.value <= 0f)
            {
                ThirdObjNo.SetActive(false);
                ThirdObjYes.SetActive(true);

                SecondObjYes.SetActive(true);
                FirstObjYes.SetActive(true);

                theLevel50LevelManager.objThree = true;

                objFinished = true;

                theLevel50Player.gameObject.SetActive(true);
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level60OrbNumber", 3);

                PlayerPrefs.SetInt("CoinCount", theLevel50LevelManager.coinCount);
                PlayerPrefs.SetFloat("TTGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", str);

                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                if (!posOnce) coinHolder += theLevel50LevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
                PlayerPrefs.SetInt("NumberthShield", 0);

                bossPos = DeathBoss1.transform.position;
                DeathBoss1.SetActive(false);
                runOnce();
                theLevel50Player.canMove = false;
                bossDeathTimer += Time.deltaTime;
                if (bossDeathTimer <= 0.8f)
                {
                    bossySplosiony.SetActive(true);
                }
                else
                {
                    bossySplosiony.SetActive(false);
                    objCompleted.SetActive(true);
                    theLevel50LevelManager.sliderMax = true;


                }

            }
        }
    }
    //Runs once upon the boss death
    public void runOnce()
    {
        if (!posOnce)
        {
            bossySplosiony.transform.position = bossPos;
            BossSPLOSION.Play();
        }
        posOnce = true;
    }
}
