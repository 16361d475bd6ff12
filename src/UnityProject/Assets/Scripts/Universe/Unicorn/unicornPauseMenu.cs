/*
 * Drives the unicorn level's pause screen and its confirm-before-leaving dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class unicornPauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public UniPlayerController theUniPlayer;
    public UnicornScoreManager theUnicornScoreManager;
    public GameObject AreYouSure;
    public string whereDidItComeFrom;

    public AudioSource countodowno;
    public AudioSource Muzik;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PauseGame()
    {
        // A time scale of 0 freezes time-scaled motion while the pause screen is up.
        Time.timeScale = 0;
        // Halves the current volume, so 0.8 becomes 0.4.
        Muzik.volume = Muzik.volume / 2;
        countodowno.Stop();
        thePauseScreen.SetActive(true);
        theUniPlayer.canMove = false;
    }

    public void BackToMap()
    {

        AreYouSure.SetActive(true);
    }
    public void AYSYes()
    {
        // Copies the scene name stored under SentFromScene to EndthLevel before loading Game Over,
        // so that key is set when that scene starts.
        whereDidItComeFrom = PlayerPrefs.GetString("SentFromScene");

        PlayerPrefs.SetString("EndthLevel", whereDidItComeFrom);

        SceneManager.LoadScene("Game Over");
    }
    public void AYSNo()
    {
        AreYouSure.SetActive(false);
    }
}
