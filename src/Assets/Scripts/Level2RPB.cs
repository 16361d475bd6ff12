/*
 * Each frame, sets a bar image's fill to the active power-up's remaining countdown from the
 * manager, divided by a stored length, both scaled by 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level2RPB : MonoBehaviour {
    public Transform LoadingBar;
    public Transform PowerUpImage;
    public float currentAmount;
    public int division;
    public Level2PowerUpManager theLevel2PowerUpManager;
    public bool Coinx2Power;
    public bool ShieldPower;
    public bool goldenShieldPower;
    private float speed = 10;

    // Start is called before the first frame update
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {

        // Only the first true flag is read; with none set, currentAmount keeps its last value.
        if (Coinx2Power == true) {
            currentAmount = theLevel2PowerUpManager.x2CoinCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
        } else if (ShieldPower == true) {
            currentAmount = theLevel2PowerUpManager.NormalShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
        } else if (goldenShieldPower == true) {
            currentAmount = theLevel2PowerUpManager.GoldenShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
        }

        if (PlayerPrefs.HasKey("DoubleCoinLength")) {
            // This one length is used for all three power-ups; e.g. a length of 8 gives 80, so a
            // countdown of 4 fills about 40/80 = 0.5.
            division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
        } else {
            division = 100;
        }

        LoadingBar.GetComponent<Image>().fillAmount = (currentAmount / division);
    }
}
