using UnityEngine;
using UnityEngine.UI;

public class Level21RPB : MonoBehaviour
{

  public Transform LoadingBar;
  public Transform PowerUpImage;
  [SerializeField]
  public float currentAmount;
  [SerializeField]

  private float speed;
  public int division;
  public Level21PowerUpManager theLevel21PowerUpManager;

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

    //this counts down the seconds left on the power up, by decreasing the percentage of the progress bar.
    if (Coinx2Power)
    {
      currentAmount = theLevel21PowerUpManager.x2CoinCountdown * 10;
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
      currentAmount = theLevel21PowerUpManager.NormalShieldCountdown * 10;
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
      currentAmount = theLevel21PowerUpManager.NormalShieldCountdown * 10;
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

    LoadingBar.GetComponent<Image>().fillAmount = (currentAmount / division);
  }
}
