/*
 * Spawns pooled platforms, coin groups and occasional power-ups whenever this object sits above
 * rightGenerationPoint, stepping it down by about one platform height each time. While
 * objCountDown is positive it always spawns platform 3 and, in Level 28 or 29, shows the objective
 * text until the slider reaches its target. After that it picks platforms at random. Update calls
 * XoinGeneration on every spawn and PowerUpGeneration on about 6.5% of spawns. Both read
 * buildingSwitchSides and rightPlatformWidth, which Update and Start must set first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class two28PlatformGen : MonoBehaviour {

	public GameObject theRightPlatform;
	public Transform rightGenerationPoint;

	public int PowerUpSelector;

	/// <summary>
	/// Collider height (size.y) of the platform prefab, read in Start. It is used as the vertical
	/// step between spawns and as the coin offset.
	/// </summary>
	private float rightPlatformWidth;

	public int rightPlatformSelector;

	public int xoinSelector;
	public int PreXoinSelector;

	public int buildingSwitchSides;

	public Slider slider;

	public Text Objective1Text;

	public GameObject objScreen;

	public float ObjectiveBeginTime;
	/// <summary>
	/// Seconds left in the objective phase. It decreases every frame and is not clamped, so it
	/// keeps going below zero.
	/// </summary>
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

	public RightPooling[] theRightPoolings;

	public XoinPooling[] theXoinPoolings;

	public PowerUpPooling[] thePowerUpPoolings;

	public Level28PowerUpManager theLevel28PowerUpManager;

	// Use this for initialization
	void Start () {

		rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D> ().size.y;
	}

	// Update is called once per frame
	public void Update () {

		objCountDown -= Time.deltaTime;

		if (transform.position.y > rightGenerationPoint.position.y) {

			// Steps down by the height minus 0.05. For example, height 10 at y 5 gives y -4.95, so
			// consecutive platforms overlap slightly.
			transform.position = new Vector3 (
				transform.position.x,
				transform.position.y - rightPlatformWidth + 0.05f,
				transform.position.z
			);

			string theNextSceneLoad = SceneManager.GetActiveScene ().name;

			if (objCountDown <= 0) {
					
			objScreen.SetActive (false);

			if (theNextSceneLoad == "Level 28") {
					rightPlatformPossibility = Random.value;

				// About 35% of spawns may pick indexes 0–5; the rest pick only 0–3, because the
				// integer Random.Range excludes its upper bound.
				if (rightPlatformPossibility <= 0.35) {
						rightPlatformSelector = Random.Range (0, 6);
						

				}

				else {
						rightPlatformSelector = Random.Range (0, 4);												
					}
				
			}

			else if (theNextSceneLoad == "Level 29") {
					rightPlatformPossibility = Random.value;

					if (rightPlatformPossibility <= 0.35) {
						rightPlatformSelector = Random.Range (0, 6);


					} else {
						rightPlatformSelector = Random.Range (0, 4);						
					}
			}

			} else {

				// During the objective phase only platform 3 is spawned.
				rightPlatformSelector = 3;

				if (theNextSceneLoad == "Level 28") {

					// The objective screen shows until the slider reaches 300 here, or 400 in
					// Level 29.
					if (slider.value < 300) {

						objScreen.SetActive (true);
						Objective1Text.text = "Use Coin Spinner 3 Times";
					} else {

						objScreen.SetActive (false);
					}

				} else if (theNextSceneLoad == "Level 29") {

					if (slider.value < 400) {

						objScreen.SetActive (true);
						Objective1Text.text = "Use Coin Spinner 4 Times";
					} else {

						objScreen.SetActive (false);
					}

				} else {
					objScreen.SetActive (false);

				} 
					
			}


			// The pool array needs at least six entries, because indexes up to 5 can be drawn.
			GameObject rightPlatform = theRightPoolings [rightPlatformSelector].GetPooledObject ();
			rightPlatform.transform.position = transform.position;

			// A value of 0 flips the platform by 180 degrees. XoinGeneration reads this same value
			// so the coins turn the same way.
			buildingSwitchSides = Random.Range (0, 2);

			if (buildingSwitchSides == 0) {

			rightPlatform.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

			} else {

			rightPlatform.transform.rotation = transform.rotation;

			}

			rightPlatform.SetActive (true);

			float powerUpGeneration = Random.value;

			// Only about 6.5% of spawns also get a power-up.
			if (powerUpGeneration <= 0.065) {

				PowerUpGeneration ();

			} else {

			}

			XoinGeneration (rightPlatformSelector);
				
		}
			
	}
		
	public void XoinGeneration(int rightPlatformSelection){

		// Platforms 0, 2 and 3 take any coin pool, and 1 always uses pool 8. Platform 4 uses pool
		// 1 or 4 a quarter of the time each, and pool 9 otherwise. Platform 5 takes any pool but
		// 8, which becomes 9. Any other index reuses the previous xoinSelector.
		if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3) {

			xoinSelector = Random.Range (0, theXoinPoolings.Length);

		} else if (rightPlatformSelection == 1) {

			xoinSelector = 8;

		} else if (rightPlatformSelection == 4) {

			PreXoinSelector = Random.Range (0, 4);

			if (PreXoinSelector == 0) {

				xoinSelector = 1;

			} else if (PreXoinSelector == 1) {
			
				xoinSelector = 4;

			} else {
				
				xoinSelector = 9;

			}
			
		} else if (rightPlatformSelection == 5) {

			xoinSelector = Random.Range (0, theXoinPoolings.Length);

			if (xoinSelector == 8) {
				xoinSelector = 9;
			}

		}

		GameObject Xoins = theXoinPoolings[xoinSelector].GetPooledXoins();
		// Placed one platform height above the generator and 2 units further along z.
		Xoins.transform.position = new Vector3 (transform.position.x,
			transform.position.y + rightPlatformWidth,
			transform.position.z + 2);
		 

		if (buildingSwitchSides == 0) {

			Xoins.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

		} else {

			Xoins.transform.rotation = transform.rotation;

		}

		Xoins.SetActive (true);
			
		Transform CoinField = Xoins.transform.GetChild (0);
		Transform HeavensField = Xoins.transform.GetChild (1);

	
		// Child 0 and child 1 act as a pair. When double coins are active, every Xoinny-tagged
		// group, not only the new one, shows child 1 and hides child 0. Otherwise the reverse
		// happens. The new group's visible field also has all its children reactivated.
		if (theLevel28PowerUpManager.Coinx2Active) {
			
			objs = GameObject.FindGameObjectsWithTag ("Xoinny");

			foreach (GameObject availableObj in objs) {

				Transform AnotherCoinfield = availableObj.transform.GetChild (0);
				Transform AnotherHeavenfield = availableObj.transform.GetChild (1);

				AnotherHeavenfield.gameObject.SetActive (true);
				AnotherCoinfield.gameObject.SetActive (false);
			}


			CoinField.gameObject.SetActive (false);
			HeavensField.gameObject.SetActive (true);
			foreach (Transform child in HeavensField) {
				child.gameObject.SetActive (true);
			}

		} 

		else {
			objs = GameObject.FindGameObjectsWithTag ("Xoinny");

			foreach (GameObject availableObj in objs) {

				Transform AnotherCoinfield = availableObj.transform.GetChild (0);
				Transform AnotherHeavenfield = availableObj.transform.GetChild (1);

				AnotherHeavenfield.gameObject.SetActive (false);
				AnotherCoinfield.gameObject.SetActive (true);
			}

			CoinField.gameObject.SetActive (true);
			HeavensField.gameObject.SetActive (false);
			foreach (Transform child in CoinField) {
				child.gameObject.SetActive (true);
			}
		}

	}

	public void PowerUpGeneration(){

		// A missing key counts as not bought.
		if (PlayerPrefs.HasKey ("BoughtGoldenShield")) {

			boughtGoldenShield = PlayerPrefs.GetInt ("BoughtGoldenShield");

		} else {

			boughtGoldenShield = 0;
		}

		// With the golden shield bought, pools 0, 2, 3 and 4 are used and pool 1 is skipped.
		// Otherwise pools 0–3 are used, so pool 4 appears only after buying.
		if (boughtGoldenShield == 1) {

			int Selector = Random.Range (0, 4);

			if (Selector == 0) {
				
				PowerUpSelector = 0;
				
			} else if (Selector == 1) {
				
				PowerUpSelector = 2;
				
			} else if (Selector == 2) {
				
				PowerUpSelector = 3;
				
			} else {
				
				PowerUpSelector = 4;
			}

		} else {

			PowerUpSelector = Random.Range (0, 4);
		}
			
		GameObject theX2Power = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
		// X is fixed at 0. Y lies one step below the platform just placed, because Update has
		// already moved this object down.
		theX2Power.transform.position = new Vector3 (0,
			transform.position.y - rightPlatformWidth + 0.05f,
			transform.position.z);
		
		theX2Power.transform.rotation = transform.rotation;

		theX2Power.SetActive (true);

	}

}
