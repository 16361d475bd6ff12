using UnityEngine;
using UnityEngine.UI;

public class Level7RPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField] public float currentAmount;
    [SerializeField] private float speed;
    public int division;
    public Level7PowerUpManager theLevel7PowerUpManager;

    public bool Coinx2Power;
    public bool ShieldPower;
    public bool GoldenShieldPower;

    // Start is called before the first frame update
    void Start()
    {
           
    }

    // Update is called once per frame
    void Update()
    {
        //if any power up is activate, the radial progress bar will show, if the amount is determined 
        //by what length the user puts into the game.
        if (Coinx2Power)
        {
            currentAmount = (theLevel7PowerUpManager.x2CoinCountdown)*10;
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
        else if (ShieldPower)
        {
            currentAmount = (theLevel7PowerUpManager.NormalShieldCountdown)*10;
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
            currentAmount = (theLevel7PowerUpManager.NormalShieldCountdown)*10;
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

        //The image inside the radial progress bar was turned black and used as an overlay on the colored 
        //image, therefore, when the power ups had different colors, they were showing different opacities
        //this computation fixes that by making the fill amount moves according to the time the user set in 
        //the changer scene in game to change how long the powers last. 
        LoadingBar.GetComponent<Image>().fillAmount = (currentAmount / (division));
    }
}
