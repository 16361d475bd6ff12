/*
 * Drives a radial bar for whichever timed power-up is active. Each frame it takes the first true
 * flag, reads that power-up's countdown from the power-up manager, and scales it by ten. It then
 * divides by ten times the stored power-up length to get the bar's fill fraction.
 */
using UnityEngine;
using UnityEngine.UI;

public class TTMRPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField]
    public float currentAmount;
    [SerializeField]
    private float speed;
    public int division; // change so that it changes the denominator in fillAmount = currentamount/100
    public TTMPowerUpManager theTTMPowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool GoldenShieldPower;

    // Update is called once per frame
    void Update()
    {

        //DOUBLE COIN
        if (Coinx2Power == true)
        {
            // The countdown is scaled by ten to match division; e.g. 7.5 seconds left gives 75,
            // and with a stored length of 10 the fill is 75/100 = 0.75.
            currentAmount = (theTTMPowerUpManager.x2CoinCountdown) * 10;

            // The value is rebuilt from the countdown every frame, so this takes off only one
            // frame's worth and never accumulates.
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("DoubleCoinLength") == true)
            {
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            }
            else
            {
                // With no saved length, the bar assumes a ten-second duration.
                division = 100;
            }
        }

        //SHIELD

            else if(ShieldPower == true)
            {
                currentAmount = (theTTMPowerUpManager.NormalShieldCountdown) * 10;

                currentAmount -= speed * Time.deltaTime;
                if (PlayerPrefs.HasKey("BlueShieldLength") == true)
                {
                    division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    division = 100;
                }
            }

        //GOLDEN SHIELD

            else if (GoldenShieldPower == true)
            {
            currentAmount = (theTTMPowerUpManager.NormalShieldCountdown) * 10;

            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("BlueShieldLength") == true)
                {
                    division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    division = 100;
                }
            }


            // This runs even when no flag is set, reusing the previous frame's values.
            // currentAmount is a float, so this is float division.
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;
  
        }
    }
