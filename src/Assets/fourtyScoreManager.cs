/*
 * Adds to the score while the player is alive and the objective is unfinished. In the scene "Level
 * 40", once bossSlider reaches 0, it marks all objectives done, saves the results to PlayerPrefs,
 * hides the boss and stops the player moving. It then shows an explosion at the boss's last
 * position for 0.8 s before showing the completion screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fourtyScoreManager : MonoBehaviour
{
    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;
    public int coinHolder;
    public float objectiveScreenCountdown = 2f;

    public Slider slider;
    public GameObject FirstObjNo, FirstObjYes, SecondObjNo, SecondObjYes, ThirdObjNo, ThirdObjYes, SecondObjScreen, ThirdObjScreen;



    public Level40LevelManager theLevel40LevelManager;
    public Level40PlayerController theLevel40Player;
    public Level40PowerUpManager theLevel40PowerUpManager;
    public GameObject objCompleted;
    public bool objFinished;

    public float coinnyboi;
    public int objCoinValue;
    public bool nidaimeh;
    public float additionalScore;

    public bool doneBefore;

    public float objectiveScreenCountdown1 = 2f;
    public int numberthSliderTrigger;
    public Slider bossSlider;
    public Vector3 bossPos;
    public GameObject bossySplosiony, DeathBoss2, DeathBoss1;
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
        if(theLevel40LevelManager.deathing == false && objFinished == false)
        {
            // Example: 10 points per second over 2.5 s adds 25. The text shows the rounded value.
            scoreCount += pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }

        string sceneName = SceneManager.GetActiveScene().name;


        // This block runs every frame once the condition holds, so the PlayerPrefs writes repeat.
        // The coin add is guarded by posOnce, which runOnce sets later in the first frame, so
        // CoinHolder grows only once.
        if (sceneName == "Level 40" && bossSlider.value <= 0)
        {
            ThirdObjNo.SetActive(false);
            ThirdObjYes.SetActive(true);
            SecondObjYes.SetActive(true);
            FirstObjYes.SetActive(true);
            theLevel40LevelManager.objThree = true;
            objFinished = true;
            theLevel40Player.gameObject.SetActive(true);

            //Objective Things
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt("Level40OrbNumber", 3);
            PlayerPrefs.SetInt("CoinCount", theLevel40LevelManager.coinCount);
            PlayerPrefs.SetFloat("VCGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", sceneName);
            coinHolder = PlayerPrefs.GetInt("CoinHolder");
            if (!posOnce) coinHolder += theLevel40LevelManager.coinCount;
            PlayerPrefs.SetInt("CoinHolder", coinHolder);
            PlayerPrefs.SetInt("NumberthShield", 0);
            // The position is read before DeathBoss2 is hidden, and runOnce uses it to place the
            // explosion on the first frame.
            bossPos = DeathBoss2.transform.position;
            DeathBoss1.SetActive(false);
            DeathBoss2.SetActive(false);

            
            runOnce();
            theLevel40Player.canMove = false;

            // For the first 0.8 s the explosion is shown. After that it is hidden and the
            // completion screen appears.
            bossDeathTimer += Time.deltaTime;
            if(bossDeathTimer <= 0.8f)
            {
                
                bossySplosiony.SetActive(true);
                
                

            }
            else
            {
                bossySplosiony.SetActive(false);
                objCompleted.SetActive(true);
                theLevel40LevelManager.sliderMax = true;
            }
        }
        
    }

    /// <summary>
    /// Places and plays the explosion only once. Its posOnce flag also limits the coin add in
    /// Update to the first frame.
    /// </summary>
    public void runOnce()
    {
        if(posOnce == false)
        {
            bossySplosiony.transform.position = bossPos;
            BossSPLOSION.Play();
        }
        posOnce = true; 
    }
}
