/*
 * Keeps the running score for Level 20 and, once the boss health slider reaches zero, completes
 * the level: it marks every objective done, saves coins and score to PlayerPrefs, plays the boss
 * explosion and, after 0.8 seconds, shows the completion screen. runOnce and the posOnce flag keep
 * the one-time parts from repeating, since the completion branch runs again every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class twentyScoreManager : MonoBehaviour {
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
    public float objectiveScreenCountdown = 2f;
    public float objectiveScreenCountdown1 = 2f;
    public Level20LevelManager theLevel20LevelManager;
    public Level20PlayerController theLevel20Player;
    public Level20PowerUpManager theLevel20PowerUpManager;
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


    // Use this for initialization
    void Start()
    {
      
      
    }

    // Update is called once per frame
    void Update()
    {
        if (!theLevel20LevelManager.deathing && !objFinished)
        {
            // Score grows by pointsPerSecond per second of play and stops once the player is dying
            // or the objective is finished.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }


        string theCurrentScene1 = SceneManager.GetActiveScene().name;
        if (theCurrentScene1 == "Level 20" && bossSlider.value <= 0)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);

            SecondObjYes.SetActive(true);

            FirstObjYes.SetActive(true);
            theLevel20LevelManager.objThree = true;
            objFinished = true;

            theLevel20Player.gameObject.SetActive(true);

        



                // These PlayerPrefs writes repeat on every frame of the completion branch.
                PlayerPrefs.SetInt("OrbNumber", 3);
                PlayerPrefs.SetInt("Level20OrbNumber", 3);
                PlayerPrefs.SetInt("CoinCount", theLevel20LevelManager.coinCount);

                PlayerPrefs.SetFloat("SEGOScoreCount", scoreCount);

                PlayerPrefs.SetString("EndthLevel", theCurrentScene1);

                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                // posOnce is still false only on the first completion frame, because runOnce sets
                // it below, so the level's coins are added to CoinHolder once; a holder of 100
                // with 25 collected becomes 125 and stays there.
                if (!posOnce) coinHolder += theLevel20LevelManager.coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);

                PlayerPrefs.SetInt("NumberthShield", 0);

        





            // The boss position is taken before hiding it so runOnce can place the explosion
            // there.
            bossPos = DeathBoss2.transform.position;
            DeathBoss1.SetActive(false);
            DeathBoss2.SetActive(false);
            runOnce();
            theLevel20Player.canMove = false;



            bossDeathTimer += Time.deltaTime;

                // bossDeathTimer counts up on each completion frame; the explosion shows while it
                // is at most 0.8 seconds, then the completion screen replaces it.
                if (bossDeathTimer <= 0.8f) { 
                bossySplosiony.SetActive(true);
                    
            }

            else
            {
                bossySplosiony.SetActive(false);
                objCompleted.SetActive(true);
                theLevel20LevelManager.sliderMax = true;
            }



 


        }


    }

    public void runOnce()
    {
        // Only the first call moves the explosion and plays its sound.
        if (!posOnce) {
            bossySplosiony.transform.position = bossPos;
            BossSPLOSION.Play();
            

        }

  

        posOnce = true;

    }




}
