/*
 * Sets the radial bar's fill each frame from the power-up manager's countdowns, which the manager
 * switches on through the three flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3RPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;

    [SerializeField]
    public float currentAmount;
    [SerializeField]
    private float speed;
    public int division;

    public Level3PowerUpManager theLevel3PowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool goldenShieldPower;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The amount is rebuilt each frame as countdown × 10 minus speed × deltaTime, with the
        // doubler first, then blue, then golden.
        if (Coinx2Power)
        {
            currentAmount = (theLevel3PowerUpManager.x2CoinCountdown * 10);
            currentAmount -= speed * Time.deltaTime;
        }
        else if (ShieldPower)
        {
            currentAmount = (theLevel3PowerUpManager.NormalShieldCountdown * 10);
            currentAmount -= speed * Time.deltaTime;
        }
        else if (goldenShieldPower)
        {
            currentAmount = (theLevel3PowerUpManager.GoldenShieldCountdown * 10);
            currentAmount -= speed * Time.deltaTime;
        }
        
        // The divisor follows whichever saved key exists first, not the active power. For example,
        // a DoubleCoinLength of 8 gives 80, so a countdown of 4 s fills about half.
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            division = (PlayerPrefs.GetInt("DoubleCoinLength") * 10);
        }
        else if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            division = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
        }
        else
        {
            division = 100;
        }
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;
    }
}
