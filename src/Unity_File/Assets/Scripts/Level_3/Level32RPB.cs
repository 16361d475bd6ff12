/*
 * Drives a radial loading bar for the current level power-up. Each frame it reads the matching
 * countdown from Level32PowerUpManager, multiplies it by ten, and divides by ten times the saved
 * duration to get a 0–1 Image fill amount. The three flags are checked in order, so if more than
 * one is set, the first one wins. Level32RadialPUImage reads the same flags to choose the icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level32RPB : MonoBehaviour {

    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField] public float currentAmount;
    [SerializeField] private float speed;
    public int division;

    public Level32PowerUpManager theLevel32PowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool GoldenShieldPower;

    // Start is called before the first frame update
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        if (Coinx2Power == true) {
            // Example: a countdown of 5 with a saved DoubleCoinLength of 10 gives about 50 over
            // 100, so the bar is roughly half full.
            currentAmount = theLevel32PowerUpManager.x2CoinCountdown;
            currentAmount *= 10;
            // The value is read fresh from the countdown every frame, so this subtraction only
            // trims the current frame's value and nothing builds up between frames.
            currentAmount -= speed * Time.deltaTime;

            if (PlayerPrefs.HasKey("DoubleCoinLength")) {
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            }
            else {
                // When no length has been saved, 100 is used, which matches a ten-unit countdown.
                division = 100;
            }
        }
        else if (ShieldPower == true) {
            currentAmount = theLevel32PowerUpManager.NormalShieldCountdown;
            currentAmount *= 10;
            currentAmount -= speed * Time.deltaTime;

            if(PlayerPrefs.HasKey("BlueShieldLength")) {
                division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
            }
            else {
                division = 100;
            }
        }
        else if (GoldenShieldPower == true) {
            currentAmount = theLevel32PowerUpManager.NormalShieldCountdown;
            currentAmount *= 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("BlueShieldLength")) {
                division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
            }
            else {
                division = 100;
            }
        }

       

        // If no flag is set, the values from the last frame (or the inspector) are reused.
        LoadingBar.GetComponent<Image>().fillAmount = (float)currentAmount / division;
    }
}
