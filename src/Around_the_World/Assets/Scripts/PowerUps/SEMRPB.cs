/*
 * Each frame, fills a radial bar with the active power-up's remaining time: the countdown from
 * theSEMPowerUpManager divided by the total length stored in PlayerPrefs, or 10 if none is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class SEMRPB : MonoBehaviour {

public Transform LoadingBar;
public Transform PowerUpImage;

[SerializeField]
public float currentAmount;
[SerializeField]
private float speed;

public int division;

public SEMPowerUpManager theSEMPowerUpManager;

public bool Coinx2Power;
public bool ShieldPower;
public bool GoldenShieldPower;

	// Update is called once per frame
	void Update () 
	{
		// The flags are checked in order, so the first one set wins; with none set, last frame's
		// values are kept.
		if (Coinx2Power == true)
		{
			currentAmount = theSEMPowerUpManager.x2CoinCountdown*10;
			currentAmount -= speed * Time.deltaTime;
			if (PlayerPrefs.HasKey("DoubleCoinLength"))
				division = PlayerPrefs.GetInt("DoubleCoinLength")*10;
			else
				division = 10*10;
		}

		else if (ShieldPower == true)
		{
			currentAmount = theSEMPowerUpManager.NormalShieldCountdown*10;
			currentAmount -= speed * Time.deltaTime;
			if (PlayerPrefs.HasKey("BlueShieldLength"))
				division = PlayerPrefs.GetInt("BlueShieldLength")*10;
			else
				division = 10*10;
		}

		else if (GoldenShieldPower == true)
		{
			currentAmount = theSEMPowerUpManager.NormalShieldCountdown*10;
			currentAmount -= speed * Time.deltaTime;
			if (PlayerPrefs.HasKey("BlueShieldLength"))
				division = PlayerPrefs.GetInt("BlueShieldLength")*10;
			else
				division = 10 * 10;
		}
		// Both values are scaled by 10, so a countdown of 5 with a length of 10 gives 50/100 = 0.5
		// fill.
		LoadingBar.GetComponent<Image>().fillAmount = currentAmount/division;
	}

	
}
