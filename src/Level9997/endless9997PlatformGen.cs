/*
 * Spawns pooled platforms downward as the generator object passes its generation point, then puts
 * a pooled coin group on each one and sometimes a power-up. Update steps the generator down by one
 * platform height, picks a platform pool, randomly mirrors the platform and calls XoinGeneration.
 * XoinGeneration picks a coin pool from the platform choice and reuses the same mirroring. It also
 * reads the power-up manager's double-coin flag to switch every tagged coin group between its coin
 * and hazard children. PowerUpGeneration picks a power-up pool based on a stored purchase flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endless9997PlatformGen : MonoBehaviour {	
	public GameObject theRightPlatform;
	public Transform rightGenerationPoint;
	private float rightPlatformWidth;
	public int newMap1PlatformSelector;
	public int PowerUpSelector;
	public int xoinSelector;
	public int PreXoinSelector;
	public int rightPlatformSelector;
	public int buildingSwitchSides;
	public XoinPooling[] theXoinPoolings;
	public RightPooling[] theRightPoolings;
	public PowerUpPooling[] thePowerUpPoolings;
	public Level9997PowerUpManager theLevel9997PowerUpManager;
	public float objCountDown;
	public float newMap1PlatformPossibility;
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

	// Use this for initialization
	void Start () {
		// The collider's height sets the platform spacing, used both to step the generator and to
		// offset coins and power-ups.
		rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
	}

	// Update is called once per frame
	//object spawns everytime rightgenerationpoint.position.y > platform ver pos
	public void Update () {
		objCountDown -= Time.deltaTime;
		if (transform.position.y > rightGenerationPoint.position.y) {
			// Moves down by one platform height less 0.05, so consecutive platforms overlap
			// slightly. This happens once per call, so at most one platform spawns per Update.
			transform.position = new Vector3 (transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
			string nameOfScene = SceneManager.GetActiveScene ().name;
			//Right Platform
			if (objCountDown <= 0) {
					rightPlatformPossibility = Random.value;
					if (rightPlatformPossibility <= 0.35) { 
						rightPlatformSelector = Random.Range (0, 12);
					} else {
						rightPlatformSelector = Random.Range (0, 10);
					}
			} else {
				rightPlatformSelector = 3;
			}
			GameObject newRightPlatform = theRightPoolings [rightPlatformSelector].GetPooledObject ();
			newRightPlatform.transform.position = transform.position;
			// buildingSwitchSides is kept in a field because XoinGeneration reads it to give the
			// coins the same facing as their platform, so it must be set before that call.
			buildingSwitchSides = Random.Range (0, 2);
			if (buildingSwitchSides == 0) {
				newRightPlatform.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);	
			} else {
				newRightPlatform.transform.rotation = transform.rotation;
			}
			newRightPlatform.SetActive (true);

			//Generate Power Up
			if (rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2) {
				float powerUpPossibility = Random.value;
				if (powerUpPossibility <= 0.08) {
					PowerUpGeneration ();
				}
			}

			//Xoin Generation
			XoinGeneration (rightPlatformSelector);
		}
	}

	public void XoinGeneration(int rightPlatformSelection){
		// The coin pool depends on the platform pool: 0, 2 and 3 take any coin pool, 1, 4, 6 and 8
		// always take 8, and 5 always takes 9. Platforms 10 and 11 match no branch, so
		// xoinSelector keeps its value from the previous call.
		if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3) { //4 size Weapon
			xoinSelector = Random.Range (0, theXoinPoolings.Length); 
		} else if (rightPlatformSelection == 1 || rightPlatformSelection == 4 || rightPlatformSelection == 6 || rightPlatformSelection == 8) { //3 size Weapon
			xoinSelector = 8;
		} else if (rightPlatformSelection == 7) { //2 size Weapon
			PreXoinSelector = Random.Range (0, 5);
			if (PreXoinSelector == 0) {
				xoinSelector = 0;
			} else if (PreXoinSelector == 1) {
				xoinSelector = 1;
			} else if (PreXoinSelector == 2) {
				xoinSelector = 5;
			} else if (PreXoinSelector == 3) {
				xoinSelector = 7;
			} else {
				xoinSelector = 9;
			}
		} else if (rightPlatformSelection == 9) { //2-2 size Weapon
			// Values 0 to 6 map one-to-one for five cases, and both 5 and 6 give pool 9. So pool 9
			// is picked 2 times in 7, while pool 2 is picked 1 time in 7.
			PreXoinSelector = Random.Range (0, 7);
			if (PreXoinSelector == 0) {
				xoinSelector = 0;
			} else if (PreXoinSelector == 1) {
				xoinSelector = 2;
			} else if (PreXoinSelector == 2) {
				xoinSelector = 3;
			} else if (PreXoinSelector == 3) {
				xoinSelector = 5;
			} else if (PreXoinSelector == 4) {
				xoinSelector = 7;
			} else {
				xoinSelector = 9;
			}
		} else if (rightPlatformSelection == 5) { //Cannon
			xoinSelector = 9;
		} 

		GameObject newXoins = theXoinPoolings [xoinSelector].GetPooledXoins ();
		// Coins sit one platform height above the generator and 2 units further along z.
		newXoins.transform.position = new Vector3 (transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
		if (buildingSwitchSides == 0) {
			newXoins.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);	
		} else {
			newXoins.transform.rotation = transform.rotation;
		}
		newXoins.SetActive (true);

		//Color Hazard Xoins
		Transform xoinContainer = newXoins.transform.GetChild (0);
		Transform hazardContainer = newXoins.transform.GetChild (1);
		if (theLevel9997PowerUpManager.Coinx2Active == true) {
			objs = GameObject.FindGameObjectsWithTag ("Xoinny");

			foreach (GameObject xoinnyboi in objs) {
				//get child container containing xs and hazards, then turn child xoins off
				Transform xoinnyboi2 = xoinnyboi.transform.GetChild(0);
				Transform xoinnyboi3 = xoinnyboi.transform.GetChild (1);
				xoinnyboi3.gameObject.SetActive (true);
				xoinnyboi2.gameObject.SetActive (false);
				//turn hazard xoin active
			}
			xoinContainer.gameObject.SetActive (false);
			hazardContainer.gameObject.SetActive (true);
			// Every item in the shown container is reactivated, so a reused group shows all its
			// items again.
			foreach (Transform child in hazardContainer) {
				child.gameObject.SetActive (true);
			}
		} else {
			objs = GameObject.FindGameObjectsWithTag ("Xoinny");

			foreach (GameObject xoinnyboi in objs) {
				//get child container containing xs and hazards, then turn child xoins on
				Transform xoinnyboi2 = xoinnyboi.transform.GetChild(0);
				Transform xoinnyboi3 = xoinnyboi.transform.GetChild (1);
				xoinnyboi3.gameObject.SetActive (false);
				xoinnyboi2.gameObject.SetActive (true);
			}
			xoinContainer.gameObject.SetActive (true);
			hazardContainer.gameObject.SetActive (false);
			foreach (Transform child2 in xoinContainer) {
				child2.gameObject.SetActive (true);
			}
		}
	}

	public void PowerUpGeneration(){
		// A BoughtGoldenShield value of 1 shifts the choice to pools 1 to 4, each with a
		// one-in-four chance. Any other value uses pools 0 to 3, so pool 4 appears only after the
		// purchase and pool 0 only without it.
		if (PlayerPrefs.HasKey ("BoughtGoldenShield")) {
			boughtGoldenShield = PlayerPrefs.GetInt ("BoughtGoldenShield");
		} else {
			boughtGoldenShield = 0;
		}

		if (boughtGoldenShield == 1) {
			int PreSelector = Random.Range (0, 4);
			if (PreSelector == 0) {
				PowerUpSelector = 1;
			} else if (PreSelector == 1) {
				PowerUpSelector = 2;
			} else if (PreSelector == 2) {
				PowerUpSelector = 3;
			} else {
				PowerUpSelector = 4;
			}
		} else {
			PowerUpSelector = Random.Range (0, 4);
		}
		GameObject newPowerUps = thePowerUpPoolings [PowerUpSelector].GetPooledx2PowerUp ();
		// Placed at x 0, one platform height below the generator's already lowered position, with
		// the same 0.05 overlap.
		newPowerUps.transform.position = new Vector3 (0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
		newPowerUps.transform.rotation = transform.rotation;
		newPowerUps.SetActive (true);
	}
}
