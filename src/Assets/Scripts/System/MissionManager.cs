/*
 * Stores the chosen level number under the LevelSelector preference and moves between menu scenes.
 * Start resets the stored value to 1 whenever this scene opens. Each LevelN method writes its own
 * number, 1 to 9, before loading Character Selection, so the stored value is the last level
 * picked, or 1 if none was.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MissionManager : MonoBehaviour
{
    public int selectedLevel;
    

    // Start is called before the first frame update
    void Start()
    {

        PlayerPrefs.SetInt("LevelSelector", 1);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
        /// <summary>
        /// Returns to Main Menu 2 without changing LevelSelector.
        /// </summary>
        public void GoBack()
    {
        SceneManager.LoadScene("Main Menu 2");

    }

    /// <summary>
    /// The nine LevelN methods differ only in the number they store. selectedLevel mirrors that
    /// number on this component but is not read anywhere here.
    /// </summary>
    public void Level1()
    {
        selectedLevel = 1;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level2()
    {
        selectedLevel = 2;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }
    
     public void Level3()
    {
        selectedLevel = 3;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level4()
    {
        selectedLevel = 4;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level5()
    {
        selectedLevel = 5;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level6()
    {
        selectedLevel = 6;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level7()
    {
        selectedLevel = 7;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level8()
    {
        selectedLevel = 8;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }

    public void Level9()
    {
        selectedLevel = 9;
        PlayerPrefs.SetInt("LevelSelector", selectedLevel);
        SceneManager.LoadScene("Character Selection");

    }
}
