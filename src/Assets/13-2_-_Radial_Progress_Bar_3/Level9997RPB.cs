/*
 * Drives a radial power-up timer: every frame it reads the active power-up's countdown from the
 * power-up manager, scales the countdown and the saved power-up length by 10, and sets the loading
 * bar's fill to their ratio. Only one flag is served per frame, checked in the order double coin,
 * shield, golden shield.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level9997RPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField]
    public float currentAmount;

    [SerializeField]
    private float speed;

    /// <summary>
    /// Denominator for the fill. When no flag is set, neither it nor currentAmount changes, so the
    /// bar keeps its last fill.
    /// </summary>
    public int division;

    public Level9997PowerUpManager theLevel9997PowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower; 
    public bool GoldenShieldPower; 

    void Start()
    {

    }

    // Update is called once per frame
    void Update() {

        if (Coinx2Power) {
            currentAmount = theLevel9997PowerUpManager.x2CoinCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("DoubleCoinLength")) {
                // Example: a saved length of 10 gives 100, and a countdown of 7.5 gives
                // currentAmount 75, so the fill is about 0.75, less the small speed term.
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            } else {
                division = 100;
            }
        }
        else if (ShieldPower)
        {
            currentAmount = theLevel9997PowerUpManager.NormalShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
            }
            else
            {
                division = 100;
            }
        }
        else if (GoldenShieldPower)
        {
            currentAmount = theLevel9997PowerUpManager.NormalShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
            }
            else
            {
                division = 100;
            }
        }

        // Unity clamps fillAmount to the range 0 to 1, so a countdown longer than the saved length
        // shows a full ring.
        LoadingBar.GetComponent<Image>().fillAmount = (currentAmount / division);
    }
}
