/*
 * Accumulates the running score shown on screen; Level123LevelManager reads scoreCount when it
 * saves the game-over score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class endless123ScoreManager : MonoBehaviour
{
    public Text scoreText;
    public float scoreCount;
    public float pointsPerSecond;

    public Level123LevelManager theLevel123LevelManager;
    public Level123PlayerController theLevel123Player;

    public Level123PowerUpManager theLevel123PowerUpManager;
    public GameObject x2Score;
    public Animator x2ScoreBG;

    public string currentScene;

    // Start is called before the first frame update
    void Start()
    {
        currentScene = SceneManager.GetActiveScene().name;

    }

    // Update is called once per frame
    void Update()
    {
        // Points accrue only while no death or revive is in progress, since deathing covers both.
        if (theLevel123LevelManager.deathing == false)
        {

            if (theLevel123PowerUpManager.scorex2PowerActive)
            {
                // Doubled while the x2 power-up is active: at pointsPerSecond 10, one second adds
                // 20 instead of 10, and the x2 badge and its animator are turned on.
                scoreCount += pointsPerSecond * Time.deltaTime * 2;
                x2Score.SetActive(true);
                x2ScoreBG.enabled = true;
            }
            else
            {
                scoreCount += pointsPerSecond * Time.deltaTime;
                x2Score.SetActive(false);
                x2ScoreBG.enabled = false;
            }


            // The displayed value is rounded and prefixed with a space.
            scoreText.text = " " + Mathf.Round(scoreCount);
        }


    }
}
