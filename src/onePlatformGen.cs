/*
 * Builds pooled platforms along a downward path. Whenever the generator sits above
 * rightGenerationPoint, it steps itself down one platform, picks a platform pool index and places
 * a pooled copy with a random facing. Update runs one of three modes. When the tutorial is
 * recorded as done, or once the player has set both doneLeft and doneRight, it uses random
 * platforms and a Xoin set on each one. Otherwise it builds only platform 0 and places no Xoins.
 * XoinGeneration picks the Xoin pool from the platform index and its own previous choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class onePlatformGen : MonoBehaviour {

	public Level1PlayerController theLevel1Player;
	public GameObject theRightPlatform;
	public Transform rightGenerationPoint;
	public float rightDistanceBetwixt;
	private float rightPlatformWidth;
	public int rightPlatformSelector;
	public int newMap1PlatformSelector;
	public int coinSelector;
	public int x2CoinSelector;
	public int PowerUpSelector;
	public int xoinSelector;
	public int PreXoinSelector;

	public int buildingSwitchSides;

	public Slider slider;
	public RightPooling[] theRightPoolings;
	public NewMap1Pooling[] theNewMap1Poolings;
	public CoinPooling[] theCoinPoolings;
	public XoinPooling[] theXoinPoolings;
	public X2CoinPooling[] theX2CoinPoolings;
	public PowerUpPooling[] thePowerUpPoolings;

	public GameObject objScreen;
	public float ObjectiveBeginTime;
	public float objCountDown;


	public float newMap1PlatformPossibility;
	public int previousValue;
	public int previousBuildingValue;
	public bool ranOnceFirst;
	public bool ranOnceSecond;
	public bool ranOnceThird;
	public bool buildingRanOnce;
	public bool Testy;
	public int tutorialDone;
	public GameObject Tutorial;
	public GameObject RightTap;
	public GameObject LeftTap;



	public GameObject[] objs;




	void Start () {
		// Platform height along y, used both in the spacing step and as the Xoin offset above each
		// platform.
		rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D > ().size.y;
		tutorialDone = PlayerPrefs.GetInt ("TutorialDone");

	}

	public void Update () {
		// tutorialDone is read only in Start, so finishing the tutorial mid-run keeps the second
		// branch in use until the scene starts again.
		if (tutorialDone == 1){
		Tutorial.SetActive (false);
		// Until objCountDown reaches zero only platform 0 is built and the objective screen may
		// show.
		objCountDown -= Time.deltaTime;
		// The step is rightDistanceBetwixt plus one platform height less 0.05; for example, a
		// distance of 2 and a height of 5 move the generator down 6.95 units.
		if (transform.position.y > rightGenerationPoint.position.y) {

			//				Right Secsion

			transform.position = new Vector3 (transform.position.x, transform.position.y - rightDistanceBetwixt - rightPlatformWidth + 0.05f, transform.position.z);
		if (objCountDown <= 0) {
				objScreen.SetActive (false);
				newMap1PlatformPossibility = Random.value;
				// Integer Random.Range excludes its upper bound, so 35% of builds pick from pools
				// 0 to 4 and the rest from 0 to 3; for example, Random.value 0.2 is the only kind
				// of case that can yield pool 4.
				if (newMap1PlatformPossibility <= .35) {
					newMap1PlatformSelector = Random.Range (0,5);
				
				} else {
					newMap1PlatformSelector = Random.Range (0, 4);
				}
			}
		else {
				
					newMap1PlatformSelector = 0;
					// Shown only until slider.value reaches 100.
					if (slider.value < 100) {
						objScreen.SetActive (true);

					} else {
						objScreen.SetActive (false);

					}
				}





			GameObject newMap1protection = theNewMap1Poolings [newMap1PlatformSelector].GetPooledpooledNewMap1 ();
			newMap1protection.transform.position = transform.position;
			// Zero mirrors the building by adding 180 to the y term, and XoinGeneration reads this
			// same value so the Xoin faces the same way.
			buildingSwitchSides = Random.Range(0, 2);
			if (buildingSwitchSides == 0) {
				newMap1protection.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
			} else {
				newMap1protection.transform.rotation = transform.rotation;
			}

			newMap1protection.SetActive (true);
			// The platform index also decides which Xoin sequence continues.
			XoinGeneration (newMap1PlatformSelector);
		}
		}
		else if (theLevel1Player.doneLeft && theLevel1Player.doneRight) {	 //	build after player touches

			// Same build step as above, taken while the tutorial is pending but both taps are
			// done.
			Tutorial.SetActive (false);
			objCountDown -= Time.deltaTime;
			if (transform.position.y > rightGenerationPoint.position.y) {

				//				Right Secsion

				transform.position = new Vector3 (transform.position.x, transform.position.y - rightDistanceBetwixt - rightPlatformWidth + 0.05f, transform.position.z);
				if (objCountDown <= 0) {
					objScreen.SetActive (false);
					newMap1PlatformPossibility = Random.value;
					if (newMap1PlatformPossibility <= .35) {
						newMap1PlatformSelector = Random.Range (0, 5);

					} else {
						newMap1PlatformSelector = Random.Range (0, 4);
					}
				}
				else {

					newMap1PlatformSelector = 0;
					if (slider.value < 100) {
						objScreen.SetActive (true);

					} else {
						objScreen.SetActive (false);

					}
				}





				GameObject newMap1protection = theNewMap1Poolings [newMap1PlatformSelector].GetPooledpooledNewMap1 ();
				newMap1protection.transform.position = transform.position;
				buildingSwitchSides = Random.Range(0, 2);
				if (buildingSwitchSides == 0) {
					newMap1protection.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
				} else {
					newMap1protection.transform.rotation = transform.rotation;
				}

				newMap1protection.SetActive (true);
				XoinGeneration (newMap1PlatformSelector);
			}
		}

		else {
			// Tutorial mode: objCountDown is not decremented, the objective screen is hidden, and
			// no Xoins are placed.
			Tutorial.SetActive (true);
			objScreen.SetActive (false);
			if (transform.position.y > rightGenerationPoint.position.y) {

				//				Right Secsion

				transform.position = new Vector3 (transform.position.x, transform.position.y - rightDistanceBetwixt - rightPlatformWidth + 0.05f, transform.position.z);

				newMap1PlatformSelector = 0;
			


				GameObject newMap1protection = theNewMap1Poolings [newMap1PlatformSelector].GetPooledpooledNewMap1 ();
				newMap1protection.transform.position = transform.position;
				buildingSwitchSides = Random.Range(0, 2);
				if (buildingSwitchSides == 0) {
					newMap1protection.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
				} else {
					newMap1protection.transform.rotation = transform.rotation;
				}

				newMap1protection.SetActive (true);
			}

		}
	}
		/// <summary>
		/// Keeps a sequence in xoinSelector for each platform group. Platforms 0 and 1 alternate
		/// pool 9 with a random 0, 9 or 10, and platform 2 alternates 9 with 0, 9 or 2. Platform 3
		/// always uses 8. Entering a group through the ranOnce flags restarts its sequence, and
		/// platform 4 matches no group and reuses the last xoinSelector.
		/// </summary>
		public void XoinGeneration(int newMap1platSelection) {
		if (newMap1platSelection == 0 || newMap1platSelection == 1) {
			// The seed 9 is then treated as the previous value, so the first Xoin in the group is
			// already a random 0, 9 or 10.
			if (ranOnceFirst == false) {
				ranOnceFirst = true;
				ranOnceThird = false;
				ranOnceSecond = false;
				xoinSelector = 9;
			}





			previousValue = xoinSelector;
			// Values 0 and 10 fall back to 9, so two non-9 Xoin sets never come back to back
			// within this group.
			if (previousValue == 0) {
				xoinSelector = 9;
			} else if (previousValue == 9) {
				PreXoinSelector = Random.Range (0, 3);
				if (PreXoinSelector == 0) {
					xoinSelector = 0;
				} else if (PreXoinSelector == 1) {
					xoinSelector = 9;
				} else {
					xoinSelector = 10;
				}
			} else if (previousValue == 10) {
				xoinSelector = 9;
			}
		} else if (newMap1platSelection == 2) {
			if (ranOnceSecond == false) {
				
				ranOnceSecond = true;
				ranOnceThird = false;
				ranOnceFirst = false;
				xoinSelector = 9;
			}



			previousValue = xoinSelector;
			if (previousValue == 0) {
				xoinSelector = 9;
			} else if (previousValue == 9) {
				PreXoinSelector = Random.Range (0, 3);
				if (PreXoinSelector == 0) {
					xoinSelector = 0;
				} else if (PreXoinSelector == 1) {
					xoinSelector = 9;
				} else {
					xoinSelector = 2;
				}
			} else if (previousValue == 2) {
				xoinSelector = 9;
			} 
		} else if (newMap1platSelection == 3) {
			if (ranOnceThird == false) {
				
				ranOnceThird = true;
				ranOnceFirst = false;
				ranOnceSecond = false;
				xoinSelector = 8;
			}
			// In this group xoinSelector can only be 8.
			previousValue = xoinSelector;
			if (previousValue == 8) {
				xoinSelector = 8;
			}
		}
		// Placed one platform height above the generator with z raised by 2, using the facing
		// chosen in Update.
		GameObject Xoin = theXoinPoolings [xoinSelector].GetPooledXoins ();
		Xoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z+2);
		if (buildingSwitchSides == 0) {
			Xoin.transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
		} else {
			Xoin.transform.rotation = transform.rotation;
		}
		Xoin.SetActive (true);
		// Each Xoin set needs at least two children: child 0 is treated as Blue and child 1 as
		// Red.
		Transform Blue = Xoin.transform.GetChild (0);
		Transform Red = Xoin.transform.GetChild (1);
		// FindGameObjectsWithTag returns active objects only, so every active Xoinny set is
		// switched back to its blue child before the new one is shown.
		objs = GameObject.FindGameObjectsWithTag ("Xoinny");
		foreach (GameObject gameObj in objs) {
			Transform BlueChild = gameObj.transform.GetChild (0);
			Transform RedChild = gameObj.transform.GetChild (1);
			RedChild.gameObject.SetActive(false);
			BlueChild.gameObject.SetActive(true);
		}
		Blue.gameObject.SetActive (true);
		Red.gameObject.SetActive (false);
		// Any child of Blue deactivated earlier shows again when a pooled copy is reused.
		foreach (Transform child in Blue) {
			child.gameObject.SetActive (true);
		}

	

	}
}
