using UnityEngine;
using UnityEngine.UI;
//---------------------------------
//This class manages the radial power ups in the top left most corner of Level 5
//---------------------------------
public class Level5RPB : MonoBehaviour {
    //Declarations
    public Transform LoadingBar;
    public Transform PowerUpImage;
    [SerializeField]
    public float currentAmount;
    [SerializeField]
    private float speed;
    public int division;

    public Level5PowerUpManager theLevel5PowerUpManager;
    public bool Coinx2Power;
    public bool ShieldPower;
    public bool goldenShieldPower;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        //Checks to see if the coinx2 power up is active, so this will manage the loading bar, and the countdown for the PU duration
        if (Coinx2Power)
        {
            //One times ten is one second, so ten times ten is 10 seconds. This will read off the current time, but it will also be
            //reading off the current PU time duration, whether it is 15, 10 or 5 seconds.
            currentAmount = theLevel5PowerUpManager.x2CoinCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            //Checks to see if the playerprefs contains the PU time
            if (PlayerPrefs.HasKey("DoubleCoinLength"))
            {
                division = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
            }
            else
            {
                division = 100;
            }
        } else if (ShieldPower)
        {
            //Refer to above
            currentAmount = theLevel5PowerUpManager.NormalShieldCountdown * 10;
            currentAmount -= speed * Time.deltaTime;
            //Checks to see if the playerprefs contains the PU time
            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                division = PlayerPrefs.GetInt("BlueShieldLength") * 10;
            }
            else
            {
                division = 100;
            }

        }

        //Takes the time, divides it by the PU duration and it will have the appropriate fill amount. 
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;

    }
}
