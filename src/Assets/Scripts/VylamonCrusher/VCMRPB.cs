/*
 * Each frame, this drives a radial fill bar from the power-up manager's countdown. The first set
 * flag picks the countdown and the saved length key, and the fill is the scaled countdown over the
 * scaled length. When no flag is set, the bar keeps its previous currentAmount and division.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class VCMRPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField] public float currentAmount;
    [SerializeField] private float speed;
    public int division;

    public VCMPowerUpManager theVCMPowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool GoldenShieldPower;

    void Update()
    {
        // Coinx2Power
        if (Coinx2Power == true)
        {
            // The countdown is read fresh every frame, so the speed decrement below never
            // accumulates. Both values are scaled by 10, so the ratio is countdown over length: a
            // countdown of 4 with a length of 10 gives 40/100 = 0.4.
            currentAmount = theVCMPowerUpManager.x2CoinCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("DoubleCoinLength"))
            {
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            }
            else
            {
                // A missing key means a default length of 10, scaled to 100.
                division = 100;
            }
        }

        // ShieldPower
        else if (ShieldPower == true)
        {
            currentAmount = theVCMPowerUpManager.NormalShieldCountdown * 10;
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

        // GoldenShieldPower
        else if (GoldenShieldPower == true)
        {
            currentAmount = theVCMPowerUpManager.NormalShieldCountdown * 10;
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

        // The int division is promoted to float, so the fill is a fraction rather than a truncated
        // integer.
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;
    }
}
