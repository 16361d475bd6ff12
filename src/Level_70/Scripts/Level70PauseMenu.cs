/*
 * Handles pause-menu and death-screen buttons: pausing, the leave-confirmation panel, and buying a
 * revive with tokens through Level70LevelManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level70PauseMenu : MonoBehaviour
{
    public GameObject thePauseScreen;
    public Level70PlayerController theLevel70Player;
    public Level70LevelManager theLevel70LevelManager;
    public seventyPlatformGen theseventyPlatformGen;
    public GameObject AreYouSure;
    public int tokenCount;
    public GameObject NotEnoughTokens;
    
    public AudioSource countodowno;
    public AudioSource Muzik;
    public AudioSource bossMuzik;

    public void BackToMap(){
        AreYouSure.SetActive(true);
    }

    public void AYSNo(){
        AreYouSure.SetActive(false);
    }

    /// <summary>
    /// Works like Level70LevelManager.pauseWithBack, but without its backOnce guard or back sound.
    /// ResumeGame there doubles the volume back.
    /// </summary>
    public void PauseGame() {
        Time.timeScale = 0;
        countodowno.Stop(); //back might be fast
        if(theseventyPlatformGen.bossAppearTiming <= 0){
            bossMuzik.volume /=2;
        } else {
            Muzik.volume /=2;
        }
        thePauseScreen.SetActive(true);
        theLevel70Player.canMove = false;
    }

    public void TokenRevive(){
        if(PlayerPrefs.HasKey("TokenHolder")){
            tokenCount = PlayerPrefs.GetInt("TokenHolder");
            // The cost is 20 plus 20 per revive used. For example, 50 tokens with one revive used
            // pays 40 and leaves 10. A missing "TokenHolder" key counts as not enough.
            if (tokenCount < 20+(theLevel70LevelManager.noOfRevive*20)){
                NotEnoughTokens.SetActive(true);
                // Pauses the death countdown while NotEnoughTokens is shown; NoMoreTokens resumes
                // it.
                theLevel70LevelManager.onDeathActive = false;
            } else{
                tokenCount = tokenCount - (20+(theLevel70LevelManager.noOfRevive*20));
                PlayerPrefs.SetInt("TokenHolder", tokenCount);
                theLevel70LevelManager.onDeathActive = false;
                theLevel70LevelManager.Respawn();
            }
        } else {
            NotEnoughTokens.SetActive(true);
            theLevel70LevelManager.onDeathActive = false;
        }
    }

    public void NoMoreTokens(){
        NotEnoughTokens.SetActive(false);
        theLevel70LevelManager.onDeathActive = true;
    }
}
