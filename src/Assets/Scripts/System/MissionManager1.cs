/*
 * Builds the world-selection screen from saved progress and sends the player on to other scenes.
 * On start it adds up each level's saved orb count into one total per world, updates each world's
 * best score from its last game-over score, and writes all of these back to PlayerPrefs. It then
 * shows the counts and scores in the Text fields, and locks or unlocks three of the worlds based
 * only on level 20's orb count. After that, Update and the public button methods only load scenes.
 * The Escape key also plays a sound, but only the first time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MissionManager1 : MonoBehaviour
{
    public int selectedLevel;
    public Text storeCoinText, storeTokenText, SETokenCount, SEHighSCore, VCTokenCount, VCHighScore, TTTokenCount, TTHighScore, SGTokenCount, SGHighScore;

    public int VCTokencount, SETokencount, TTTokencount, SGTokencount;


    public float SEHighscore, VCHighscore, TTHighscore, SGHighscore;

    public int Level20OrbNumber;


    public GameObject VinnCityCover, VinnCityBase, ToyTowerCover, ToyTowerBase, SGBase, SGCover;

    public bool test;

    public AudioSource backSound;

    /// <summary>
    /// Latches to true on the first playSoundOnce call and is never reset here, so the sound plays
    /// at most once while this component exists.
    /// </summary>
    public bool playingSoundOnce;
    /// <summary>
    /// The flag is set after the check rather than inside it. Either way, every later call does
    /// nothing.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
            
        }
        playingSoundOnce = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Levels 21 to 40 make up this world's total. PlayerPrefs.GetInt returns 0 for a missing
        // key, so levels that were never saved add nothing.
        PlayerPrefs.SetInt("VCTotalOrbs", PlayerPrefs.GetInt("Level21OrbNumber") + PlayerPrefs.GetInt("Level22OrbNumber") + PlayerPrefs.GetInt("Level23OrbNumber") + PlayerPrefs.GetInt("Level24OrbNumber") + PlayerPrefs.GetInt("Level25OrbNumber") + PlayerPrefs.GetInt("Level26OrbNumber") + PlayerPrefs.GetInt("Level27OrbNumber") + PlayerPrefs.GetInt("Level28OrbNumber") + PlayerPrefs.GetInt("Level29OrbNumber") + PlayerPrefs.GetInt("Level30OrbNumber") + PlayerPrefs.GetInt("Level31OrbNumber") + PlayerPrefs.GetInt("Level32OrbNumber") + PlayerPrefs.GetInt("Level33OrbNumber") + PlayerPrefs.GetInt("Level34OrbNumber") + PlayerPrefs.GetInt("Level35OrbNumber") + PlayerPrefs.GetInt("Level36OrbNumber") + PlayerPrefs.GetInt("Level37OrbNumber") + PlayerPrefs.GetInt("Level38OrbNumber") + PlayerPrefs.GetInt("Level39OrbNumber") + PlayerPrefs.GetInt("Level40OrbNumber"));
        // Levels 1 to 20 are summed here. For example, if only Level1OrbNumber = 3 and
        // Level2OrbNumber = 2 are saved, SETotalOrbs becomes 5 and the label below reads "5/60".
        PlayerPrefs.SetInt("SETotalOrbs", PlayerPrefs.GetInt("Level1OrbNumber") + PlayerPrefs.GetInt("Level2OrbNumber") + PlayerPrefs.GetInt("Level3OrbNumber") + PlayerPrefs.GetInt("Level4OrbNumber") + PlayerPrefs.GetInt("Level5OrbNumber") + PlayerPrefs.GetInt("Level6OrbNumber") + PlayerPrefs.GetInt("Level7OrbNumber") + PlayerPrefs.GetInt("Level8OrbNumber") + PlayerPrefs.GetInt("Level9OrbNumber") + PlayerPrefs.GetInt("Level10OrbNumber") + PlayerPrefs.GetInt("Level11OrbNumber") + PlayerPrefs.GetInt("Level12OrbNumber") + PlayerPrefs.GetInt("Level13OrbNumber") + PlayerPrefs.GetInt("Level14OrbNumber") + PlayerPrefs.GetInt("Level15OrbNumber") + PlayerPrefs.GetInt("Level16OrbNumber") + PlayerPrefs.GetInt("Level17OrbNumber") + PlayerPrefs.GetInt("Level18OrbNumber") + PlayerPrefs.GetInt("Level19OrbNumber") + PlayerPrefs.GetInt("Level20OrbNumber"));
        // Levels 41 to 60 are summed here, and levels 61 to 80 on the next line, so each world
        // covers a block of twenty level numbers.
        PlayerPrefs.SetInt("TTTotalOrbs", PlayerPrefs.GetInt("Level41OrbNumber") + PlayerPrefs.GetInt("Level42OrbNumber") + PlayerPrefs.GetInt("Level43OrbNumber") + PlayerPrefs.GetInt("Level44OrbNumber") + PlayerPrefs.GetInt("Level45OrbNumber") + PlayerPrefs.GetInt("Level46OrbNumber") + PlayerPrefs.GetInt("Level47OrbNumber") + PlayerPrefs.GetInt("Level48OrbNumber") + PlayerPrefs.GetInt("Level49OrbNumber") + PlayerPrefs.GetInt("Level50OrbNumber") + PlayerPrefs.GetInt("Level51OrbNumber") + PlayerPrefs.GetInt("Level52OrbNumber") + PlayerPrefs.GetInt("Level53OrbNumber") + PlayerPrefs.GetInt("Level54OrbNumber") + PlayerPrefs.GetInt("Level55OrbNumber") + PlayerPrefs.GetInt("Level56OrbNumber") + PlayerPrefs.GetInt("Level57OrbNumber") + PlayerPrefs.GetInt("Level58OrbNumber") + PlayerPrefs.GetInt("Level59OrbNumber") + PlayerPrefs.GetInt("Level60OrbNumber"));
        PlayerPrefs.SetInt("SGTotalOrbs", PlayerPrefs.GetInt("Level61OrbNumber") + PlayerPrefs.GetInt("Level62OrbNumber") + PlayerPrefs.GetInt("Level63OrbNumber") + PlayerPrefs.GetInt("Level64OrbNumber") + PlayerPrefs.GetInt("Level65OrbNumber") + PlayerPrefs.GetInt("Level66OrbNumber") + PlayerPrefs.GetInt("Level67OrbNumber") + PlayerPrefs.GetInt("Level68OrbNumber") + PlayerPrefs.GetInt("Level69OrbNumber") + PlayerPrefs.GetInt("Level70OrbNumber") + PlayerPrefs.GetInt("Level71OrbNumber") + PlayerPrefs.GetInt("Level72OrbNumber") + PlayerPrefs.GetInt("Level73OrbNumber") + PlayerPrefs.GetInt("Level74OrbNumber") + PlayerPrefs.GetInt("Level75OrbNumber") + PlayerPrefs.GetInt("Level76OrbNumber") + PlayerPrefs.GetInt("Level77OrbNumber") + PlayerPrefs.GetInt("Level78OrbNumber") + PlayerPrefs.GetInt("Level79OrbNumber") + PlayerPrefs.GetInt("Level80OrbNumber"));



        // Each total is read back from the key that was just written, so these labels show the
        // values saved this frame.
        VCTokencount = PlayerPrefs.GetInt("VCTotalOrbs");
        VCTokenCount.text = VCTokencount + "/60";

        SETokencount = PlayerPrefs.GetInt("SETotalOrbs");
        SETokenCount.text = SETokencount + "/60";

        TTTokencount = PlayerPrefs.GetInt("TTTotalOrbs");
        TTTokenCount.text = TTTokencount + "/60";

        SGTokencount = PlayerPrefs.GetInt("SGTotalOrbs");
        SGTokenCount.text = SGTokencount + "/60";


        // Promotes the last game-over score to the stored best only when it is strictly higher.
        // For example, a best of 900 and a last score of 1200 becomes 1200, while a last score of
        // 800 leaves 900 unchanged.
        if (PlayerPrefs.GetFloat("SEHighestScoreCount") < PlayerPrefs.GetFloat("SEGOScoreCount"))
        {
            PlayerPrefs.SetFloat("SEHighestScoreCount", PlayerPrefs.GetFloat("SEGOScoreCount"));
        }
        SEHighscore = PlayerPrefs.GetFloat("SEHighestScoreCount");
        // "N0" rounds to a whole number and adds group separators, so 12345.6 shows as "12,346" in
        // a culture that uses commas.
        SEHighSCore.text = string.Empty + SEHighscore.ToString("N0");

        if (PlayerPrefs.GetFloat("VCHighestScoreCount") < PlayerPrefs.GetFloat("VCGOScoreCount"))
        {
            PlayerPrefs.SetFloat("VCHighestScoreCount", PlayerPrefs.GetFloat("VCGOScoreCount"));
        }
        VCHighscore = PlayerPrefs.GetFloat("VCHighestScoreCount");
        VCHighScore.text = string.Empty + VCHighscore.ToString("N0");


        if (PlayerPrefs.GetFloat("TTHighestScoreCount") < PlayerPrefs.GetFloat("TTGOScoreCount"))
        {
            PlayerPrefs.SetFloat("TTHighestScoreCount", PlayerPrefs.GetFloat("TTGOScoreCount"));
        }
        TTHighscore = PlayerPrefs.GetFloat("TTHighestScoreCount");
        TTHighScore.text = string.Empty + TTHighscore.ToString("N0");


        if (PlayerPrefs.GetFloat("SGHighestScoreCount") < PlayerPrefs.GetFloat("SGGOScoreCount"))
        {
            PlayerPrefs.SetFloat("SGHighestScoreCount", PlayerPrefs.GetFloat("SGGOScoreCount"));
        }
        SGHighscore = PlayerPrefs.GetFloat("SGHighestScoreCount");
        SGHighScore.text = string.Empty + SGHighscore.ToString("N0");





        // This single saved count decides whether the other three worlds are open. No other
        // level's progress is checked.
        Level20OrbNumber = PlayerPrefs.GetInt("Level20OrbNumber");
        

        // Any count above zero unlocks all three worlds together. Each world's Cover and Base
        // objects are always set to opposite states, so exactly one of the two is active.
        if (Level20OrbNumber > 0)
        {
            VinnCityCover.SetActive(false);
            VinnCityBase.SetActive(true);

            ToyTowerCover.SetActive(false);
            ToyTowerBase.SetActive(true);


            SGCover.SetActive(false);
            SGBase.SetActive(true);
        }
        else
        {
            // With zero orbs, or no saved key, each cover is shown and its base hidden.
            ToyTowerCover.SetActive(true);
            ToyTowerBase.SetActive(false);


            VinnCityCover.SetActive(true);
            VinnCityBase.SetActive(false);


            SGCover.SetActive(true);
            SGBase.SetActive(false);
        }

        // Shows the saved coin and token balances with group separators. Both read as 0 if the
        // keys have never been saved.
        storeCoinText.text = PlayerPrefs.GetInt("CoinHolder").ToString("N0");
        storeTokenText.text = PlayerPrefs.GetInt("TokenHolder").ToString("N0");
    }


    // Update is called once per frame
    void Update()
    {

        // Escape plays the sound and then loads the main menu scene in the same frame.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            playSoundOnce();
            SceneManager.LoadScene("Main Menu 2");
        }
    }

    /// <summary>
    /// Loads the same scene as the Escape key, but without playing the sound.
    /// </summary>
    public void GoBack()
    {
        SceneManager.LoadScene("Main Menu 2");

    }

    /// <summary>
    /// Each world method loads that world's level-selection scene by name. The name must match a
    /// scene in the build settings, or the load fails.
    /// </summary>
    public void SunLightEstate()
    {
        SceneManager.LoadScene("SELevelSelection");
    }

    public void VinnCity()
    {
        SceneManager.LoadScene("VCLevelSelection");

    }

    public void ToyTower()
    {
        SceneManager.LoadScene("TTLevelSelection");

    }

    public void Singapore()
    {
        SceneManager.LoadScene("SGLevelSelection");


    }
    /// <summary>
    /// Opens the store scene. The balances shown above are only read here, never changed.
    /// </summary>
    public void Store()
    {
        SceneManager.LoadScene("Store");

    }

}
