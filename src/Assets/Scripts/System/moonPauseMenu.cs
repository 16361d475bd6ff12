/*
 * Pauses the moon level and runs a confirm dialog for quitting to the Game Over scene. PauseGame
 * freezes time and player movement. BackToMap shows the dialog, and its yes handler leaves the
 * level while its no handler hides the dialog again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class moonPauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public MoonPlayerController theMoonPlayer;
    public MoonScoreManager theMoonScoreManager;

    public GameObject AreYouSure;

    public string whereDidItComeFrom;

    public AudioSource countodowno, Muzik;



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
        
        Time.timeScale = 0f;
        countodowno.Stop();
        // The volume halves on every call, so pausing twice from 1 leaves it at 0.25.
        Muzik.volume = Muzik.volume / 2;

        thePauseScreen.SetActive(true);


        theMoonPlayer.canMove = false;



    }




    public void BackToMap()
    {
        AreYouSure.SetActive(true);

    }

    public void AYSYes()
    {
        // Copies the scene name saved under SentFromScene into EndthLevel before loading Game
        // Over.
        whereDidItComeFrom = PlayerPrefs.GetString("SentFromScene");
        PlayerPrefs.SetString("EndthLevel", whereDidItComeFrom);
        SceneManager.LoadScene("Game Over");


    }

    public void AYSNo()
    {
        AreYouSure.SetActive(false);


    }

}
