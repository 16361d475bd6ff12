using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//--------------------------------
//This class manages the Level 70/80 scorecount and the boss's defeat, which completes the level with its 3 orbs
//--------------------------------
public class seventyScoreManager : MonoBehaviour
{
    //Declarations
    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;

    public Level70LevelManager theLevel70LevelManager;
    public Level70PlayerController theLevel70Player;
    public GameObject objCompleted;

    public bool objFinished;

    public Slider bossSlider;

    public Vector3 bossPos;
    public GameObject bossySplosiony;
    public GameObject DeathBoss1;
    public bool posOnce;
    public float bossDeathTimer;
    public AudioSource BossSPLOSION;

    // Update is called once per frame
    void Update()
    {
        //If the player is still alive, and the objective hasnt been completed, the scorecount will begin
        if (!theLevel70LevelManager.deathing & !objFinished)
        {
            scoreCount = scoreCount + pointsPerSecond * Time.deltaTime;
            scoreText.text = " " + Mathf.Round(scoreCount);
        }

        //Upon the boss's defeat: the 3 orbs of the level (Level70OrbNumber or Level80OrbNumber), then the boss explodes and the level ends
        if (bossSlider.value <= 0f)
        {
            string str = SceneManager.GetActiveScene().name;

            theLevel70LevelManager.objThree = true;
            objFinished = true;

            theLevel70Player.gameObject.SetActive(true);
            PlayerPrefs.SetInt("OrbNumber", 3);
            PlayerPrefs.SetInt(str.Replace(" ", "") + "OrbNumber", 3);

            PlayerPrefs.SetInt("CoinCount", theLevel70LevelManager.coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", scoreCount);
            PlayerPrefs.SetString("EndthLevel", str);
            if (!posOnce) PlayerPrefs.SetInt("CoinHolder", PlayerPrefs.GetInt("CoinHolder") + theLevel70LevelManager.coinCount);
            PlayerPrefs.SetInt("NumberthShield", 0);

            bossPos = DeathBoss1.transform.position;
            DeathBoss1.SetActive(false);
            runOnce();
            theLevel70Player.canMove = false;
            bossDeathTimer += Time.deltaTime;
            if (bossDeathTimer <= 0.8f)
            {
                bossySplosiony.SetActive(true);
            }
            else
            {
                bossySplosiony.SetActive(false);
                objCompleted.SetActive(true);
                theLevel70LevelManager.sliderMax = true;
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
