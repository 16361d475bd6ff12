/*
 * Fills a radial bar with the time left on the active power-up. Each frame, Update picks the first
 * set flag among Coinx2Power, ShieldPower and GoldenShieldPower. It reads that power-up's
 * countdown from the assigned Level9999PowerUpManager and divides it by the stored length, both
 * scaled by 10, to set the Image fill. Level9999RadialPUImage reads the same flags in the same
 * order to pick the icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level9999RPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField]
    public float currentAmount;
    [SerializeField]
    private float speed;
    public int division;

    public Level9999PowerUpManager theLevel9999PowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool GoldenShieldPower;

    void Start()
    {
       
    }

    void Update()
    {
        if(Coinx2Power==true)
        {

            // Countdown and length are both multiplied by 10, so the ratio stays countdown over
            // length. For example, 5 left of a stored length of 10 gives 50 / 100, a half-full
            // bar.
            currentAmount = theLevel9999PowerUpManager.x2CoinCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("DoubleCoinLength"))
            {
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            }
            else
            {
                // An absent length key is treated as a length of 10.
                division = 100;
            }
        }

        else if(ShieldPower==true)
        {
            currentAmount = theLevel9999PowerUpManager.NormalShieldCountdown * 10;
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

        else if(GoldenShieldPower==true)
        {
            currentAmount = theLevel9999PowerUpManager.NormalShieldCountdown * 10;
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

        // When no flag is set, currentAmount and division keep their previous values, so the bar
        // holds its last fill.
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;
    }
}
