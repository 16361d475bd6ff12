/*
 * Spawns a continuous column of pooled platforms, coin groups and power-ups, and picks the pools
 * from the level number saved in PlayerPrefs under "LevelSelector". Each frame, Update checks
 * whether this generator is above rightGenerationPoint. If it is, Update steps the generator down,
 * places a platform, sometimes calls PowerUpGeneration and always calls XoinGeneration. While
 * objCountDown is positive, the platform pool is forced to 3 and objectiveChecker updates the
 * objective panel. Start must run first so rightPlatformWidth is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TTMPlatformGen : MonoBehaviour {
	public GameObject theRightPlatform;
	public Transform rightGenerationPoint;

	/// <summary>
	/// This is the height of the template's BoxCollider2D along y, set in Start; it is both the
	/// vertical step between spawns and the offset used to place coins and power-ups.
	/// </summary>
	private float rightPlatformWidth;

	public int rightPlatformSelector;
	public int PowerUpSelector;
	public int xoinSelector;
	public int PreXoinSelector;

	public int buildingSwitchSides;

	public Slider slider;

	public Text Objective1Text;

	/// <summary>
	/// Indexed by rightPlatformSelector, which can reach 11, so at least 12 pools are needed.
	/// </summary>
	public RightPooling[] theRightPoolings;
	/// <summary>
	/// Indexed by xoinSelector; XoinGeneration uses fixed indices up to 9, so at least 10 entries
	/// are needed.
	/// </summary>
	public XoinPooling[] theXoinPoolings;
	public PowerUpPooling[] thePowerUpPoolings;

	public TTMPowerUpManager theTTMPowerUpManager;

	public GameObject objScreen;

	public float ObjectiveBeginTime;
	public float objCountDown;

	public float rightPlatformPossibility;

	public int previousValue;
	public int previousBuildingValue;
	public bool ranOnceFirst;
	public bool ranOnceSecond;
	public bool ranOnceThird;
	public bool ranOnceFourth;
	public bool ranOnceFifth;
	public bool ranOnceSixth;
	public bool buildingRanOnce;
	public bool Testy;

	public int boughtGoldenShield;

	public GameObject[] objs;

	public TTMPlayerController theTTMPlayer;

	/// <summary>
	/// Sets the slider's maximum for the current level, and shows the objective panel with its text
	/// only while the slider value is below a per-level threshold. For example, level 41 gives a
	/// maximum of 900 and shows the panel under 300, and level 46 gives 750 and 250. Levels with no
	/// branch, such as 50, leave the slider and panel unchanged.
	/// </summary>
	public void objectiveChecker()
	{
		if(PlayerPrefs.GetInt ("LevelSelector") == 41)
		{
			slider.maxValue = 15 * 60;

			if(slider.value < 5 * 60)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Glide 300 Meters";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 42)
		{
			slider.maxValue = 15 * 60;

			if(slider.value < 5 * 60)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 300 Coins With Shield";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 43)
		{
			slider.maxValue = 20 * 60;

			if(slider.value < 20 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Use Coin Spinner 4 Times";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 44)
		{
			slider.maxValue = 20 * 60;

			if(slider.value < 20 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Use Heavens Coins 4 Times";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 45)
		{
			slider.maxValue = 6 * 60;

			if(slider.value < 6 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Don't Use Power Ups For 2m";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 46)
		{
			slider.maxValue = 5 * 15 * 10;

			if(slider.value < 5 * 50)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Glide For 250s";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 47)
		{
			slider.maxValue = 20 * 120;

			if(slider.value < 20 * 40)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 800 Coins";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 48)
		{
			slider.maxValue = 10 * 60;

			if(slider.value < 10 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 200 Coins With Coin Spinner";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 49)
		{
			slider.maxValue = 15 * 70;

			if(slider.value < 5 * 70)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Glide For 350s";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 51)
		{
			slider.maxValue = 20 * 60;

			if(slider.value < 20 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Glide 400 Meters";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 52)
		{
			slider.maxValue = 15 * 60;

			if(slider.value < 15 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 300 Coins With Heavens Coins";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 53)
		{
			slider.maxValue = 15 * 60;

			if(slider.value < 15 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 300 Coins With Shield";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 54)
		{
			slider.maxValue = 15 * 60;

			if(slider.value < 15 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Glide For 300s";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 55)
		{
			slider.maxValue = 20 * 60;

			if(slider.value < 20 * 20)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 400 Coins With Double Coin";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 56)
		{
			slider.maxValue = 3 * 150;

			if(slider.value < 3 * 50)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Don't Use Power Up For 2m 30s";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 57)
		{
			slider.maxValue = 5 * 300;

			if(slider.value < 5 * 100)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Glide 500 Meters";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 58)
		{
			slider.maxValue = 30 * 100;

			if(slider.value < 10 * 100)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 1000 Coins";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetInt ("LevelSelector") == 59)
		{
			slider.maxValue = 13 * 300;

			if(slider.value < 13 * 100)
			{
				objScreen.SetActive(true);
				Objective1Text.text = "Collect 1300 Coins";
			}
			else
			{
				objScreen.SetActive(false);
			}
		}
	}

	// Use this for initialization
	void Start () {
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
		// A missing key counts as not bought, so PowerUpGeneration keeps pool 3 instead of pool 4.
		if(PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
			boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
			boughtGoldenShield = 0;
        }
	}

	// Update is called once per frame
	public void Update () {

		// The countdown stops once it drops below -1; the spawn check below already treats any
		// value at or below 0 as finished.
		if(objCountDown >= (0 - 1))
		{
			objCountDown -= Time.deltaTime;
		}		



		// Moving down one platform height less 0.05 leaves a small overlap between consecutive
		// platforms.
		if(transform.position.y > rightGenerationPoint.position.y)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

			if(objCountDown <= 0)
			{
				objScreen.SetActive(false);

				// One roll sets the mix: at or below 0.35 the wider set that includes pools 10 and
				// 11 is used; otherwise only the basic pools are used.
				rightPlatformPossibility = Random.value;

				if(rightPlatformPossibility <= 0.35f)
				{
					if(PlayerPrefs.GetInt("LevelSelector") <= 45 && PlayerPrefs.GetInt("LevelSelector") >= 41)
					{
						// The integer Random.Range excludes its upper bound, so k is 0–6: values
						// 0–4 map directly, 5 becomes pool 10 and 6 becomes pool 11, a 1 in 7
						// share for each.
						int k = Random.Range(0, 7);
						
						if(k <= 4)
						{
							rightPlatformSelector = k;
						}
						else if(k == 5)
						{
							rightPlatformSelector = 10;
						}
						else
						{
							rightPlatformSelector = 11;
						}
					}
					else if(PlayerPrefs.GetInt("LevelSelector") <= 49 && PlayerPrefs.GetInt("LevelSelector") >= 46)
					{
						// Same mapping with k from 0 to 8: values 0–6 map directly, 7 goes to pool
						// 10 and 8 to pool 11.
						int k = Random.Range(0, 9);
						if(k <= 6)
						{
							rightPlatformSelector = k;
						}
						else if(k == 7)
						{
							rightPlatformSelector = 10;
						}
						else
						{
							rightPlatformSelector = 11;
						}
					}
					else if (PlayerPrefs.GetInt("LevelSelector") <= 59 && PlayerPrefs.GetInt("LevelSelector") >= 51)
					{
						rightPlatformSelector = Random.Range(0, 12);
					}
				}
				else
				{
					if(PlayerPrefs.GetInt("LevelSelector") <= 45 && PlayerPrefs.GetInt("LevelSelector") >= 41)
					{
						// Basic pools only: 0–4 here, 0–6 for levels 46–49 and 0–9 for 51–59. A
						// level outside these ranges keeps the previous rightPlatformSelector.
						rightPlatformSelector = Random.Range(0, 5);
					}
					else if(PlayerPrefs.GetInt("LevelSelector") <= 49 && PlayerPrefs.GetInt("LevelSelector") >= 46)
					{
						rightPlatformSelector = Random.Range(0, 7);
					}
					else if (PlayerPrefs.GetInt("LevelSelector") <= 59 && PlayerPrefs.GetInt("LevelSelector") >= 51)
					{
						rightPlatformSelector = Random.Range(0, 10);
					}
				}
			}
			else
			{
				// During the objective countdown, every platform comes from pool 3.
				rightPlatformSelector = 3;

				objectiveChecker();
			}
			
			GameObject platform1 = theRightPoolings[rightPlatformSelector].GetPooledObject();
			platform1.transform.position = transform.position;
			// The side choice is stored in a field because XoinGeneration reads it to turn the
			// coin group the same way as this platform.
			buildingSwitchSides = Random.Range(0,2);
			if(buildingSwitchSides == 0)
			{
			platform1.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
			}
			else
			{
			platform1.transform.rotation = transform.rotation;
			}
			platform1.SetActive(true);

            // Power-ups never appear on levels 41, 46, 49, 51, 54 and 57; on other levels they
            // appear only on platforms from pools 0, 2 or 3.
            if(PlayerPrefs.GetInt("LevelSelector") != 41 && PlayerPrefs.GetInt("LevelSelector") != 46 && PlayerPrefs.GetInt("LevelSelector") != 49
               && PlayerPrefs.GetInt("LevelSelector") != 51 && PlayerPrefs.GetInt("LevelSelector") != 54 && PlayerPrefs.GetInt("LevelSelector") != 57)
            {
				if(rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2)
				{
					// The chance falls as the level range rises: 7.5% for 41–45, 6.7% for 46–49
					// and 6% for 51–59.
					float randomChanceForSpecialGen = Random.value;
					
					if(PlayerPrefs.GetInt("LevelSelector") <= 45 && PlayerPrefs.GetInt("LevelSelector") >= 41)
					{
						if(randomChanceForSpecialGen <= 0.075)
						{
							PowerUpGeneration();
						}
					}
					else if(PlayerPrefs.GetInt("LevelSelector") <= 49 && PlayerPrefs.GetInt("LevelSelector") >= 46)
					{
						if(randomChanceForSpecialGen <= 0.067)
						{
							PowerUpGeneration();
						}
					}
					else if(PlayerPrefs.GetInt("LevelSelector") <= 59 && PlayerPrefs.GetInt("LevelSelector") >= 51)
					{
						if(randomChanceForSpecialGen <= 0.06)
						{
							PowerUpGeneration();
						}
					}	
				}
			}

			// This runs for every platform, countdown ones included.
			XoinGeneration (rightPlatformSelector);
		}
	}

	/// <summary>
	/// Chooses a coin pool to match the platform pool and places one group above the platform. It
	/// then sets every group tagged "Xoinny" to show its doubled or normal coin child, following
	/// Coinx2Active.
	/// </summary>
	public void XoinGeneration (int rightPlatformSelection)
	{
		if(rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
		{
			// Pools 0, 2 and 3 may carry any coin group in theXoinPoolings.
			xoinSelector = Random.Range(0, theXoinPoolings.Length);
		}
		else if(rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4)
		{
			xoinSelector = 8;
		}
		else if(rightPlatformSelection == 7)
		{
			// Five equal outcomes map to coin pools 0, 1, 5, 7 and 9.
			PreXoinSelector = Random.Range(0, 5);

			if(PreXoinSelector == 0)
			{
				xoinSelector = 0;
			}
			else if (PreXoinSelector == 1)
			{
				xoinSelector = 1;
			}
			else if (PreXoinSelector == 2)
			{
				xoinSelector = 5;
			}
			else if (PreXoinSelector == 3)
			{
				xoinSelector = 7;
			}
			else
			{
				xoinSelector = 9;
			}
		}
		else if(rightPlatformSelection == 9)
		{
			// Seven outcomes cover six pools: 0, 2, 3, 5 and 7 each get 1 in 7, while values 5 and
			// 6 both go to pool 9, which gets 2 in 7.
			PreXoinSelector = Random.Range(0, 7);
			
			if(PreXoinSelector == 0)
			{
				xoinSelector = 0;
			}
			else if (PreXoinSelector == 1)
			{
				xoinSelector = 2;
			}
			else if (PreXoinSelector == 2)
			{
				xoinSelector = 3;
			}
			else if (PreXoinSelector == 3)
			{
				xoinSelector = 5;
			}
			else if (PreXoinSelector == 4)
			{
				xoinSelector = 7;
			}
			else
			{
				xoinSelector = 9;
			}
		}
		else if(rightPlatformSelection == 5)
		{
			xoinSelector = 9;
		}
		
		// Platform pools 10 and 11 match no branch, so they use the xoinSelector left by the
		// previous call.
		GameObject xoin1 = theXoinPoolings[xoinSelector].GetPooledXoins();
			// The group sits one platform height above the generator and 2 units further along z.
			xoin1.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2.0f);
		if(buildingSwitchSides == 0)
		{
			xoin1.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
		}
		else
		{
			xoin1.transform.rotation = transform.rotation;
		}
		xoin1.SetActive(true);

		// Each coin group needs at least two children: child 0 holds the normal coins and child 1
		// the doubled ones.
		Transform xoinHolder10 = xoin1.transform.GetChild(0);
		Transform xoinHolder20 = xoin1.transform.GetChild(1);

		if(theTTMPowerUpManager.Coinx2Active)
		{
			// The swap applies to every active object tagged "Xoinny", not just the new group, so
			// groups already on screen follow a change in Coinx2Active when the next group spawns.
			objs = GameObject.FindGameObjectsWithTag("Xoinny");
			
			foreach(var lo in objs)
			{
				
					Transform xoinHolder1 = lo.transform.GetChild(0);
					Transform xoinHolder2 = lo.transform.GetChild(1);
				
					xoinHolder2.gameObject.SetActive(true);
					xoinHolder1.gameObject.SetActive(false);
			}
			xoinHolder10.gameObject.SetActive(false);
			xoinHolder20.gameObject.SetActive(true);
			// Every coin under the shown holder is reactivated, so coins switched off during an
			// earlier use of this pooled group appear again.
			foreach(Transform xoinHolder2 in xoinHolder20)
			{
				xoinHolder2.gameObject.SetActive(true);
			}
		}
		else
		{
			objs = GameObject.FindGameObjectsWithTag("Xoinny");
			
			foreach(var lo in objs)
			{
				
				Transform xoinHolder1 = lo.transform.GetChild(0);
				Transform xoinHolder2 = lo.transform.GetChild(1);
				
				xoinHolder2.gameObject.SetActive(false);
				xoinHolder1.gameObject.SetActive(true);
			}
			xoinHolder10.gameObject.SetActive(true);
			xoinHolder20.gameObject.SetActive(false);
			foreach(Transform xoinHolder1 in xoinHolder10)
			{
				xoinHolder1.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Picks the power-up pool from the level: 47 and 55 use pool 0, 48 and 59 use pool 1, and 44,
	/// 52 and 58 use pool 2. Wherever pool 3 would be used, a saved BoughtGoldenShield of 1 swaps
	/// it for pool 4.
	/// </summary>
	public void PowerUpGeneration ()
	{


		if(PlayerPrefs.GetInt("LevelSelector") == 47 || PlayerPrefs.GetInt("LevelSelector") == 55)
		{
			PowerUpSelector = 0;
		}
		else if(PlayerPrefs.GetInt("LevelSelector") == 48 || PlayerPrefs.GetInt("LevelSelector") == 59)
		{
			PowerUpSelector = 1;
		}
		else if(PlayerPrefs.GetInt("LevelSelector") == 42 || PlayerPrefs.GetInt("LevelSelector") == 53)
		{
			if(boughtGoldenShield == 1)
			{
				PowerUpSelector = 4;
			}
			else
			{
				PowerUpSelector = 3;
			}
		}
		else if(PlayerPrefs.GetInt("LevelSelector") == 52 || PlayerPrefs.GetInt("LevelSelector") == 58 || PlayerPrefs.GetInt("LevelSelector") == 44)
		{
			PowerUpSelector = 2;
		}
		else if(PlayerPrefs.GetInt("LevelSelector") == 45 || PlayerPrefs.GetInt("LevelSelector") == 56 || PlayerPrefs.GetInt("LevelSelector") == 43)
		{
			if(boughtGoldenShield == 1)
			{
				// Three equal outcomes: pool 0, pool 1, or the shield pool (3, or 4 after the
				// purchase).
				int ww = Random.Range(0, 3);

				if(ww == 0)
				{
					PowerUpSelector = 0;
				}
				else if(ww == 1)
				{
					PowerUpSelector = 1;
				}
				else
				{
					PowerUpSelector = 4;
				}
			}
			else
			{
				int ww = Random.Range(0, 3);

				if(ww == 0)
				{
					PowerUpSelector = 0;
				}
				else if(ww == 1)
				{
					PowerUpSelector = 1;
				}
				else
				{
					PowerUpSelector = 3;
				}
			}
		}



			GameObject FortunesFavor1 = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
			// x is fixed at 0, and y is one more step below the generator, which Update has
			// already moved down, so the power-up sits below the platform just placed.
			FortunesFavor1.transform.position = new Vector3(0.0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
			FortunesFavor1.transform.rotation = transform.rotation;
			FortunesFavor1.SetActive(true);
	}
}
