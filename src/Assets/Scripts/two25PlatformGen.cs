/*
 * Spawns pooled platforms, coin groups and occasional power-ups as this generator is carried above
 * rightGenerationPoint, stepping itself down one platform height per spawn. Update picks a
 * platform index by scene, or forces index 3 while objCountDown runs and shows that scene's coin
 * objective. It then calls XoinGeneration, which maps the index to a coin pool, and, for index 3,
 * may call PowerUpGeneration. buildingSwitchSides and rightPlatformWidth are shared state, so
 * Update must set them before the other two methods read them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class two25PlatformGen : MonoBehaviour {

	public GameObject theRightPlatform;



	public Transform rightGenerationPoint;

	/// <summary>
	/// Height of one platform, read once in Start; every spawn offset below is derived from it.
	/// </summary>
	private float rightPlatformWidth;

	public int rightPlatformSelector;

	public int PowerUpSelector;
	public int xoinSelector;
	public int PreXoinSelector;

	public int buildingSwitchSides;

	public Slider slider;
	public Text Objective1Text;

	public RightPooling[] theRightPoolings;

	public XoinPooling[] theXoinPoolings;

	public X2CoinPooling[] theX2CoinPoolings;

	public PowerUpPooling[] thePowerUpPoolings;

	public Level25PowerUpManager theLevel25PowerUpManager;

	public GameObject objScreen;

	public float ObjectiveBeginTime;
	/// <summary>
	/// Counts down by frame time; while above zero, spawning is held to platform 3 and the
	/// objective screen may show.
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

	// Use this for initialization
	void Start () {


		// Uses the collider's y size, since platforms are stacked vertically.
		rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D> ().size.y;



	}

	// Update is called once per frame
	public void Update () {

		objCountDown -= Time.deltaTime;

		// Steps down by width minus 0.05 so neighbours overlap slightly; with width 4 the
		// generator moves 3.95 down per spawn.
		if (transform.position.y > rightGenerationPoint.position.y) {

			//VECTOR 3 is to define a position in x y axis
			transform.position = new Vector3 (transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

			string sceneName = SceneManager.GetActiveScene().name;


			if (objCountDown <= 0) {

				objScreen.SetActive (false);

				if (sceneName == "Level 25") {
					
					// Random.Range on ints excludes the upper bound: a 35% roll picks from 0..5,
					// otherwise 0..3, so indices 4 and 5 only come from that roll.
					rightPlatformPossibility = Random.value;

					if (rightPlatformPossibility <= 0.35) {

						rightPlatformSelector = Random.Range (0, 6);
					
					} else {
						
						rightPlatformSelector = Random.Range (0, 4);
					
					}


					
					

				} else if (sceneName == "Level 26") {

					rightPlatformPossibility = Random.value;

					if (rightPlatformPossibility <= 0.35) {

						rightPlatformSelector = Random.Range (0, 6);

					} else {

						rightPlatformSelector = Random.Range (0, 4);

					}



				} else if (sceneName == "Level 38") {

					// Same split with larger pools: 0..11 on a 35% roll, otherwise 0..9. For scene
					// names not listed, the selector keeps its previous value.
					rightPlatformPossibility = Random.value;

					if (rightPlatformPossibility <= 0.35) {

						rightPlatformSelector = Random.Range (0, 12);

					} else {

						rightPlatformSelector = Random.Range (0, 10);

					}




				} else if (sceneName == "Level 39") {

					rightPlatformPossibility = Random.value;

					if (rightPlatformPossibility <= 0.35) {

						rightPlatformSelector = Random.Range (0, 12);

					} else {

						rightPlatformSelector = Random.Range (0, 10);

					}


				}

			
			} else {
				// Index 3 is the only platform that can roll a power-up below.
				rightPlatformSelector = 3;

				if (sceneName == "Level 25") {

					// The objective panel shows only while the slider is under the scene's coin
					// target; otherwise it is hidden.
					if (slider.value < 400) {
						objScreen.SetActive (true);

						Objective1Text.text = "Collect 400 Coins";

					} else {

						objScreen.SetActive (false);


					}


					

				} else if (sceneName == "Level 26") {

					if (slider.value < 600) {
						objScreen.SetActive (true);

						Objective1Text.text = "Collect 600 Coins";

					} else {

						objScreen.SetActive (false);


					}


				} else if (sceneName == "Level 38") {

					if (slider.value < 800) {
						objScreen.SetActive (true);

						Objective1Text.text = "Collect 800 Coins";

					} else {

						objScreen.SetActive (false);


					}


				} else if (sceneName == "Level 39") {

					if (slider.value < 1000) {
						objScreen.SetActive (true);

						Objective1Text.text = "Collect 1000 Coins";

					} else {

						objScreen.SetActive (false);


					}


				} else {

					objScreen.SetActive (false);
				}
			}



			// The selector must stay below theRightPoolings.Length for the scene's pools.
			GameObject newStructure = theRightPoolings [rightPlatformSelector].GetPooledObject ();

			newStructure.transform.position = transform.position;

			// Stored in a field so XoinGeneration turns the coin group the same way as this
			// structure.
			buildingSwitchSides = Random.Range (0, 2);

			if (buildingSwitchSides == 0) {
				
				newStructure.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

			} else {
				newStructure.transform.rotation = transform.rotation;

			}



			newStructure.SetActive (true);


			if (rightPlatformSelector == 3) {

				// About a 6% chance per platform-3 spawn.
				float PUpossibility = Random.value;

				if (PUpossibility <= 0.06) {


					PowerUpGeneration ();
						

				}






			}

			// Runs for every spawn, using the index chosen above.
			XoinGeneration (rightPlatformSelector);

		}
	}

	/// <summary>
	/// Platform 0, 2 or 3 takes any coin pool; 1, 4, 6 and 8 take pool 8; 5 takes pool 9. Platform
	/// 7 picks 0, 1, 5, 7 or 9, each one in five. Platform 9 maps rolls 0–6 to 0, 2, 3, 5, 7, 9, 9,
	/// so pool 9 gets two chances in seven. Any other index reuses the last xoinSelector.
	/// </summary>
	public void XoinGeneration(int rightPlatformSelection) {


		if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3) {
			
			xoinSelector = Random.Range (0, theXoinPoolings.Length);


		} else if (rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4) {

			xoinSelector = 8;

		} else if (rightPlatformSelection == 7) {
			

			PreXoinSelector = Random.Range (0, 5);
			if (PreXoinSelector == 0) {
				xoinSelector = 0;


			} else if (PreXoinSelector == 1) {
				xoinSelector = 1;

			} else if (PreXoinSelector == 2) {
				xoinSelector = 5;


			}
			else if (PreXoinSelector == 3) {
				xoinSelector = 7;


			}
			else {
				xoinSelector = 9;

			}

		} else if (rightPlatformSelection == 9) {

			PreXoinSelector = Random.Range (0, 7);
			if (PreXoinSelector == 0) {
				xoinSelector = 0;


			} else if (PreXoinSelector == 1) {
				xoinSelector = 2;

			} else if (PreXoinSelector == 2) {
				xoinSelector = 3;


			}
			else if (PreXoinSelector == 3) {
				xoinSelector = 5;


			}
			else if (PreXoinSelector == 4) {
				xoinSelector = 7;


			}
			else {
				xoinSelector = 9;

			}



		} else if (rightPlatformSelection == 5) {
			
			xoinSelector = 9;

		}

			



		GameObject newXoin = theXoinPoolings [xoinSelector].GetPooledXoins();

		//VECTOR 3 is to define a position in x y axis
		newXoin.transform.position = new Vector3 (transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);

		if (buildingSwitchSides == 0) {

			newXoin.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

		} else {
			newXoin.transform.rotation = transform.rotation;

		}

		newXoin.SetActive (true);



		// Each coin group has two child sets, index 0 and index 1, and only one is shown.
		Transform ScoreXoins = newXoin.transform.GetChild (0);
		Transform CoinXoins = newXoin.transform.GetChild (1);



		// Every object tagged "Xoinny" in the scene is switched too, so coins already spawned
		// match the current double-coin state; each needs at least two children or GetChild
		// throws.
		if (theLevel25PowerUpManager.Coinx2Active == true) {


			objs = GameObject.FindGameObjectsWithTag ("Xoinny");



			foreach (GameObject obj in objs) {

				Transform child1 = obj.transform.GetChild (0);
				Transform child2 = obj.transform.GetChild (1);

				child2.gameObject.SetActive (true);
				child1.gameObject.SetActive (false);
			}

			ScoreXoins.gameObject.SetActive (false);
			CoinXoins.gameObject.SetActive (true);

			// Activates each child of the shown set so none stay hidden.
			foreach (Transform child in CoinXoins) {


				
					child.gameObject.SetActive (true);

				}

		} else {

			objs = GameObject.FindGameObjectsWithTag ("Xoinny");



			foreach (GameObject obj in objs) {

				Transform child1 = obj.transform.GetChild (0);
				Transform child2 = obj.transform.GetChild (1);

				child2.gameObject.SetActive (false);
				child1.gameObject.SetActive (true);


			}

			

			ScoreXoins.gameObject.SetActive (true);
			CoinXoins.gameObject.SetActive (false);

			foreach (Transform child in ScoreXoins) {

				

					child.gameObject.SetActive (true);

				
			}

		}



	}

	/// <summary>
	/// Chooses a power-up pool and places it. A stored BoughtGoldenShield of 1 picks evenly from
	/// pools 0, 2, 3 and 4, skipping 1; any other value or no key picks from 0..3.
	/// </summary>
	public void PowerUpGeneration() {
		

		if (PlayerPrefs.HasKey ("BoughtGoldenShield")) {
			
			boughtGoldenShield = PlayerPrefs.GetInt ("BoughtGoldenShield");

		} else {
			boughtGoldenShield = 0;

		}


		if (boughtGoldenShield == 1) {

			int Choice = Random.Range(0, 4);

			if (Choice == 0) {
				PowerUpSelector = 0;

			} else if (Choice == 1) {
				PowerUpSelector = 2;

			} else if (Choice == 2) {
				PowerUpSelector = 3;

			} else {
				PowerUpSelector = 4;

			}

		} else {
			PowerUpSelector = Random.Range (0, 4);

		}







		GameObject newPowerUp = thePowerUpPoolings [PowerUpSelector].GetPooledx2PowerUp ();

		//VECTOR 3 is to define a position in x y axis
		newPowerUp.transform.position = new Vector3 (0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);


		newPowerUp.transform.rotation = transform.rotation;


		newPowerUp.SetActive (true);
		





	}
}
