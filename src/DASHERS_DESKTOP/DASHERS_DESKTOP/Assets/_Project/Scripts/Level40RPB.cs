/*
 * Drives the radial bar's fill from Level40PowerUpManager's countdowns every frame. The first true
 * flag, in the order coin doubler, shield, attack, golden shield, decides which countdown is read
 * and which PlayerPrefs length sizes it. Both values are scaled by ten, so the fill is remaining
 * time over full length. When no flag is set, currentAmount keeps the value the manager wrote at
 * expiry.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level40RPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField] public float currentAmount;
    [SerializeField] private float speed;

    public int division;

    public Level40PowerUpManager theLevel40PowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool GoldenShieldPower;
    public bool ATKPower;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Coinx2Power == true)
        {
            // For example, a stored length of 8 gives a division of 80; with 4 seconds left,
            // currentAmount is 40 minus speed times the frame time, so the fill is just under 0.5.
            currentAmount = (theLevel40PowerUpManager.x2CoinCountdown) * 10;
            currentAmount -= speed * Time.deltaTime;

            if (PlayerPrefs.HasKey("DoubleCoinLength"))
            {
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            }
            else
            {
                division = 100;
            }
        }
        else if (ShieldPower == true)
        {
            currentAmount = (theLevel40PowerUpManager.NormalShieldCountdown) * 10;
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

        else if (ATKPower == true)
        {
            currentAmount = (theLevel40PowerUpManager.ATKCountdown) * 10;
            currentAmount -= speed * Time.deltaTime;

            if (PlayerPrefs.HasKey("ATKLength"))
            {
                division = PlayerPrefs.GetInt("ATKLength") * 10;
            }
            else
            {
                division = 100;
            }
        }

        else if (GoldenShieldPower == true)
        {
            // The golden shield reads NormalShieldCountdown and the "BlueShieldLength" key, the
            // same timer and key the manager counts it with.
            currentAmount = (theLevel40PowerUpManager.NormalShieldCountdown) * 10;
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
        // Unity clamps fillAmount to the range 0 to 1, so a slightly negative amount at expiry
        // shows an empty bar.
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;
    }
}
