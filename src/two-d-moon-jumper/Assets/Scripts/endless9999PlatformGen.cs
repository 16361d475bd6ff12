/*
 * Spawns platforms, coin groups and power-ups from object pools whenever this generator object is
 * above rightGenerationPoint. Each spawn steps the generator down by about one platform height, so
 * the next spawn sits below. Update takes one of three paths, chosen from the saved tutorial flag
 * and the player's doneLeft and doneRight flags: normal play, the run in which the tutorial is
 * completed (which also saves the flag), or tutorial mode, which shows the Tutorial object and
 * spawns only platform 0. On the first two paths, the chosen platform index drives XoinGeneration,
 * and indices 0–3 may also call PowerUpGeneration. Both methods place their objects relative to
 * the already-lowered generator and share the buildingSwitchSides and PowerUpSelector fields set
 * by Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class endless9999PlatformGen : MonoBehaviour {

	public GameObject theRightPlatform;
	public Transform rightGenerationPoint;
	/// <summary>
	/// The BoxCollider2D size.y of theRightPlatform, read in Start. It is the vertical step between
	/// spawns and the coin offset above each platform.
	/// </summary>
	private float rightPlatformWidth;

	public int newMap1PlatformSelector;
	public int PowerUpSelector;
	public int xoinSelector;
	public int PreXoinSelector;
	public int buildingSwitchSides;

	public NewMap1Pooling[] theNewMap1Poolings;
	public XoinPooling[] theXoinPoolings;
	public PowerUpPooling[] thePowerUpPoolings;

	public Level9999PowerUpManager theLevel9999PowerUpManager;

	/// <summary>
	/// Seconds left before random platform choice starts. While it is above zero, spawns on the
	/// first two paths use platform 0. It keeps falling below zero afterwards.
	/// </summary>
	public float objCountDown;
	public float newMap1PlatformPossibility;

	/// <summary>
	/// The xoinSelector from the previous coin spawn, which XoinGeneration uses to pick the next
	/// coin pattern.
	/// </summary>
	public int previousValue;
	public int previousBuildingValue;
	/// <summary>
	/// After any spawn on platforms 0–6, exactly one of these is true and marks the group last
	/// used. Moving to another group resets xoinSelector to that group's starting pattern.
	/// </summary>
	public bool ranOnceFirst;
	public bool ranOnceSecond;
	public bool ranOnceThird;
	public bool ranOnceFourth;
	public bool ranOnceFifth;
	public bool ranOnceSixth;
	public bool buildingRanOnce;

	public bool Testy;

	/// <summary>
	/// Re-read from PlayerPrefs on each power-up roll. A missing key counts as 0, and only 1 widens
	/// the power-up choice.
	/// </summary>
	public int boughtGoldenShield;

	public GameObject[] objs;

	/// <summary>
	/// Read once in Start and not reassigned. In a run that began with the tutorial, the second
	/// Update branch keeps doing the spawning even after the key is saved.
	/// </summary>
	public int endlessTutorialDone;
	public GameObject Tutorial;
	public GameObject RightTap;
	public GameObject LeftTap;

	public Level9999PlayerController theLevel9999Player;

	// Use this for initialization
	void Start () {

		rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D> ().size.y;

		// Must be loaded before Update runs, because it selects the branch.
		endlessTutorialDone = PlayerPrefs.GetInt ("EndlessTutorialDone");
	}

	// Update is called once per frame
	public void Update () {

		// The three cases are: tutorial finished in an earlier session, both tutorial taps just
		// done, or tutorial still showing.
		if (endlessTutorialDone == 1) {

			Tutorial.SetActive (false);

			// The countdown runs every frame, not only when something spawns.
			objCountDown -= Time.deltaTime;

			// Each step down is the height minus 0.05. For example, with a height of 2 the
			// generator drops 1.95, so platforms overlap slightly. Only one spawn happens per
			// frame, however far above the point it is.
			if (transform.position.y > rightGenerationPoint.position.y) {

				transform.position = new Vector3 (transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

				string sceneGenerator = SceneManager.GetActiveScene ().name;

				if (objCountDown <= 0) {

					newMap1PlatformPossibility = Random.value;

					// Random.Range with ints excludes the maximum, so about 35% of rolls choose
					// from 0–7 and the rest from 0–6. theNewMap1Poolings needs at least 8 entries.
					if (newMap1PlatformPossibility <= 0.35) {
						newMap1PlatformSelector = Random.Range (0, 8);
					} else {
						newMap1PlatformSelector = Random.Range (0, 7);
					}

				} else {
					newMap1PlatformSelector = 0;
				}
			
				GameObject newNew = theNewMap1Poolings [newMap1PlatformSelector].GetPooledpooledNewMap1 ();
				newNew.transform.position = transform.position;

				// A value of 0 rotates the platform with 180 added to y, and 1 copies the
				// generator's rotation. XoinGeneration reads this field to turn the coins the same
				// way.
				buildingSwitchSides = Random.Range (0, 2);

				if (buildingSwitchSides == 0) {

					newNew.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
				
				} else {
					newNew.transform.rotation = transform.rotation;
				}

				newNew.SetActive (true);

				// Power-ups can appear only on platform indices 0–3, with an 8% chance per such
				// platform.
				if (newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3) {

					float PowerUpPossi = Random.value;

					if (PowerUpPossi <= 0.08) {

						//Checking for purchase of golden shield powerup

						if (PlayerPrefs.HasKey ("BoughtGoldenShield")) {

							boughtGoldenShield = PlayerPrefs.GetInt ("BoughtGoldenShield");


						} else {

							boughtGoldenShield = 0;

						}

						if (boughtGoldenShield == 1) {

							// Index 3 is remapped to 4. With five pools, for example, the result
							// is 0, 1, 2 or 4, and 4 comes up 2 times in 5.
							PowerUpSelector = Random.Range (0, thePowerUpPoolings.Length);

							if (PowerUpSelector == 3) {

								PowerUpSelector = 4;

							}

						} else {

							// The last pool is excluded here: with five pools, for example, the
							// result is 0–3.
							PowerUpSelector = Random.Range (0, thePowerUpPoolings.Length - 1);

						}
						
						//Generating the selected powerups
						PowerUpGeneration (PowerUpSelector);

					}



				} else {
					
				}

				//Random Xoin Platform Selector//

				XoinGeneration (newMap1PlatformSelector);

			}

		} else if (theLevel9999Player.doneLeft && theLevel9999Player.doneRight) {

			// Spawns the same way as the branch above, and also saves the tutorial flag.
			Tutorial.SetActive (false);

			objCountDown -= Time.deltaTime;

			if (transform.position.y > rightGenerationPoint.position.y) {

				transform.position = new Vector3 (transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

				string sceneGenerator = SceneManager.GetActiveScene ().name;

				if (objCountDown <= 0) {

					newMap1PlatformPossibility = Random.value;

					if (newMap1PlatformPossibility <= 0.35) {
						newMap1PlatformSelector = Random.Range (0, 8);
					} else {
						newMap1PlatformSelector = Random.Range (0, 7);
					}

				} else {
					newMap1PlatformSelector = 0;
				}

				GameObject newNew = theNewMap1Poolings [newMap1PlatformSelector].GetPooledpooledNewMap1 ();
				newNew.transform.position = transform.position;

				buildingSwitchSides = Random.Range (0, 2);

				if (buildingSwitchSides == 0) {

					newNew.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

				} else {
					newNew.transform.rotation = transform.rotation;
				}

				newNew.SetActive (true);

				if (newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3) {

					float PowerUpPossi = Random.value;

					if (PowerUpPossi <= 0.08) {

						//Checking for purchase of golden shield powerup

						if (PlayerPrefs.HasKey ("BoughtGoldenShield")) {

							boughtGoldenShield = PlayerPrefs.GetInt ("BoughtGoldenShield");


						} else {

							boughtGoldenShield = 0;

						}

						if (boughtGoldenShield == 1) {

							PowerUpSelector = Random.Range (0, thePowerUpPoolings.Length);

							if (PowerUpSelector == 3) {

								PowerUpSelector = 4;

							}

						} else {

							PowerUpSelector = Random.Range (0, thePowerUpPoolings.Length - 1);

						}
						
						//Generating the selected powerups
						PowerUpGeneration (PowerUpSelector);

					}

				} else {

				}

				//Random Xoin Platform Selector//

				XoinGeneration (newMap1PlatformSelector);

				// Written on every spawn in this branch, not just once.
				PlayerPrefs.SetInt ("EndlessTutorialDone", 1);



			}


		} else {

			// In tutorial mode the generator still steps down, but it spawns only platform 0, with
			// no coins or power-ups. The countdown still runs meanwhile.
			Tutorial.SetActive (true);

			objCountDown -= Time.deltaTime;

			if (transform.position.y > rightGenerationPoint.position.y) {

				transform.position = new Vector3 (transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

				newMap1PlatformSelector = 0;

				GameObject newNew = theNewMap1Poolings [newMap1PlatformSelector].GetPooledpooledNewMap1 ();
				newNew.transform.position = transform.position;

				buildingSwitchSides = Random.Range (0, 2);

				if (buildingSwitchSides == 0) {

					newNew.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

				} else {
					newNew.transform.rotation = transform.rotation;
				}

				newNew.SetActive (true);

			}

		}

	}

	/// <summary>
	/// Picks a coin pool from the platform index and the previous pattern. On platforms 0–1, a 0 or
	/// 10 is always followed by 9, and 9 is followed by 0, 9 or 10 with equal odds. Platform 7
	/// matches no branch, so it reuses the last xoinSelector and leaves the flags unchanged.
	/// </summary>
	public void XoinGeneration(int newMap1platSelection){

		if (newMap1platSelection == 0 || newMap1platSelection == 1) {
		
			// Entering this group from another restarts at 9. The random choice below then runs at
			// once, because previousValue becomes 9.
			if (!ranOnceFirst) {
				
				ranOnceSixth = false;
				ranOnceFifth = false;
				ranOnceFirst = true;
				ranOnceThird = false;
				ranOnceFourth = false;
				ranOnceSecond = false;

				xoinSelector = 9;

			} 

			previousValue = xoinSelector;

			if (previousValue == 0) {
				
				xoinSelector = 9;

			} else if (previousValue == 9) {

				PreXoinSelector = Random.Range (0, 3);

				if (PreXoinSelector == 0) {
					xoinSelector = 0;
				} else if(PreXoinSelector == 1) {
					xoinSelector = 9;
				} else {
					xoinSelector = 10;
				}

			} else if (previousValue == 10) {

				xoinSelector = 9;

			} 

		} else if (newMap1platSelection == 2) {

			if (!ranOnceSecond) {

				ranOnceSixth = false;
				ranOnceFifth = false;
				ranOnceSecond = true;
				ranOnceThird = false;
				ranOnceFirst = false;
				ranOnceFourth = false;

				xoinSelector = 9;

			}

			previousValue = xoinSelector;

			if (previousValue == 0) {

				xoinSelector = 9;

			} else if (previousValue == 9) {

				// Same rotation as for platforms 0–1, but with pattern 2 in place of 10.
				PreXoinSelector = Random.Range (0, 3);

				if (PreXoinSelector == 0) {
					xoinSelector = 0;
				} else if(PreXoinSelector == 1) {
					xoinSelector = 9;
				} else {
					xoinSelector = 2;
				}

			} else if (previousValue == 2) {

				xoinSelector = 9;

			}

		} else if (newMap1platSelection == 3) {

			if (!ranOnceThird) {

				ranOnceSixth = false;
				ranOnceFifth = false;
				ranOnceSecond = false;
				ranOnceThird = true;
				ranOnceFirst = false;
				ranOnceFourth = false;

				xoinSelector = 8;

			}

			previousValue = xoinSelector;

			// Platform 3 uses pool 8 every time, because the reset sets 8 and this keeps it.
			if (previousValue == 8) {

				xoinSelector = 8;

			}

		} else if (newMap1platSelection == 4) {

			if (!ranOnceFourth) {

				ranOnceSixth = false;
				ranOnceFifth = false;
				ranOnceFourth = true;
				ranOnceFirst = false;
				ranOnceSecond = false;
				ranOnceThird = false;

				xoinSelector = 9;

			}

			previousValue = xoinSelector;

			// Platform 4 ignores previousValue and picks 0, 2 or 9 with equal odds on every spawn.
			PreXoinSelector = Random.Range (0, 3);

			if (PreXoinSelector == 0) {
				xoinSelector = 0;
			} else if(PreXoinSelector == 1) {
				xoinSelector = 2;
			} else {
				xoinSelector = 9;
			}

		} else if (newMap1platSelection == 5) {

			if (!ranOnceFifth) {

				ranOnceSixth = false;
				ranOnceFifth = true;
				ranOnceFirst = false;
				ranOnceSecond = false;
				ranOnceThird = false;
				ranOnceFourth = false;

				xoinSelector = 8;

			}

			previousValue = xoinSelector;

			// Platforms 5 and 6 always use pool 8.
			xoinSelector = 8;

		} else if (newMap1platSelection == 6) {

			if (!ranOnceSixth) {

				ranOnceSixth = true;
				ranOnceFifth = false;
				ranOnceFirst = false;
				ranOnceSecond = false;
				ranOnceThird = false;
				ranOnceFourth = false;

				xoinSelector = 8;

			}

			previousValue = xoinSelector;

			xoinSelector = 8;

		} 

		// Indices up to 10 occur, so theXoinPoolings needs at least 11 entries. The coins sit one
		// platform height above the lowered generator and 2 units further along z.
		GameObject newNew5 = theXoinPoolings [xoinSelector].GetPooledXoins ();
		newNew5.transform.position = new Vector3 (transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);

		// Matches the side chosen for the platform, so this must run after Update sets
		// buildingSwitchSides.
		if (buildingSwitchSides == 0) {

			newNew5.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

		} else {
			newNew5.transform.rotation = transform.rotation;
		}

		newNew5.SetActive (true);

		// Each coin object must have at least two children. Child 1 is shown while Coinx2Active
		// and child 0 otherwise.
		Transform childObject0 = newNew5.transform.GetChild (0);
		Transform childObject1 = newNew5.transform.GetChild (1);

		if (theLevel9999PowerUpManager.Coinx2Active) {

			// Every Xoinny-tagged object in the scene, not just the new one, is switched to the
			// current Coinx2Active state. The tag search runs on each coin spawn.
			objs = GameObject.FindGameObjectsWithTag ("Xoinny");

			foreach (GameObject person in objs) {

				Transform childObject2 = person.transform.GetChild (0);
				Transform childObject3 = person.transform.GetChild (1);

				childObject3.gameObject.SetActive (true);
				childObject2.gameObject.SetActive (false);

			}

			childObject0.gameObject.SetActive (false);
			childObject1.gameObject.SetActive (true);

			// Re-enables every child of the shown set, so a reused pooled object shows its whole
			// group.
			foreach (Transform childObject1s in childObject1) {
				childObject1s.gameObject.SetActive (true);
			}

		} else {

			objs = GameObject.FindGameObjectsWithTag ("Xoinny");

			foreach (GameObject person in objs) {

				Transform childObject2 = person.transform.GetChild (0);
				Transform childObject3 = person.transform.GetChild (1);

				childObject3.gameObject.SetActive (false);
				childObject2.gameObject.SetActive (true);

			}

			childObject0.gameObject.SetActive (true);
			childObject1.gameObject.SetActive (false);

			foreach (Transform childObject0s in childObject0) {
				childObject0s.gameObject.SetActive (true);
			}

		}

	}

	/// <summary>
	/// Spawns from the pool at PowerUpSelector, which Update sets just before calling. x is fixed
	/// at 0, and y is one step below the already-lowered generator.
	/// </summary>
	public void PowerUpGeneration(int PowerUpSelection) {
	
		GameObject newNew6 = thePowerUpPoolings [PowerUpSelector].GetPooledx2PowerUp ();
		newNew6.transform.position = new Vector3 (0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

		newNew6.transform.rotation = transform.rotation;
		newNew6.SetActive (true);
     
	}
}
