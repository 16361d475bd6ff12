/*
 * Drives a fill image that shows how much time the active power-up has left. Each frame it reads
 * that power-up's countdown from the power-up manager and its stored length from PlayerPrefs,
 * scales both by ten and sets the fill to their ratio.
 */
using UnityEngine;

public class Level6RPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField] public float currentAmount;

    [SerializeField] private float speed;

    public int division;
    public Level6PowerUpManager theLevel6PowerUpManager;
    public bool Coinx2Power, ShieldPower, GoldenShieldPower;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The flags are checked in order, so if more than one is set the first one wins. When none
        // is set, currentAmount and division keep their last values and the bar stays where it
        // was.
        if (Coinx2Power)
        {
            // Example: a countdown of 5 with a stored length of 10 gives 50 / 100, a half-full
            // bar. The speed term then takes only a small per-frame amount off the value that was
            // just recomputed.
            currentAmount = theLevel6PowerUpManager.x2CoinCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    division = (PlayerPrefs.GetInt("DoubleCoinLength")) * 10;
                }
            else
            {
                // Without a stored length the scale falls back to 100, the same as a stored length
                // of 10.
                division = 100;
            }
        }

        else if (ShieldPower)
        {
            currentAmount = theLevel6PowerUpManager.NormalShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                division = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
            }
            else
            {
                division = 100;
            }
        }
        else if (GoldenShieldPower)
        {
            currentAmount = theLevel6PowerUpManager.NormalShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                division = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
            }
            else
            {
                division = 100;
            }
        }

        


        LoadingBar.GetComponent<UnityEngine.UI.Image>().fillAmount = currentAmount /division;
    }
}
