/*
 * Drives a Unity level-select screen. Start reads the saved coin and token totals and twenty
 * per-level orb counts from PlayerPrefs. It sets each level's three star icons from its count,
 * then darkens, hides and disables later level tiles in a chain driven by those counts. The Level1
 * to Level20 handlers save the chosen level to PlayerPrefs. Store and every LevelN handler show
 * the loading screen and start LoadNewScene, which reads the shared StoreYes flag to pick the
 * scene. Update cycles tip text while the loading screen is visible and sends the Escape key
 * straight to the "Mission 1" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Start, Update and the loaders read every GameObject, Text, Slider and AudioSource field below
/// without a null check. Each must be assigned on the component before the scene runs. An
/// unassigned one throws at its first use, and an exception in Start stops the rest of Start, so
/// later icons and tiles keep their scene state.
/// </summary>
public class SELevelSelectionManager : MonoBehaviour {

	/// <summary>
	/// Start hides this object first, and Store and each LevelN handler show it again. Update
	/// checks activeInHierarchy to decide whether to rotate tips, so the screen only counts as
	/// showing when all its parents are active too.
	/// </summary>
	public GameObject LoadingScreen;
	/// <summary>
	/// LoadNewScene fills this on a 0 to 100 scale, so the slider's range must reach 100 for the
	/// bar to fill. Unity clamps a value past the slider's maximum, and a smaller maximum would
	/// look full early.
	/// </summary>
	public Slider loadingScreenSlider;

	/// <summary>
	/// Each entry point writes this just before it starts LoadNewScene, which reads it on its first
	/// step. True sends the load to "Store" and false to "Character Selection 1". Because every
	/// entry point writes it first, a value left from an earlier click never picks the target.
	/// </summary>
	public bool StoreYes;

	/// <summary>
	/// While the loading screen shows, Update rewrites this every frame from whichever band
	/// randomTipsYo falls in. The text only changes when a new draw lands in a different band.
	/// </summary>
	public Text loadingScreenTips;
	/// <summary>
	/// Seconds left before the next random draw. Update counts it down by frame time and resets it
	/// to 1 after each draw, so the Inspector value only sets how long the first tip stays.
	/// </summary>
	public float loadingTipTime;
	/// <summary>
	/// The last value drawn from Random.value, between 0 and 1 inclusive. Until the first draw, its
	/// serialized value picks the tip, so the first tip is fixed by the Inspector rather than
	/// random.
	/// </summary>
	public float randomTipsYo;
	/// <summary>
	/// Start fills both labels once from PlayerPrefs. Nothing in this class refreshes them
	/// afterwards, so a change to the saved totals while this scene is open does not show here.
	/// </summary>
	public Text  storeCoinText, storeTokenText;
	/// <summary>
	/// Copies of the saved per-level counts, overwritten in Start from PlayerPrefs keys of the same
	/// names. A key that was never saved reads as 0. Counts 0 to 3 choose how many of a level's
	/// three stars show as earned, and in the unlock chain any count above 0 opens the next level's
	/// tile.
	/// </summary>
	public int Level1OrbNumber, Level2OrbNumber, Level3OrbNumber, Level4OrbNumber, Level5OrbNumber, Level6OrbNumber, Level7OrbNumber, 
	Level8OrbNumber, Level9OrbNumber, Level10OrbNumber, Level11OrbNumber, Level12OrbNumber, Level13OrbNumber, Level14OrbNumber, Level15OrbNumber, 
	Level16OrbNumber, Level17OrbNumber, Level18OrbNumber, Level19OrbNumber, Level20OrbNumber;

	/// <summary>
	/// Each star slot has one earned and one unearned object. For every count Start handles,
	/// exactly one object of each pair ends up active. A count it does not handle leaves both as
	/// the scene set them, which can show both or neither.
	/// </summary>
	public GameObject Level1onestarYes, Level1onestarNo, Level1twostarYes, Level1twostarNo, Level1threestarYes, Level1threestarNo;
	public GameObject Level2onestarYes, Level2onestarNo, Level2twostarYes, Level2twostarNo, Level2threestarYes, Level2threestarNo;
	public GameObject Level3onestarYes, Level3onestarNo, Level3twostarYes, Level3twostarNo, Level3threestarYes, Level3threestarNo;
	public GameObject Level4onestarYes, Level4onestarNo, Level4twostarYes, Level4twostarNo, Level4threestarYes, Level4threestarNo;
	public GameObject Level5onestarYes, Level5onestarNo, Level5twostarYes, Level5twostarNo, Level5threestarYes, Level5threestarNo;
	public GameObject Level6onestarYes, Level6onestarNo, Level6twostarYes, Level6twostarNo, Level6threestarYes, Level6threestarNo;
	public GameObject Level7onestarYes, Level7onestarNo, Level7twostarYes, Level7twostarNo, Level7threestarYes, Level7threestarNo;
	public GameObject Level8onestarYes, Level8onestarNo, Level8twostarYes, Level8twostarNo, Level8threestarYes, Level8threestarNo;
	public GameObject Level9onestarYes, Level9onestarNo, Level9twostarYes, Level9twostarNo, Level9threestarYes, Level9threestarNo;
	/// <summary>
	/// Level 10's icons follow their own rule in Start. Only a count of exactly 3 lights them, and
	/// every other value, 1 or 2 included, shows all three slots as unearned.
	/// </summary>
	public GameObject Level10onestarYes, Level10onestarNo, Level10twostarYes, Level10twostarNo, Level10threestarYes, Level10threestarNo;
	public GameObject Level11onestarYes, Level11onestarNo, Level11twostarYes, Level11twostarNo, Level11threestarYes, Level11threestarNo;
	public GameObject Level12onestarYes, Level12onestarNo, Level12twostarYes, Level12twostarNo, Level12threestarYes, Level12threestarNo;
	public GameObject Level13onestarYes, Level13onestarNo, Level13twostarYes, Level13twostarNo, Level13threestarYes, Level13threestarNo;
	public GameObject Level14onestarYes, Level14onestarNo, Level14twostarYes, Level14twostarNo, Level14threestarYes, Level14threestarNo;
	public GameObject Level15onestarYes, Level15onestarNo, Level15twostarYes, Level15twostarNo, Level15threestarYes, Level15threestarNo;
	public GameObject Level16onestarYes, Level16onestarNo, Level16twostarYes, Level16twostarNo, Level16threestarYes, Level16threestarNo;
	public GameObject Level17onestarYes, Level17onestarNo, Level17twostarYes, Level17twostarNo, Level17threestarYes, Level17threestarNo;
	public GameObject Level18onestarYes, Level18onestarNo, Level18twostarYes, Level18twostarNo, Level18threestarYes, Level18threestarNo;
	public GameObject Level19onestarYes, Level19onestarNo, Level19twostarYes, Level19twostarNo, Level19threestarYes, Level19threestarNo;
	/// <summary>
	/// Level 20's icons use the same all-or-nothing rule as level 10's, and Start reads level 20's
	/// count only for these icons.
	/// </summary>
	public GameObject Level20onestarYes, Level20onestarNo, Level20twostarYes, Level20twostarNo, Level20threestarYes, Level20threestarNo;

	/// <summary>
	/// Start tints each tile's Image opaque black to mark the level locked, or white to show the
	/// sprite's own colours, and toggles the tile's first child along with it. Each base therefore
	/// needs an Image component and at least one child. Level1Base is never touched.
	/// </summary>
	public GameObject Level1Base, Level2Base, Level3Base, Level4Base, Level5Base, Level6Base, Level7Base, Level8Base, Level9Base, Level10Base;
	public GameObject Level11Base, Level12Base, Level13Base, Level14Base, Level15Base, Level16Base, Level17Base, Level18Base, Level19Base, Level20Base;

	/// <summary>
	/// Start deactivates a button when its level is locked and reactivates it when the level before
	/// has a count above 0. Start never touches Level1Button, so level 1's button keeps its scene
	/// state.
	/// </summary>
	public GameObject Level1Button, Level2Button, Level3Button, Level4Button, Level5Button, Level6Button, Level7Button, Level8Button, Level9Button, Level10Button;
	public GameObject Level11Button, Level12Button, Level13Button, Level14Button, Level15Button, Level16Button, Level17Button, Level18Button, Level19Button, Level20Button;

	/// <summary>
	/// Played through playSoundOnce on the Escape path, just before the synchronous scene load.
	/// </summary>
	public AudioSource backSound;
	/// <summary>
	/// Latch for playSoundOnce. It starts at its serialized value, false unless set otherwise, and
	/// nothing in this class clears it, so once it is true the sound never plays again from this
	/// component.
	/// </summary>
	public bool playingSoundOnce;

	/// <summary>
	/// Sets the latch after the check whatever its earlier value. The first call plays backSound,
	/// and every later call on this component does nothing. If the field starts true in the
	/// Inspector, the sound never plays.
	/// </summary>
	public void playSoundOnce () {
		if (playingSoundOnce == false) {
			backSound.Play ();
		}
		playingSoundOnce = true;
	}

	/// <summary>
	/// Runs once before the first frame. It hides the loading screen, fills the two currency
	/// labels, reads each level's count and sets that level's star icons. Only after all twenty
	/// counts are loaded does the unlock chain run, because its links read the count fields filled
	/// in above.
	/// </summary>
	void Start () {
		// Hides the loading screen first so Update does not start cycling tips over the menu. The
		// screen should only appear once a level or the store has been picked.
		LoadingScreen.SetActive (false);

		// A missing key reads as 0. The "N0" format adds group separators and no decimals in the
		// current culture, so 12345 shows as "12,345" under an English culture and a stored 0
		// shows as "0".
		storeCoinText.text = PlayerPrefs.GetInt ("CoinHolder").ToString ("N0");
		storeTokenText.text = PlayerPrefs.GetInt ("TokenHolder").ToString ("N0");
		// Level 1's count picks one of four icon states. For example, a stored 2 makes slots one
		// and two earned and leaves slot three unearned.
		Level1OrbNumber = PlayerPrefs.GetInt ("Level1OrbNumber");
		// A count of 0 also covers a level that has never been saved; all three slots show as
		// unearned.
		if (Level1OrbNumber == 0) {
			Level1onestarNo.SetActive (true);
			Level1onestarYes.SetActive (false);
			Level1twostarNo.SetActive (true);
			Level1twostarYes.SetActive (false);
			Level1threestarNo.SetActive (true);
			Level1threestarYes.SetActive (false);
		} else if (Level1OrbNumber == 1) {
			Level1onestarNo.SetActive (false);
			Level1onestarYes.SetActive (true);
			Level1twostarNo.SetActive (true);
			Level1twostarYes.SetActive (false);
			Level1threestarNo.SetActive (true);
			Level1threestarYes.SetActive (false);
		} else if (Level1OrbNumber == 2) {
			Level1onestarNo.SetActive (false);
			Level1onestarYes.SetActive (true);
			Level1twostarNo.SetActive (false);
			Level1twostarYes.SetActive (true);
			Level1threestarNo.SetActive (true);
			Level1threestarYes.SetActive (false);
		} else if (Level1OrbNumber == 3) {
			Level1onestarNo.SetActive (false);
			Level1onestarYes.SetActive (true);
			Level1twostarNo.SetActive (false);
			Level1twostarYes.SetActive (true);
			Level1threestarNo.SetActive (false);
			Level1threestarYes.SetActive (true);
		}
			
		// Levels 2 to 9 repeat level 1's four-way mapping exactly, each from its own key. A value
		// outside 0 to 3 matches no branch and leaves that level's six icons as the scene placed
		// them.
		Level2OrbNumber = PlayerPrefs.GetInt ("Level2OrbNumber");
		if (Level2OrbNumber == 0) {
			Level2onestarNo.SetActive (true);
			Level2onestarYes.SetActive (false);
			Level2twostarNo.SetActive (true);
			Level2twostarYes.SetActive (false);
			Level2threestarNo.SetActive (true);
			Level2threestarYes.SetActive (false);
		} else if (Level2OrbNumber == 1) {
			Level2onestarNo.SetActive (false);
			Level2onestarYes.SetActive (true);
			Level2twostarNo.SetActive (true);
			Level2twostarYes.SetActive (false);
			Level2threestarNo.SetActive (true);
			Level2threestarYes.SetActive (false);
		} else if (Level2OrbNumber == 2) {
			Level2onestarNo.SetActive (false);
			Level2onestarYes.SetActive (true);
			Level2twostarNo.SetActive (false);
			Level2twostarYes.SetActive (true);
			Level2threestarNo.SetActive (true);
			Level2threestarYes.SetActive (false);
		} else if (Level2OrbNumber == 3) {
			Level2onestarNo.SetActive (false);
			Level2onestarYes.SetActive (true);
			Level2twostarNo.SetActive (false);
			Level2twostarYes.SetActive (true);
			Level2threestarNo.SetActive (false);
			Level2threestarYes.SetActive (true);
		}

		// Level 3, traced for a stored 2: the third branch runs, turning the first two No objects
		// off and their Yes objects on, while slot three keeps No on and Yes off.
		Level3OrbNumber = PlayerPrefs.GetInt ("Level3OrbNumber");
		if (Level3OrbNumber == 0) {
			Level3onestarNo.SetActive (true);
			Level3onestarYes.SetActive (false);
			Level3twostarNo.SetActive (true);
			Level3twostarYes.SetActive (false);
			Level3threestarNo.SetActive (true);
			Level3threestarYes.SetActive (false);
		} else if (Level3OrbNumber == 1) {
			Level3onestarNo.SetActive (false);
			Level3onestarYes.SetActive (true);
			Level3twostarNo.SetActive (true);
			Level3twostarYes.SetActive (false);
			Level3threestarNo.SetActive (true);
			Level3threestarYes.SetActive (false);
		} else if (Level3OrbNumber == 2) {
			Level3onestarNo.SetActive (false);
			Level3onestarYes.SetActive (true);
			Level3twostarNo.SetActive (false);
			Level3twostarYes.SetActive (true);
			Level3threestarNo.SetActive (true);
			Level3threestarYes.SetActive (false);
		} else if (Level3OrbNumber == 3) {
			Level3onestarNo.SetActive (false);
			Level3onestarYes.SetActive (true);
			Level3twostarNo.SetActive (false);
			Level3twostarYes.SetActive (true);
			Level3threestarNo.SetActive (false);
			Level3threestarYes.SetActive (true);
		}

		// Each icon block uses only its own level's count. Swapping the order of these blocks
		// would not change the icons; only the unlock chain further down combines counts from
		// different levels.
		Level4OrbNumber = PlayerPrefs.GetInt ("Level4OrbNumber");
		if (Level4OrbNumber == 0) {
			Level4onestarNo.SetActive (true);
			Level4onestarYes.SetActive (false);
			Level4twostarNo.SetActive (true);
			Level4twostarYes.SetActive (false);
			Level4threestarNo.SetActive (true);
			Level4threestarYes.SetActive (false);
		} else if (Level4OrbNumber == 1) {
			Level4onestarNo.SetActive (false);
			Level4onestarYes.SetActive (true);
			Level4twostarNo.SetActive (true);
			Level4twostarYes.SetActive (false);
			Level4threestarNo.SetActive (true);
			Level4threestarYes.SetActive (false);
		} else if (Level4OrbNumber == 2) {
			Level4onestarNo.SetActive (false);
			Level4onestarYes.SetActive (true);
			Level4twostarNo.SetActive (false);
			Level4twostarYes.SetActive (true);
			Level4threestarNo.SetActive (true);
			Level4threestarYes.SetActive (false);
		} else if (Level4OrbNumber == 3) {
			Level4onestarNo.SetActive (false);
			Level4onestarYes.SetActive (true);
			Level4twostarNo.SetActive (false);
			Level4twostarYes.SetActive (true);
			Level4threestarNo.SetActive (false);
			Level4threestarYes.SetActive (true);
		}
		// Level 5 follows the same four-way mapping. Its count also feeds link 5 of the chain,
		// which decides whether tile 6 opens.
		Level5OrbNumber = PlayerPrefs.GetInt ("Level5OrbNumber");
		if (Level5OrbNumber == 0) {
			Level5onestarNo.SetActive (true);
			Level5onestarYes.SetActive (false);
			Level5twostarNo.SetActive (true);
			Level5twostarYes.SetActive (false);
			Level5threestarNo.SetActive (true);
			Level5threestarYes.SetActive (false);
		} else if (Level5OrbNumber == 1) {
			Level5onestarNo.SetActive (false);
			Level5onestarYes.SetActive (true);
			Level5twostarNo.SetActive (true);
			Level5twostarYes.SetActive (false);
			Level5threestarNo.SetActive (true);
			Level5threestarYes.SetActive (false);
		} else if (Level5OrbNumber == 2) {
			Level5onestarNo.SetActive (false);
			Level5onestarYes.SetActive (true);
			Level5twostarNo.SetActive (false);
			Level5twostarYes.SetActive (true);
			Level5threestarNo.SetActive (true);
			Level5threestarYes.SetActive (false);
		} else if (Level5OrbNumber == 3) {
			Level5onestarNo.SetActive (false);
			Level5onestarYes.SetActive (true);
			Level5twostarNo.SetActive (false);
			Level5twostarYes.SetActive (true);
			Level5threestarNo.SetActive (false);
			Level5threestarYes.SetActive (true);
		}

		// Level 6 icons. A stored 1 lights slot one only, and the same count later opens tile 7 in
		// the chain.
		Level6OrbNumber = PlayerPrefs.GetInt ("Level6OrbNumber");
		if (Level6OrbNumber == 0) {
			Level6onestarNo.SetActive (true);
			Level6onestarYes.SetActive (false);
			Level6twostarNo.SetActive (true);
			Level6twostarYes.SetActive (false);
			Level6threestarNo.SetActive (true);
			Level6threestarYes.SetActive (false);
		} else if (Level6OrbNumber == 1) {
			Level6onestarNo.SetActive (false);
			Level6onestarYes.SetActive (true);
			Level6twostarNo.SetActive (true);
			Level6twostarYes.SetActive (false);
			Level6threestarNo.SetActive (true);
			Level6threestarYes.SetActive (false);
		} else if (Level6OrbNumber == 2) {
			Level6onestarNo.SetActive (false);
			Level6onestarYes.SetActive (true);
			Level6twostarNo.SetActive (false);
			Level6twostarYes.SetActive (true);
			Level6threestarNo.SetActive (true);
			Level6threestarYes.SetActive (false);
		} else if (Level6OrbNumber == 3) {
			Level6onestarNo.SetActive (false);
			Level6onestarYes.SetActive (true);
			Level6twostarNo.SetActive (false);
			Level6twostarYes.SetActive (true);
			Level6threestarNo.SetActive (false);
			Level6threestarYes.SetActive (true);
		}

		// Level 7 icons. Its count is read here once and reused by link 7 of the chain without
		// another PlayerPrefs read.
		Level7OrbNumber = PlayerPrefs.GetInt ("Level7OrbNumber");
		if (Level7OrbNumber == 0) {
			Level7onestarNo.SetActive (true);
			Level7onestarYes.SetActive (false);
			Level7twostarNo.SetActive (true);
			Level7twostarYes.SetActive (false);
			Level7threestarNo.SetActive (true);
			Level7threestarYes.SetActive (false);
		} else if (Level7OrbNumber == 1) {
			Level7onestarNo.SetActive (false);
			Level7onestarYes.SetActive (true);
			Level7twostarNo.SetActive (true);
			Level7twostarYes.SetActive (false);
			Level7threestarNo.SetActive (true);
			Level7threestarYes.SetActive (false);
		} else if (Level7OrbNumber == 2) {
			Level7onestarNo.SetActive (false);
			Level7onestarYes.SetActive (true);
			Level7twostarNo.SetActive (false);
			Level7twostarYes.SetActive (true);
			Level7threestarNo.SetActive (true);
			Level7threestarYes.SetActive (false);
		} else if (Level7OrbNumber == 3) {
			Level7onestarNo.SetActive (false);
			Level7onestarYes.SetActive (true);
			Level7twostarNo.SetActive (false);
			Level7twostarYes.SetActive (true);
			Level7threestarNo.SetActive (false);
			Level7threestarYes.SetActive (true);
		}

		// Level 8 icons, same mapping. A count of 0 here leaves all three slots unearned and later
		// locks tiles 9 to 20 in link 8.
		Level8OrbNumber = PlayerPrefs.GetInt ("Level8OrbNumber");
		if (Level8OrbNumber == 0) {
			Level8onestarNo.SetActive (true);
			Level8onestarYes.SetActive (false);
			Level8twostarNo.SetActive (true);
			Level8twostarYes.SetActive (false);
			Level8threestarNo.SetActive (true);
			Level8threestarYes.SetActive (false);
		} else if (Level8OrbNumber == 1) {
			Level8onestarNo.SetActive (false);
			Level8onestarYes.SetActive (true);
			Level8twostarNo.SetActive (true);
			Level8twostarYes.SetActive (false);
			Level8threestarNo.SetActive (true);
			Level8threestarYes.SetActive (false);
		} else if (Level8OrbNumber == 2) {
			Level8onestarNo.SetActive (false);
			Level8onestarYes.SetActive (true);
			Level8twostarNo.SetActive (false);
			Level8twostarYes.SetActive (true);
			Level8threestarNo.SetActive (true);
			Level8threestarYes.SetActive (false);
		} else if (Level8OrbNumber == 3) {
			Level8onestarNo.SetActive (false);
			Level8onestarYes.SetActive (true);
			Level8twostarNo.SetActive (false);
			Level8twostarYes.SetActive (true);
			Level8threestarNo.SetActive (false);
			Level8threestarYes.SetActive (true);
		}

		// Level 9 icons. This is the last of the first nine levels that share the four-way mapping
		// before level 10's different rule.
		Level9OrbNumber = PlayerPrefs.GetInt ("Level9OrbNumber");
		if (Level9OrbNumber == 0) {
			Level9onestarNo.SetActive (true);
			Level9onestarYes.SetActive (false);
			Level9twostarNo.SetActive (true);
			Level9twostarYes.SetActive (false);
			Level9threestarNo.SetActive (true);
			Level9threestarYes.SetActive (false);
		} else if (Level9OrbNumber == 1) {
			Level9onestarNo.SetActive (false);
			Level9onestarYes.SetActive (true);
			Level9twostarNo.SetActive (true);
			Level9twostarYes.SetActive (false);
			Level9threestarNo.SetActive (true);
			Level9threestarYes.SetActive (false);
		} else if (Level9OrbNumber == 2) {
			Level9onestarNo.SetActive (false);
			Level9onestarYes.SetActive (true);
			Level9twostarNo.SetActive (false);
			Level9twostarYes.SetActive (true);
			Level9threestarNo.SetActive (true);
			Level9threestarYes.SetActive (false);
		} else if (Level9OrbNumber == 3) {
			Level9onestarNo.SetActive (false);
			Level9onestarYes.SetActive (true);
			Level9twostarNo.SetActive (false);
			Level9twostarYes.SetActive (true);
			Level9threestarNo.SetActive (false);
			Level9threestarYes.SetActive (true);
		}

		// Unlike levels 1 to 9, this block tests only for 3. A count of 3 lights all three slots.
		// Because of the else, every other value, including 1, 2, 4 or -1, sets all three slots to
		// unearned instead of leaving the scene state.
		Level10OrbNumber = PlayerPrefs.GetInt ("Level10OrbNumber");
		if (Level10OrbNumber == 3) {
			Level10onestarNo.SetActive (false);
			Level10onestarYes.SetActive (true);
			Level10twostarNo.SetActive (false);
			Level10twostarYes.SetActive (true);
			Level10threestarNo.SetActive (false);
			Level10threestarYes.SetActive (true);
		} else {
			Level10onestarNo.SetActive (true);
			Level10onestarYes.SetActive (false);
			Level10twostarNo.SetActive (true);
			Level10twostarYes.SetActive (false);
			Level10threestarNo.SetActive (true);
			Level10threestarYes.SetActive (false);
		}

		// Levels 11 to 19 return to the four-way mapping used for levels 1 to 9, each from its own
		// key, with unmatched values again leaving the icons untouched.
		Level11OrbNumber = PlayerPrefs.GetInt ("Level11OrbNumber");
		if (Level11OrbNumber == 0) {
			Level11onestarNo.SetActive (true);
			Level11onestarYes.SetActive (false);
			Level11twostarNo.SetActive (true);
			Level11twostarYes.SetActive (false);
			Level11threestarNo.SetActive (true);
			Level11threestarYes.SetActive (false);
		} else if (Level11OrbNumber == 1) {
			Level11onestarNo.SetActive (false);
			Level11onestarYes.SetActive (true);
			Level11twostarNo.SetActive (true);
			Level11twostarYes.SetActive (false);
			Level11threestarNo.SetActive (true);
			Level11threestarYes.SetActive (false);
		} else if (Level11OrbNumber == 2) {
			Level11onestarNo.SetActive (false);
			Level11onestarYes.SetActive (true);
			Level11twostarNo.SetActive (false);
			Level11twostarYes.SetActive (true);
			Level11threestarNo.SetActive (true);
			Level11threestarYes.SetActive (false);
		} else if (Level11OrbNumber == 3) {
			Level11onestarNo.SetActive (false);
			Level11onestarYes.SetActive (true);
			Level11twostarNo.SetActive (false);
			Level11twostarYes.SetActive (true);
			Level11threestarNo.SetActive (false);
			Level11threestarYes.SetActive (true);
		}


		// Level 12 icons. With a stored 3, the last branch turns all three Yes objects on and all
		// three No objects off.
		Level12OrbNumber = PlayerPrefs.GetInt ("Level12OrbNumber");
		if (Level12OrbNumber == 0) {
			Level12onestarNo.SetActive (true);
			Level12onestarYes.SetActive (false);
			Level12twostarNo.SetActive (true);
			Level12twostarYes.SetActive (false);
			Level12threestarNo.SetActive (true);
			Level12threestarYes.SetActive (false);
		} else if (Level12OrbNumber == 1) {
			Level12onestarNo.SetActive (false);
			Level12onestarYes.SetActive (true);
			Level12twostarNo.SetActive (true);
			Level12twostarYes.SetActive (false);
			Level12threestarNo.SetActive (true);
			Level12threestarYes.SetActive (false);
		} else if (Level12OrbNumber == 2) {
			Level12onestarNo.SetActive (false);
			Level12onestarYes.SetActive (true);
			Level12twostarNo.SetActive (false);
			Level12twostarYes.SetActive (true);
			Level12threestarNo.SetActive (true);
			Level12threestarYes.SetActive (false);
		} else if (Level12OrbNumber == 3) {
			Level12onestarNo.SetActive (false);
			Level12onestarYes.SetActive (true);
			Level12twostarNo.SetActive (false);
			Level12twostarYes.SetActive (true);
			Level12threestarNo.SetActive (false);
			Level12threestarYes.SetActive (true);
		}

		// Level 13 icons, same mapping. The count read here also feeds link 13, which settles tile
		// 14.
		Level13OrbNumber = PlayerPrefs.GetInt ("Level13OrbNumber");
		if (Level13OrbNumber == 0) {
			Level13onestarNo.SetActive (true);
			Level13onestarYes.SetActive (false);
			Level13twostarNo.SetActive (true);
			Level13twostarYes.SetActive (false);
			Level13threestarNo.SetActive (true);
			Level13threestarYes.SetActive (false);
		} else if (Level13OrbNumber == 1) {
			Level13onestarNo.SetActive (false);
			Level13onestarYes.SetActive (true);
			Level13twostarNo.SetActive (true);
			Level13twostarYes.SetActive (false);
			Level13threestarNo.SetActive (true);
			Level13threestarYes.SetActive (false);
		} else if (Level13OrbNumber == 2) {
			Level13onestarNo.SetActive (false);
			Level13onestarYes.SetActive (true);
			Level13twostarNo.SetActive (false);
			Level13twostarYes.SetActive (true);
			Level13threestarNo.SetActive (true);
			Level13threestarYes.SetActive (false);
		} else if (Level13OrbNumber == 3) {
			Level13onestarNo.SetActive (false);
			Level13onestarYes.SetActive (true);
			Level13twostarNo.SetActive (false);
			Level13twostarYes.SetActive (true);
			Level13threestarNo.SetActive (false);
			Level13threestarYes.SetActive (true);
		}

		// Level 14 icons. A stored 0 shows all three slots unearned.
		Level14OrbNumber = PlayerPrefs.GetInt ("Level14OrbNumber");
		if (Level14OrbNumber == 0) {
			Level14onestarNo.SetActive (true);
			Level14onestarYes.SetActive (false);
			Level14twostarNo.SetActive (true);
			Level14twostarYes.SetActive (false);
			Level14threestarNo.SetActive (true);
			Level14threestarYes.SetActive (false);
		} else if (Level14OrbNumber == 1) {
			Level14onestarNo.SetActive (false);
			Level14onestarYes.SetActive (true);
			Level14twostarNo.SetActive (true);
			Level14twostarYes.SetActive (false);
			Level14threestarNo.SetActive (true);
			Level14threestarYes.SetActive (false);
		} else if (Level14OrbNumber == 2) {
			Level14onestarNo.SetActive (false);
			Level14onestarYes.SetActive (true);
			Level14twostarNo.SetActive (false);
			Level14twostarYes.SetActive (true);
			Level14threestarNo.SetActive (true);
			Level14threestarYes.SetActive (false);
		} else if (Level14OrbNumber == 3) {
			Level14onestarNo.SetActive (false);
			Level14onestarYes.SetActive (true);
			Level14twostarNo.SetActive (false);
			Level14twostarYes.SetActive (true);
			Level14threestarNo.SetActive (false);
			Level14threestarYes.SetActive (true);
		}

		// Level 15 icons, same four-way mapping.
		Level15OrbNumber = PlayerPrefs.GetInt ("Level15OrbNumber");
		if (Level15OrbNumber == 0) {
			Level15onestarNo.SetActive (true);
			Level15onestarYes.SetActive (false);
			Level15twostarNo.SetActive (true);
			Level15twostarYes.SetActive (false);
			Level15threestarNo.SetActive (true);
			Level15threestarYes.SetActive (false);
		} else if (Level15OrbNumber == 1) {
			Level15onestarNo.SetActive (false);
			Level15onestarYes.SetActive (true);
			Level15twostarNo.SetActive (true);
			Level15twostarYes.SetActive (false);
			Level15threestarNo.SetActive (true);
			Level15threestarYes.SetActive (false);
		} else if (Level15OrbNumber == 2) {
			Level15onestarNo.SetActive (false);
			Level15onestarYes.SetActive (true);
			Level15twostarNo.SetActive (false);
			Level15twostarYes.SetActive (true);
			Level15threestarNo.SetActive (true);
			Level15threestarYes.SetActive (false);
		} else if (Level15OrbNumber == 3) {
			Level15onestarNo.SetActive (false);
			Level15onestarYes.SetActive (true);
			Level15twostarNo.SetActive (false);
			Level15twostarYes.SetActive (true);
			Level15threestarNo.SetActive (false);
			Level15threestarYes.SetActive (true);
		}

		// Level 16 icons. Its count later decides, alone, whether tile 17 ends up open.
		Level16OrbNumber = PlayerPrefs.GetInt ("Level16OrbNumber");
		if (Level16OrbNumber == 0) {
			Level16onestarNo.SetActive (true);
			Level16onestarYes.SetActive (false);
			Level16twostarNo.SetActive (true);
			Level16twostarYes.SetActive (false);
			Level16threestarNo.SetActive (true);
			Level16threestarYes.SetActive (false);
		} else if (Level16OrbNumber == 1) {
			Level16onestarNo.SetActive (false);
			Level16onestarYes.SetActive (true);
			Level16twostarNo.SetActive (true);
			Level16twostarYes.SetActive (false);
			Level16threestarNo.SetActive (true);
			Level16threestarYes.SetActive (false);
		} else if (Level16OrbNumber == 2) {
			Level16onestarNo.SetActive (false);
			Level16onestarYes.SetActive (true);
			Level16twostarNo.SetActive (false);
			Level16twostarYes.SetActive (true);
			Level16threestarNo.SetActive (true);
			Level16threestarYes.SetActive (false);
		} else if (Level16OrbNumber == 3) {
			Level16onestarNo.SetActive (false);
			Level16onestarYes.SetActive (true);
			Level16twostarNo.SetActive (false);
			Level16twostarYes.SetActive (true);
			Level16threestarNo.SetActive (false);
			Level16threestarYes.SetActive (true);
		}

		// Level 17 icons, same mapping, from the "Level17OrbNumber" key.
		Level17OrbNumber = PlayerPrefs.GetInt ("Level17OrbNumber");
		if (Level17OrbNumber == 0) {
			Level17onestarNo.SetActive (true);
			Level17onestarYes.SetActive (false);
			Level17twostarNo.SetActive (true);
			Level17twostarYes.SetActive (false);
			Level17threestarNo.SetActive (true);
			Level17threestarYes.SetActive (false);
		} else if (Level17OrbNumber == 1) {
			Level17onestarNo.SetActive (false);
			Level17onestarYes.SetActive (true);
			Level17twostarNo.SetActive (true);
			Level17twostarYes.SetActive (false);
			Level17threestarNo.SetActive (true);
			Level17threestarYes.SetActive (false);
		} else if (Level17OrbNumber == 2) {
			Level17onestarNo.SetActive (false);
			Level17onestarYes.SetActive (true);
			Level17twostarNo.SetActive (false);
			Level17twostarYes.SetActive (true);
			Level17threestarNo.SetActive (true);
			Level17threestarYes.SetActive (false);
		} else if (Level17OrbNumber == 3) {
			Level17onestarNo.SetActive (false);
			Level17onestarYes.SetActive (true);
			Level17twostarNo.SetActive (false);
			Level17twostarYes.SetActive (true);
			Level17threestarNo.SetActive (false);
			Level17threestarYes.SetActive (true);
		}

		// Level 18 icons, same mapping.
		Level18OrbNumber = PlayerPrefs.GetInt ("Level18OrbNumber");
		if (Level18OrbNumber == 0) {
			Level18onestarNo.SetActive (true);
			Level18onestarYes.SetActive (false);
			Level18twostarNo.SetActive (true);
			Level18twostarYes.SetActive (false);
			Level18threestarNo.SetActive (true);
			Level18threestarYes.SetActive (false);
		} else if (Level18OrbNumber == 1) {
			Level18onestarNo.SetActive (false);
			Level18onestarYes.SetActive (true);
			Level18twostarNo.SetActive (true);
			Level18twostarYes.SetActive (false);
			Level18threestarNo.SetActive (true);
			Level18threestarYes.SetActive (false);
		} else if (Level18OrbNumber == 2) {
			Level18onestarNo.SetActive (false);
			Level18onestarYes.SetActive (true);
			Level18twostarNo.SetActive (false);
			Level18twostarYes.SetActive (true);
			Level18threestarNo.SetActive (true);
			Level18threestarYes.SetActive (false);
		} else if (Level18OrbNumber == 3) {
			Level18onestarNo.SetActive (false);
			Level18onestarYes.SetActive (true);
			Level18twostarNo.SetActive (false);
			Level18twostarYes.SetActive (true);
			Level18threestarNo.SetActive (false);
			Level18threestarYes.SetActive (true);
		}

		// Level 19 icons. This count also drives the final link of the chain, which settles tile
		// 20.
		Level19OrbNumber = PlayerPrefs.GetInt ("Level19OrbNumber");
		if (Level19OrbNumber == 0) {
			Level19onestarNo.SetActive (true);
			Level19onestarYes.SetActive (false);
			Level19twostarNo.SetActive (true);
			Level19twostarYes.SetActive (false);
			Level19threestarNo.SetActive (true);
			Level19threestarYes.SetActive (false);
		} else if (Level19OrbNumber == 1) {
			Level19onestarNo.SetActive (false);
			Level19onestarYes.SetActive (true);
			Level19twostarNo.SetActive (true);
			Level19twostarYes.SetActive (false);
			Level19threestarNo.SetActive (true);
			Level19threestarYes.SetActive (false);
		} else if (Level19OrbNumber == 2) {
			Level19onestarNo.SetActive (false);
			Level19onestarYes.SetActive (true);
			Level19twostarNo.SetActive (false);
			Level19twostarYes.SetActive (true);
			Level19threestarNo.SetActive (true);
			Level19threestarYes.SetActive (false);
		} else if (Level19OrbNumber == 3) {
			Level19onestarNo.SetActive (false);
			Level19onestarYes.SetActive (true);
			Level19twostarNo.SetActive (false);
			Level19twostarYes.SetActive (true);
			Level19threestarNo.SetActive (false);
			Level19threestarYes.SetActive (true);
		}

		// Same all-or-nothing rule as level 10. Only a 3 lights the slots, and any other stored
		// value shows them all unearned.
		Level20OrbNumber = PlayerPrefs.GetInt ("Level20OrbNumber");
		if (Level20OrbNumber == 3) {
			Level20onestarNo.SetActive (false);
			Level20onestarYes.SetActive (true);
			Level20twostarNo.SetActive (false);
			Level20twostarYes.SetActive (true);
			Level20threestarNo.SetActive (false);
			Level20threestarYes.SetActive (true);
		} else {
			Level20onestarNo.SetActive (true);
			Level20onestarYes.SetActive (false);
			Level20twostarNo.SetActive (true);
			Level20twostarYes.SetActive (false);
			Level20threestarNo.SetActive (true);
			Level20threestarYes.SetActive (false);
		}

		// Start of the unlock chain: nineteen links, one for each of levels 1 to 19, run in order.
		// A link whose level has count 0 locks every later tile, and one whose count is above 0
		// opens only the next tile. Link K-1 is the last to touch tile K, so for any count of 0 or
		// more, tile K ends up locked or open from level K-1's count alone.
		if (Level1OrbNumber == 0) {
			// Opaque black multiplies the tile sprite to solid black. With the first child hidden
			// and the button off, tile 2 shows as a dark slot that cannot be pressed.
			Level2Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level2Base.transform.GetChild (0).gameObject.SetActive (false);
			Level2Button.SetActive (false);

			Level3Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level3Base.transform.GetChild (0).gameObject.SetActive (false);
			Level3Button.SetActive (false);

			Level4Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level4Base.transform.GetChild (0).gameObject.SetActive (false);
			Level4Button.SetActive (false);

			Level5Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level5Base.transform.GetChild (0).gameObject.SetActive (false);
			Level5Button.SetActive (false);

			Level6Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level6Base.transform.GetChild (0).gameObject.SetActive (false);
			Level6Button.SetActive (false);

			Level7Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (false);
			Level7Button.SetActive (false);

			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level1OrbNumber > 0) {
			// White leaves the sprite's own colours, so an opened tile shows as designed.
			Level2Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level2Base.transform.GetChild (0).gameObject.SetActive (true);
			Level2Button.SetActive (true);
		}

		// Link for level 2. On a fresh save every count is 0, so links 1 and 2 both lock tiles 3
		// to 20. The repeated writes give the same result, and tile 2 stays as link 1 left it.
		if (Level2OrbNumber == 0) {
			Level3Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level3Base.transform.GetChild (0).gameObject.SetActive (false);
			Level3Button.SetActive (false);

			Level4Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level4Base.transform.GetChild (0).gameObject.SetActive (false);
			Level4Button.SetActive (false);

			Level5Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level5Base.transform.GetChild (0).gameObject.SetActive (false);
			Level5Button.SetActive (false);

			Level6Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level6Base.transform.GetChild (0).gameObject.SetActive (false);
			Level6Button.SetActive (false);

			Level7Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (false);
			Level7Button.SetActive (false);

			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level2OrbNumber > 0) {
			Level3Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level3Base.transform.GetChild (0).gameObject.SetActive (true);
			Level3Button.SetActive (true);
		}

		// Link for level 3 rewrites tiles 4 to 20, seventeen tiles, including any that earlier
		// links already locked.
		if (Level3OrbNumber == 0) {
			Level4Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level4Base.transform.GetChild (0).gameObject.SetActive (false);
			Level4Button.SetActive (false);

			Level5Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level5Base.transform.GetChild (0).gameObject.SetActive (false);
			Level5Button.SetActive (false);

			Level6Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level6Base.transform.GetChild (0).gameObject.SetActive (false);
			Level6Button.SetActive (false);

			Level7Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (false);
			Level7Button.SetActive (false);

			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level3OrbNumber > 0) {
			// No link after this one touches tile 4, so this branch, or the lock just above it,
			// settles tile 4's final state.
			Level4Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level4Base.transform.GetChild (0).gameObject.SetActive (true);
			Level4Button.SetActive (true);
		}

		// Link for level 4 locks sixteen tiles, 5 to 20, when level 4's count is 0.
		if (Level4OrbNumber == 0) {
			Level5Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level5Base.transform.GetChild (0).gameObject.SetActive (false);
			Level5Button.SetActive (false);

			Level6Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level6Base.transform.GetChild (0).gameObject.SetActive (false);
			Level6Button.SetActive (false);

			Level7Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (false);
			Level7Button.SetActive (false);

			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level4OrbNumber > 0) {
			Level5Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level5Base.transform.GetChild (0).gameObject.SetActive (true);
			Level5Button.SetActive (true);
		}
		// Link for level 5. A count of 0 locks tiles 6 to 20, fifteen tiles; above 0 opens tile 6.
		if (Level5OrbNumber == 0) {
			Level6Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level6Base.transform.GetChild (0).gameObject.SetActive (false);
			Level6Button.SetActive (false);

			Level7Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (false);
			Level7Button.SetActive (false);

			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level5OrbNumber > 0) {
			Level6Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level6Base.transform.GetChild (0).gameObject.SetActive (true);
			Level6Button.SetActive (true);
		}

		// Link for level 6 covers tiles 7 to 20. With level 6 at 0 and level 7 at 2, this link
		// locks tile 8, and link 7 reopens it below because it runs later.
		if (Level6OrbNumber == 0) {
			Level7Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (false);
			Level7Button.SetActive (false);

			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level6OrbNumber > 0) {
			// Opens tile 7. Its earlier state, black from a previous link or whatever the scene
			// set, is overwritten here.
			Level7Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level7Base.transform.GetChild (0).gameObject.SetActive (true);
			Level7Button.SetActive (true);
		}

		// Link for level 7 locks thirteen tiles, 8 to 20, when level 7's count is 0.
		if (Level7OrbNumber == 0) {
			Level8Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (false);
			Level8Button.SetActive (false);

			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level7OrbNumber > 0) {
			Level8Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level8Base.transform.GetChild (0).gameObject.SetActive (true);
			Level8Button.SetActive (true);
		}

		// Link for level 8. A count of 0 locks tiles 9 to 20, twelve tiles; above 0 opens tile 9.
		if (Level8OrbNumber == 0) {
			Level9Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (false);
			Level9Button.SetActive (false);

			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level8OrbNumber > 0) {
			Level9Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level9Base.transform.GetChild (0).gameObject.SetActive (true);
			Level9Button.SetActive (true);
		}

		// Link for level 9 settles tile 10. Any count above 0 from level 9 opens it, whatever
		// level 9's star icons show.
		if (Level9OrbNumber == 0) {
			Level10Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (false);
			Level10Button.SetActive (false);

			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level9OrbNumber > 0) {
			Level10Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level10Base.transform.GetChild (0).gameObject.SetActive (true);
			Level10Button.SetActive (true);
		}

		// Link for level 10 uses the same 0 versus above-0 test as the others. A count of 1 or 2
		// therefore opens tile 11, even though level 10's star block shows those counts as no
		// stars earned.
		if (Level10OrbNumber == 0) {
			Level11Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (false);
			Level11Button.SetActive (false);

			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level10OrbNumber > 0) {
			// The only step that opens tile 11. Level 10's count must be above 0 for this tile to
			// show.
			Level11Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level11Base.transform.GetChild (0).gameObject.SetActive (true);
			Level11Button.SetActive (true);
		}

		// Link for level 11 covers tiles 12 to 20, nine tiles.
		if (Level11OrbNumber == 0) {
			Level12Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (false);
			Level12Button.SetActive (false);

			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level11OrbNumber > 0) {
			Level12Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level12Base.transform.GetChild (0).gameObject.SetActive (true);
			Level12Button.SetActive (true);
		}

		// Link for level 12. A count of 0 locks tiles 13 to 20, eight tiles; above 0 opens tile
		// 13.
		if (Level12OrbNumber == 0) {
			Level13Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (false);
			Level13Button.SetActive (false);

			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level12OrbNumber > 0) {
			Level13Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level13Base.transform.GetChild (0).gameObject.SetActive (true);
			Level13Button.SetActive (true);
		}

		// Link for level 13 covers tiles 14 to 20, seven tiles. Example: level 12 at 2 opens tile
		// 13 in link 12, and a level 13 of 0 then locks 14 onward here.
		if (Level13OrbNumber == 0) {
			Level14Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (false);
			Level14Button.SetActive (false);

			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level13OrbNumber > 0) {
			Level14Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level14Base.transform.GetChild (0).gameObject.SetActive (true);
			Level14Button.SetActive (true);
		}

		// Link for level 14 covers tiles 15 to 20, six tiles.
		if (Level14OrbNumber == 0) {
			Level15Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (false);
			Level15Button.SetActive (false);

			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level14OrbNumber > 0) {
			Level15Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level15Base.transform.GetChild (0).gameObject.SetActive (true);
			Level15Button.SetActive (true);
		}

		// Link for level 15. A count of 0 locks tiles 16 to 20; above 0 opens tile 16 only.
		if (Level15OrbNumber == 0) {
			Level16Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (false);
			Level16Button.SetActive (false);

			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level15OrbNumber > 0) {
			Level16Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level16Base.transform.GetChild (0).gameObject.SetActive (true);
			Level16Button.SetActive (true);
		}

		// Link for level 16 covers tiles 17 to 20, four tiles.
		if (Level16OrbNumber == 0) {
			Level17Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (false);
			Level17Button.SetActive (false);

			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level16OrbNumber > 0) {
			Level17Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level17Base.transform.GetChild (0).gameObject.SetActive (true);
			Level17Button.SetActive (true);
		}

		// Link for level 17 covers tiles 18 to 20.
		if (Level17OrbNumber == 0) {
			Level18Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (false);
			Level18Button.SetActive (false);

			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level17OrbNumber > 0) {
			Level18Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level18Base.transform.GetChild (0).gameObject.SetActive (true);
			Level18Button.SetActive (true);
		}

		// Link for level 18 covers only tiles 19 and 20.
		if (Level18OrbNumber == 0) {
			Level19Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (false);
			Level19Button.SetActive (false);

			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);

		} else if (Level18OrbNumber > 0) {
			Level19Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level19Base.transform.GetChild (0).gameObject.SetActive (true);
			Level19Button.SetActive (true);
		}

		// Final link: only tile 20 depends on level 19. Level 20's own count feeds no link,
		// because no tile follows it.
		if (Level19OrbNumber == 0) {
			Level20Base.GetComponent<Image> ().color = new Color32 (0, 0, 0, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (false);
			Level20Button.SetActive (false);
		} else if (Level19OrbNumber > 0) {
			Level20Base.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			Level20Base.transform.GetChild (0).gameObject.SetActive (true);
			Level20Button.SetActive (true);
		}

	}

	/// <summary>
	/// Runs every frame. The tip block runs only while the loading screen is visible, that is,
	/// after a Store or LevelN call. The Escape check runs regardless, even during a load already
	/// under way.
	/// </summary>
	void Update () {
		if (LoadingScreen.activeInHierarchy) {
			// Counts down by frame time, which Time.timeScale scales. At 60 frames per second each
			// frame removes about 0.0167, so a reset value of 1 lasts about sixty frames.
			loadingTipTime -= 1 * Time.deltaTime;
			// When the countdown reaches zero, a fresh draw picks the next tip and the timer
			// restarts at one second. The tip can change about once a second, though a draw in the
			// same band leaves the text as it was.
			if (loadingTipTime <= 0) {
				randomTipsYo = Random.value;
				loadingTipTime = 1;
			}
			// Bands over randomTipsYo, highest first. From 0.9 up, and then each tenth down to
			// 0.4, picks one of six tips, and anything below 0.4 falls to the last one, which
			// therefore shows about 40 percent of the time. Examples: 0.63 lands in the 0.6 band,
			// and 0.12 in the final else.
			if (randomTipsYo >= 0.9) {
				loadingScreenTips.text = "Collect as many coins as possible before a boss fight!";
			} else if (randomTipsYo >= 0.8 && randomTipsYo < 0.9) {
				loadingScreenTips.text = "Upgrade to Golden Shield for invicibility!";
			} else if (randomTipsYo >= 0.7 && randomTipsYo < 0.8) {
				loadingScreenTips.text = "Wish to fly endlessly without objectives? Try survival mode!";
			} else if (randomTipsYo >= 0.6 && randomTipsYo < 0.7) {
				loadingScreenTips.text = "Coins collected during boss flights are used to attack the bosses!";
			} else if (randomTipsYo >= 0.5 && randomTipsYo < 0.6) {
				loadingScreenTips.text = "Stock up on tokens for endless revivals!";
			} else if (randomTipsYo >= 0.4 && randomTipsYo < 0.5) {
				loadingScreenTips.text = "Golden Shield lets you fly through objects!";
			} else {
				loadingScreenTips.text = "Energy Vinny gives 1 free revive!";
			}
		}

		// Unity also reports the Android back button as Escape. This path plays the back sound and
		// loads "Mission 1" at once, without the loading screen or slider.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			playSoundOnce ();
			// Loads the scene synchronously by name, so "Mission 1" must be in the build's scene
			// list. The current scene, and this component with it, is replaced.
			SceneManager.LoadScene ("Mission 1");
		}
	}

	/// <summary>
	/// Opens the store. The flag must be set before StartCoroutine, because StartCoroutine runs
	/// LoadNewScene up to its first yield straight away, and the scene is chosen in that first
	/// stretch.
	/// </summary>
	public void Store () {
		StoreYes = true;
		// Showing the loading screen also starts Update's tip rotation from the next frame.
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	/// <summary>
	/// Leaves for "Mission 1" at once. Unlike the Escape path, it plays no sound and leaves
	/// playingSoundOnce unchanged.
	/// </summary>
	public void GoBack () {
		SceneManager.LoadScene ("Mission 1");
	}

	/// <summary>
	/// Handler for level 1. It clears StoreYes so the coroutine loads "Character Selection 1", then
	/// saves the level as a number under "LevelSelector" and as a display string under
	/// "SelectedLevel". This class never reads either key.
	/// </summary>
	public void Level1 () {
		// StoreYes must be false before the coroutine starts. Without this line, an earlier Store
		// call on this component would send a level pick to the store scene.
		StoreYes = false;
		// PlayerPrefs holds these writes in memory across scene loads and writes them to disk when
		// Unity saves preferences, as on a normal quit.
		PlayerPrefs.SetInt ("LevelSelector", 1);
		PlayerPrefs.SetString ("SelectedLevel", "Level 1");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	/// <summary>
	/// Same steps as Level1, writing 2 and "Level 2".
	/// </summary>
	public void Level2 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 2);
		PlayerPrefs.SetString ("SelectedLevel", "Level 2");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	/// <summary>
	/// Level 3 handler. The number and the string written here carry the same level, 3 and "Level
	/// 3".
	/// </summary>
	public void Level3 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 3);
		PlayerPrefs.SetString ("SelectedLevel", "Level 3");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level4 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 4);
		PlayerPrefs.SetString ("SelectedLevel", "Level 4");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level5 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 5);
		PlayerPrefs.SetString ("SelectedLevel", "Level 5");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level6 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 6);
		PlayerPrefs.SetString ("SelectedLevel", "Level 6");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level7 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 7);
		PlayerPrefs.SetString ("SelectedLevel", "Level 7");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level8 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 8);
		PlayerPrefs.SetString ("SelectedLevel", "Level 8");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level9 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 9);
		PlayerPrefs.SetString ("SelectedLevel", "Level 9");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	/// <summary>
	/// Level 10 handler, writing 10 and "Level 10". Its button only shows when level 9's count is
	/// above 0.
	/// </summary>
	public void Level10 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 10);
		PlayerPrefs.SetString ("SelectedLevel", "Level 10");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level11 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 11);
		PlayerPrefs.SetString ("SelectedLevel", "Level 11");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level12 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 12);
		PlayerPrefs.SetString ("SelectedLevel", "Level 12");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level13 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 13);
		PlayerPrefs.SetString ("SelectedLevel", "Level 13");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level14 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 14);
		PlayerPrefs.SetString ("SelectedLevel", "Level 14");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level15 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 15);
		PlayerPrefs.SetString ("SelectedLevel", "Level 15");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level16 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 16);
		PlayerPrefs.SetString ("SelectedLevel", "Level 16");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level17 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 17);
		PlayerPrefs.SetString ("SelectedLevel", "Level 17");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level18 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 18);
		PlayerPrefs.SetString ("SelectedLevel", "Level 18");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	public void Level19 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 19);
		PlayerPrefs.SetString ("SelectedLevel", "Level 19");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	/// <summary>
	/// Level 20 handler, writing 20 and "Level 20". Its button is settled by level 19's count in
	/// the final link of the chain.
	/// </summary>
	public void Level20 () {
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 20);
		PlayerPrefs.SetString ("SelectedLevel", "Level 20");
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene ());
	}

	/// <summary>
	/// Coroutine started by Store and every LevelN handler. It begins a background load of the
	/// chosen scene, then once per frame, until the operation reports done, copies the load
	/// progress onto the slider.
	/// </summary>
	IEnumerator LoadNewScene () {
		//Asynchronous load, where the loading screen has the loading bar slider behaviour
		AsyncOperation async;
		// StoreYes is read once, here, during the StartCoroutine call itself. Changing it later
		// does not redirect a load already started.
		if (StoreYes) {
			async = SceneManager.LoadSceneAsync ("Store");
		} else {
			async = SceneManager.LoadSceneAsync ("Character Selection 1");
		}

		// isDone turns true only after the new scene activates. In the default single mode the old
		// scene, this component included, unloads then, so the loop normally ends with this object
		// gone.
		while (!async.isDone) {
			// Unity reports progress from 0 up to 0.9 while loading and 1 only at activation.
			// Dividing by 0.9 stretches the loading phase over the whole bar, and Clamp01 caps the
			// jump to about 1.11. Example: 0.45 becomes 0.5, shown as 50; 0.9 becomes 1, shown as
			// 100.
			float progress = Mathf.Clamp01 (async.progress / 0.9f);
			loadingScreenSlider.value = progress * 100;
			// Waits one frame so the slider and Update's tips can redraw between progress reads.
			yield return null;
		}
	}
}
