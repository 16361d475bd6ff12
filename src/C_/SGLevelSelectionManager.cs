/*
 * Drives a level-select screen for levels 61 to 80. Start reads each level's saved star count from
 * PlayerPrefs and toggles paired filled and empty star objects. It then darkens or restores each
 * level's tile according to the count saved for the level before it. A level button stores the
 * chosen level in PlayerPrefs, clears StoreYes and shows the loading overlay, while Store sets
 * StoreYes instead. Both then start LoadNewScene, which picks the destination scene from StoreYes
 * and fills the progress slider while Update rotates tip text on the visible overlay. Escape and
 * GoBack return to the Mission 1 scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every UI reference is a public field assigned in the Inspector. Start dereferences nearly all of
/// them in sequence, so an unassigned star, base, button or text field throws an exception there.
/// That stops the rest of Start, which leaves every later level in its scene state.
/// </summary>
public class SGLevelSelectionManager : MonoBehaviour
{
	/// <summary>
	/// Root of the loading overlay. Start hides it, and Store and each LevelNN handler show it
	/// before starting LoadNewScene. Update checks its activeInHierarchy state to decide whether to
	/// rotate tips, so a hidden parent also stops the tips.
	/// </summary>
	public GameObject LoadingScreen;
    /// <summary>
    /// Progress bar on the loading overlay. LoadNewScene writes values from 0 to 100 into it, so
    /// its minimum and maximum in the Inspector need to span that range for the bar to fill
    /// completely.
    /// </summary>
    public Slider loadingScreenSlider;
    /// <summary>
    /// Destination switch that LoadNewScene reads once when it starts: true loads the Store scene
    /// and false loads Character Selection 1. Store sets it to true and every LevelNN handler sets
    /// it to false just before starting the coroutine, so its Inspector value never decides which
    /// scene loads.
    /// </summary>
    public bool StoreYes = false;
	/// <summary>
	/// Text element that Update rewrites every frame while the loading overlay is active. It holds
	/// one of seven messages, chosen from randomTipsYo.
	/// </summary>
	public Text loadingScreenTips;
	/// <summary>
	/// Seconds left before Update draws a new random tip value. It counts down only while the
	/// overlay is active and is reset to 1 after each draw. The Inspector value sets the delay
	/// before the first draw, and zero or a negative value triggers a draw on the first visible
	/// frame.
	/// </summary>
	public float loadingTipTime;
	/// <summary>
	/// Last value drawn from UnityEngine.Random.value, in the range 0 to 1 inclusive. Update maps
	/// it to a tip in bands of 0.1 from 0.4 upward. Until the first draw, the Inspector value
	/// chooses the tip, and the default of 0 selects the final fallback message.
	/// </summary>
	public float randomTipsYo;
    /// <summary>
    /// Filled once in Start with the CoinHolder and TokenHolder balances from PlayerPrefs. Nothing
    /// in this class refreshes them afterwards.
    /// </summary>
    public Text storeCoinText, storeTokenText;

	// Level Orb Number
	public int Level61OrbNumber, Level62OrbNumber, Level63OrbNumber, Level64OrbNumber;
	/// <summary>
	/// Each field holds the count that Start reads from the PlayerPrefs key of the same name.
	/// Values 0 to 3 drive the star display, and any value above 0 also unlocks the next level's
	/// tile. PlayerPrefs.GetInt returns 0 for a missing key, so a level with no saved count shows
	/// no stars and locks the following level.
	/// </summary>
	public int Level65OrbNumber, Level66OrbNumber, Level67OrbNumber, Level68OrbNumber;
	public int Level69OrbNumber, Level70OrbNumber, Level71OrbNumber, Level72OrbNumber;
	public int Level73OrbNumber, Level74OrbNumber, Level75OrbNumber, Level76OrbNumber;
	public int Level77OrbNumber, Level78OrbNumber, Level79OrbNumber, Level80OrbNumber;

	// Level Stars
	public GameObject Level61onestarYes, Level61onestarNo, Level61twostarYes, Level61twostarNo, Level61threestarYes, Level61threestarNo;
	/// <summary>
	/// Each star slot has a filled object (Yes) and an empty object (No). When the saved count
	/// matches a handled case, Start activates exactly one object of each pair and deactivates the
	/// other. For counts no branch handles, both objects keep the active state they have in the
	/// scene.
	/// </summary>
	public GameObject Level62onestarYes, Level62onestarNo, Level62twostarYes, Level62twostarNo, Level62threestarYes, Level62threestarNo;
	public GameObject Level63onestarYes, Level63onestarNo, Level63twostarYes, Level63twostarNo, Level63threestarYes, Level63threestarNo;
	public GameObject Level64onestarYes, Level64onestarNo, Level64twostarYes, Level64twostarNo, Level64threestarYes, Level64threestarNo;
	public GameObject Level65onestarYes, Level65onestarNo, Level65twostarYes, Level65twostarNo, Level65threestarYes, Level65threestarNo;
	public GameObject Level66onestarYes, Level66onestarNo, Level66twostarYes, Level66twostarNo, Level66threestarYes, Level66threestarNo;
	public GameObject Level67onestarYes, Level67onestarNo, Level67twostarYes, Level67twostarNo, Level67threestarYes, Level67threestarNo;
	public GameObject Level68onestarYes, Level68onestarNo, Level68twostarYes, Level68twostarNo, Level68threestarYes, Level68threestarNo;
	public GameObject Level69onestarYes, Level69onestarNo, Level69twostarYes, Level69twostarNo, Level69threestarYes, Level69threestarNo;
	public GameObject Level70onestarYes, Level70onestarNo, Level70twostarYes, Level70twostarNo, Level70threestarYes, Level70threestarNo;
	public GameObject Level71onestarYes, Level71onestarNo, Level71twostarYes, Level71twostarNo, Level71threestarYes, Level71threestarNo;
	public GameObject Level72onestarYes, Level72onestarNo, Level72twostarYes, Level72twostarNo, Level72threestarYes, Level72threestarNo;
	public GameObject Level73onestarYes, Level73onestarNo, Level73twostarYes, Level73twostarNo, Level73threestarYes, Level73threestarNo;
	public GameObject Level74onestarYes, Level74onestarNo, Level74twostarYes, Level74twostarNo, Level74threestarYes, Level74threestarNo;
	public GameObject Level75onestarYes, Level75onestarNo, Level75twostarYes, Level75twostarNo, Level75threestarYes, Level75threestarNo;
	public GameObject Level76onestarYes, Level76onestarNo, Level76twostarYes, Level76twostarNo, Level76threestarYes, Level76threestarNo;
	public GameObject Level77onestarYes, Level77onestarNo, Level77twostarYes, Level77twostarNo, Level77threestarYes, Level77threestarNo;
	public GameObject Level78onestarYes, Level78onestarNo, Level78twostarYes, Level78twostarNo, Level78threestarYes, Level78threestarNo;
	public GameObject Level79onestarYes, Level79onestarNo, Level79twostarYes, Level79twostarNo, Level79threestarYes, Level79threestarNo;
	public GameObject Level80onestarYes, Level80onestarNo, Level80twostarYes, Level80twostarNo, Level80threestarYes, Level80threestarNo;

	// Level Bases and Buttons
	public GameObject Level61Base, Level62Base, Level63Base, Level64Base, Level65Base, Level66Base, Level67Base, Level68Base, Level69Base, Level70Base,
	Level71Base, Level72Base, Level73Base, Level74Base, Level75Base, Level76Base, Level77Base, Level78Base, Level79Base, Level80Base;
	/// <summary>
	/// Start recolours each LevelNNBase's Image component and shows or hides its first child, and
	/// it activates or deactivates the matching LevelNNButton. Each base therefore needs an Image
	/// component and at least one child. Start does not touch Level61Base or Level61Button, so the
	/// Level 61 tile stays as authored in the scene.
	/// </summary>
	public GameObject Level61Button, Level62Button, Level63Button, Level64Button, Level65Button, Level66Button, Level67Button, Level68Button, Level69Button, Level70Button,
	Level71Button, Level72Button, Level73Button, Level74Button, Level75Button, Level76Button, Level77Button, Level78Button, Level79Button, Level80Button;

	/// <summary>
	/// Sound Checker
	/// </summary>
	public AudioSource backSound;
	/// <summary>
	/// Guard for playSoundOnce. Once it is true it blocks every later playback, and nothing in this
	/// class sets it back to false.
	/// </summary>
	public bool playingSoundOnce = false;

	/// <summary>
	/// Starts backSound at most once for the life of this component. The flag is latched after the
	/// check, so only the first call plays. Update calls this on Escape just before loading Mission
	/// 1, so repeated presses before the scene changes do not restart the sound.
	/// </summary>
	public void playSoundOnce() // Plays Sound Once 
	{
		if (!playingSoundOnce)
		{
			backSound.Play();
		}
		playingSoundOnce = true;
	}

	// Use this for initialization
	void Start () 
	{
		// While the overlay is hidden, Update leaves the tip text alone and loadingTipTime does
		// not count down. This stays so until Store or a LevelNN handler shows the overlay again.
		LoadingScreen.SetActive (false);
        // A missing CoinHolder key reads as 0. The N0 format adds the current culture's group
        // separators and drops decimals, so 12500 displays as 12,500 under an English culture.
        storeCoinText.text = PlayerPrefs.GetInt ("CoinHolder").ToString("N0");
        // Same as the coin label but for tokens. Both labels are written only here, so a balance
        // change while this scene is open does not show until the scene is loaded again.
        storeTokenText.text = PlayerPrefs.GetInt ("TokenHolder").ToString("N0");

		/// Level 61
		Level61OrbNumber = PlayerPrefs.GetInt ("Level61OrbNumber");
		// The four branches cover counts 0 to 3, each filling one more slot from the left. A count
		// of 0 shows three empty stars, 1 fills the first, 2 the first two and 3 all three. A
		// saved value below 0 or above 3 matches none of them, so the six objects keep their scene
		// state.
		if (Level61OrbNumber == 0)
		{
			Level61onestarNo.SetActive (true);
			Level61onestarYes.SetActive (false);

			Level61twostarNo.SetActive (true);
			Level61twostarYes.SetActive (false);

			Level61threestarNo.SetActive (true);
			Level61threestarYes.SetActive (false);
		}

		else if (Level61OrbNumber == 1)
		{
			// Count 1 fills only the first slot. The second and third slots are set to empty
			// explicitly, so a filled object left active in the scene is cleared.
			Level61onestarNo.SetActive (false);
			Level61onestarYes.SetActive (true);

			Level61twostarNo.SetActive (true);
			Level61twostarYes.SetActive (false);

			Level61threestarNo.SetActive (true);
			Level61threestarYes.SetActive (false);
		}

		else if (Level61OrbNumber == 2)
		{
			// Count 2 fills the first and second slots and sets the third to empty.
			Level61onestarNo.SetActive (false);
			Level61onestarYes.SetActive (true);

			Level61twostarNo.SetActive (false);
			Level61twostarYes.SetActive (true);

			Level61threestarNo.SetActive (true);
			Level61threestarYes.SetActive (false);
		}

		else if (Level61OrbNumber == 3)
		{
			// Count 3 switches every slot to its filled object and hides every empty object.
			Level61onestarNo.SetActive (false);
			Level61onestarYes.SetActive (true);

			Level61twostarNo.SetActive (false);
			Level61twostarYes.SetActive (true);

			Level61threestarNo.SetActive (false);
			Level61threestarYes.SetActive (true);
		}

		/// Level 62
		Level62OrbNumber = PlayerPrefs.GetInt ("Level62OrbNumber");
		// Levels 62 to 69 repeat the Level 61 mapping with their own key and objects, and levels
		// 71 to 79 do the same. A change to the star rules has to be made in each of these blocks
		// separately.
		if (Level62OrbNumber == 0)
		{
			Level62onestarNo.SetActive (true);
			Level62onestarYes.SetActive (false);

			Level62twostarNo.SetActive (true);
			Level62twostarYes.SetActive (false);

			Level62threestarNo.SetActive (true);
			Level62threestarYes.SetActive (false);
		}

		else if (Level62OrbNumber == 1)
		{
			Level62onestarNo.SetActive (false);
			Level62onestarYes.SetActive (true);

			Level62twostarNo.SetActive (true);
			Level62twostarYes.SetActive (false);

			Level62threestarNo.SetActive (true);
			Level62threestarYes.SetActive (false);
		}

		else if (Level62OrbNumber == 2)
		{
			Level62onestarNo.SetActive (false);
			Level62onestarYes.SetActive (true);

			Level62twostarNo.SetActive (false);
			Level62twostarYes.SetActive (true);

			Level62threestarNo.SetActive (true);
			Level62threestarYes.SetActive (false);
		}

		else if (Level62OrbNumber == 3)
		{
			Level62onestarNo.SetActive (false);
			Level62onestarYes.SetActive (true);

			Level62twostarNo.SetActive (false);
			Level62twostarYes.SetActive (true);

			Level62threestarNo.SetActive (false);
			Level62threestarYes.SetActive (true);
		}

		/// Level 63
		Level63OrbNumber = PlayerPrefs.GetInt ("Level63OrbNumber");
		if (Level63OrbNumber == 0)
		{
			Level63onestarNo.SetActive (true);
			Level63onestarYes.SetActive (false);

			Level63twostarNo.SetActive (true);
			Level63twostarYes.SetActive (false);

			Level63threestarNo.SetActive (true);
			Level63threestarYes.SetActive (false);
		}

		else if (Level63OrbNumber == 1)
		{
			Level63onestarNo.SetActive (false);
			Level63onestarYes.SetActive (true);

			Level63twostarNo.SetActive (true);
			Level63twostarYes.SetActive (false);

			Level63threestarNo.SetActive (true);
			Level63threestarYes.SetActive (false);
		}

		else if (Level63OrbNumber == 2)
		{
			Level63onestarNo.SetActive (false);
			Level63onestarYes.SetActive (true);

			Level63twostarNo.SetActive (false);
			Level63twostarYes.SetActive (true);

			Level63threestarNo.SetActive (true);
			Level63threestarYes.SetActive (false);
		}

		else if (Level63OrbNumber == 3)
		{
			Level63onestarNo.SetActive (false);
			Level63onestarYes.SetActive (true);

			Level63twostarNo.SetActive (false);
			Level63twostarYes.SetActive (true);

			Level63threestarNo.SetActive (false);
			Level63threestarYes.SetActive (true);
		}

		/// Level 64
		Level64OrbNumber = PlayerPrefs.GetInt ("Level64OrbNumber");
		if (Level64OrbNumber == 0)
		{
			Level64onestarNo.SetActive (true);
			Level64onestarYes.SetActive (false);

			Level64twostarNo.SetActive (true);
			Level64twostarYes.SetActive (false);

			Level64threestarNo.SetActive (true);
			Level64threestarYes.SetActive (false);
		}

		else if (Level64OrbNumber == 1)
		{
			Level64onestarNo.SetActive (false);
			Level64onestarYes.SetActive (true);

			Level64twostarNo.SetActive (true);
			Level64twostarYes.SetActive (false);

			Level64threestarNo.SetActive (true);
			Level64threestarYes.SetActive (false);
		}

		else if (Level64OrbNumber == 2)
		{
			Level64onestarNo.SetActive (false);
			Level64onestarYes.SetActive (true);

			Level64twostarNo.SetActive (false);
			Level64twostarYes.SetActive (true);

			Level64threestarNo.SetActive (true);
			Level64threestarYes.SetActive (false);
		}

		else if (Level64OrbNumber == 3)
		{
			Level64onestarNo.SetActive (false);
			Level64onestarYes.SetActive (true);

			Level64twostarNo.SetActive (false);
			Level64twostarYes.SetActive (true);

			Level64threestarNo.SetActive (false);
			Level64threestarYes.SetActive (true);
		}


		/// Level 65
		Level65OrbNumber = PlayerPrefs.GetInt ("Level65OrbNumber");
		// Each level's star objects are independent of every other level's, so the order of these
		// star blocks does not change the result. Only the lock section further down depends on
		// the order of its blocks.
		if (Level65OrbNumber == 0)
		{
			Level65onestarNo.SetActive (true);
			Level65onestarYes.SetActive (false);

			Level65twostarNo.SetActive (true);
			Level65twostarYes.SetActive (false);

			Level65threestarNo.SetActive (true);
			Level65threestarYes.SetActive (false);
		}

		else if (Level65OrbNumber == 1)
		{
			Level65onestarNo.SetActive (false);
			Level65onestarYes.SetActive (true);

			Level65twostarNo.SetActive (true);
			Level65twostarYes.SetActive (false);

			Level65threestarNo.SetActive (true);
			Level65threestarYes.SetActive (false);
		}

		else if (Level65OrbNumber == 2)
		{
			Level65onestarNo.SetActive (false);
			Level65onestarYes.SetActive (true);

			Level65twostarNo.SetActive (false);
			Level65twostarYes.SetActive (true);

			Level65threestarNo.SetActive (true);
			Level65threestarYes.SetActive (false);
		}

		else if (Level65OrbNumber == 3)
		{
			Level65onestarNo.SetActive (false);
			Level65onestarYes.SetActive (true);

			Level65twostarNo.SetActive (false);
			Level65twostarYes.SetActive (true);

			Level65threestarNo.SetActive (false);
			Level65threestarYes.SetActive (true);
		}


		/// Level 66
		Level66OrbNumber = PlayerPrefs.GetInt ("Level66OrbNumber");
		if (Level66OrbNumber == 0)
		{
			Level66onestarNo.SetActive (true);
			Level66onestarYes.SetActive (false);

			Level66twostarNo.SetActive (true);
			Level66twostarYes.SetActive (false);

			Level66threestarNo.SetActive (true);
			Level66threestarYes.SetActive (false);
		}

		else if (Level66OrbNumber == 1)
		{
			Level66onestarNo.SetActive (false);
			Level66onestarYes.SetActive (true);

			Level66twostarNo.SetActive (true);
			Level66twostarYes.SetActive (false);

			Level66threestarNo.SetActive (true);
			Level66threestarYes.SetActive (false);
		}

		else if (Level66OrbNumber == 2)
		{
			Level66onestarNo.SetActive (false);
			Level66onestarYes.SetActive (true);

			Level66twostarNo.SetActive (false);
			Level66twostarYes.SetActive (true);

			Level66threestarNo.SetActive (true);
			Level66threestarYes.SetActive (false);
		}

		else if (Level66OrbNumber == 3)
		{
			Level66onestarNo.SetActive (false);
			Level66onestarYes.SetActive (true);

			Level66twostarNo.SetActive (false);
			Level66twostarYes.SetActive (true);

			Level66threestarNo.SetActive (false);
			Level66threestarYes.SetActive (true);
		}


		/// Level 67
		Level67OrbNumber = PlayerPrefs.GetInt ("Level67OrbNumber");
		if (Level67OrbNumber == 0)
		{
			Level67onestarNo.SetActive (true);
			Level67onestarYes.SetActive (false);

			Level67twostarNo.SetActive (true);
			Level67twostarYes.SetActive (false);

			Level67threestarNo.SetActive (true);
			Level67threestarYes.SetActive (false);
		}

		else if (Level67OrbNumber == 1)
		{
			Level67onestarNo.SetActive (false);
			Level67onestarYes.SetActive (true);

			Level67twostarNo.SetActive (true);
			Level67twostarYes.SetActive (false);

			Level67threestarNo.SetActive (true);
			Level67threestarYes.SetActive (false);
		}

		else if (Level67OrbNumber == 2)
		{
			Level67onestarNo.SetActive (false);
			Level67onestarYes.SetActive (true);

			Level67twostarNo.SetActive (false);
			Level67twostarYes.SetActive (true);

			Level67threestarNo.SetActive (true);
			Level67threestarYes.SetActive (false);
		}

		else if (Level67OrbNumber == 3)
		{
			Level67onestarNo.SetActive (false);
			Level67onestarYes.SetActive (true);

			Level67twostarNo.SetActive (false);
			Level67twostarYes.SetActive (true);

			Level67threestarNo.SetActive (false);
			Level67threestarYes.SetActive (true);
		}


		/// Level 68
		Level68OrbNumber = PlayerPrefs.GetInt ("Level68OrbNumber");
		if (Level68OrbNumber == 0)
		{
			Level68onestarNo.SetActive (true);
			Level68onestarYes.SetActive (false);

			Level68twostarNo.SetActive (true);
			Level68twostarYes.SetActive (false);

			Level68threestarNo.SetActive (true);
			Level68threestarYes.SetActive (false);
		}

		else if (Level68OrbNumber == 1)
		{
			Level68onestarNo.SetActive (false);
			Level68onestarYes.SetActive (true);

			Level68twostarNo.SetActive (true);
			Level68twostarYes.SetActive (false);

			Level68threestarNo.SetActive (true);
			Level68threestarYes.SetActive (false);
		}

		else if (Level68OrbNumber == 2)
		{
			Level68onestarNo.SetActive (false);
			Level68onestarYes.SetActive (true);

			Level68twostarNo.SetActive (false);
			Level68twostarYes.SetActive (true);

			Level68threestarNo.SetActive (true);
			Level68threestarYes.SetActive (false);
		}

		else if (Level68OrbNumber == 3)
		{
			Level68onestarNo.SetActive (false);
			Level68onestarYes.SetActive (true);

			Level68twostarNo.SetActive (false);
			Level68twostarYes.SetActive (true);

			Level68threestarNo.SetActive (false);
			Level68threestarYes.SetActive (true);
		}


		/// Level 69
		Level69OrbNumber = PlayerPrefs.GetInt ("Level69OrbNumber");
		// Level 69 is the last level before Level 70, which uses a different mapping. Level 69's
		// count also decides, in the lock section, whether Level 70 can be selected.
		if (Level69OrbNumber == 0)
		{
			Level69onestarNo.SetActive (true);
			Level69onestarYes.SetActive (false);

			Level69twostarNo.SetActive (true);
			Level69twostarYes.SetActive (false);

			Level69threestarNo.SetActive (true);
			Level69threestarYes.SetActive (false);
		}

		else if (Level69OrbNumber == 1)
		{
			Level69onestarNo.SetActive (false);
			Level69onestarYes.SetActive (true);

			Level69twostarNo.SetActive (true);
			Level69twostarYes.SetActive (false);

			Level69threestarNo.SetActive (true);
			Level69threestarYes.SetActive (false);
		}

		else if (Level69OrbNumber == 2)
		{
			Level69onestarNo.SetActive (false);
			Level69onestarYes.SetActive (true);

			Level69twostarNo.SetActive (false);
			Level69twostarYes.SetActive (true);

			Level69threestarNo.SetActive (true);
			Level69threestarYes.SetActive (false);
		}

		else if (Level69OrbNumber == 3)
		{
			Level69onestarNo.SetActive (false);
			Level69onestarYes.SetActive (true);

			Level69twostarNo.SetActive (false);
			Level69twostarYes.SetActive (true);

			Level69threestarNo.SetActive (false);
			Level69threestarYes.SetActive (true);
		}


		// //** LOCKED ** Level 70
		Level70OrbNumber = PlayerPrefs.GetInt ("Level70OrbNumber");
		// Unlike its neighbours, Level 70 has only two outcomes: a count of exactly 3 fills all
		// three slots. Every other value falls into the else branch and shows three empty stars,
		// including 1, 2, negatives and values above 3. For example, a saved 2 shows no filled
		// stars here, yet the lock section still treats it as above 0 and unlocks Level 71.
		if (Level70OrbNumber == 3)
		{
			Level70onestarNo.SetActive (false);
			Level70onestarYes.SetActive (true);

			Level70twostarNo.SetActive (false);
			Level70twostarYes.SetActive (true);

			Level70threestarNo.SetActive (false);
			Level70threestarYes.SetActive (true);
		}

		else
		{
			// Because out-of-range values also land in this else branch, Level 70's stars are set
			// on every run of Start, never left in their scene state.
			Level70onestarNo.SetActive (true);
			Level70onestarYes.SetActive (false);

			Level70twostarNo.SetActive (true);
			Level70twostarYes.SetActive (false);

			Level70threestarNo.SetActive (true);
			Level70threestarYes.SetActive (false);
		}


		/// Level 71
		Level71OrbNumber = PlayerPrefs.GetInt ("Level71OrbNumber");
		// Level 71 returns to the four-way mapping used by levels 61 to 69.
		if (Level71OrbNumber == 0)
		{
			Level71onestarNo.SetActive (true);
			Level71onestarYes.SetActive (false);

			Level71twostarNo.SetActive (true);
			Level71twostarYes.SetActive (false);

			Level71threestarNo.SetActive (true);
			Level71threestarYes.SetActive (false);
		}

		else if (Level71OrbNumber == 1)
		{
			Level71onestarNo.SetActive (false);
			Level71onestarYes.SetActive (true);

			Level71twostarNo.SetActive (true);
			Level71twostarYes.SetActive (false);

			Level71threestarNo.SetActive (true);
			Level71threestarYes.SetActive (false);
		}

		else if (Level71OrbNumber == 2)
		{
			Level71onestarNo.SetActive (false);
			Level71onestarYes.SetActive (true);

			Level71twostarNo.SetActive (false);
			Level71twostarYes.SetActive (true);

			Level71threestarNo.SetActive (true);
			Level71threestarYes.SetActive (false);
		}

		else if (Level71OrbNumber == 3)
		{
			Level71onestarNo.SetActive (false);
			Level71onestarYes.SetActive (true);

			Level71twostarNo.SetActive (false);
			Level71twostarYes.SetActive (true);

			Level71threestarNo.SetActive (false);
			Level71threestarYes.SetActive (true);
		}


		/// Level 72
		Level72OrbNumber = PlayerPrefs.GetInt ("Level72OrbNumber");
		if (Level72OrbNumber == 0)
		{
			Level72onestarNo.SetActive (true);
			Level72onestarYes.SetActive (false);

			Level72twostarNo.SetActive (true);
			Level72twostarYes.SetActive (false);

			Level72threestarNo.SetActive (true);
			Level72threestarYes.SetActive (false);
		}

		else if (Level72OrbNumber == 1)
		{
			Level72onestarNo.SetActive (false);
			Level72onestarYes.SetActive (true);

			Level72twostarNo.SetActive (true);
			Level72twostarYes.SetActive (false);

			Level72threestarNo.SetActive (true);
			Level72threestarYes.SetActive (false);
		}

		else if (Level72OrbNumber == 2)
		{
			Level72onestarNo.SetActive (false);
			Level72onestarYes.SetActive (true);

			Level72twostarNo.SetActive (false);
			Level72twostarYes.SetActive (true);

			Level72threestarNo.SetActive (true);
			Level72threestarYes.SetActive (false);
		}

		else if (Level72OrbNumber == 3)
		{
			Level72onestarNo.SetActive (false);
			Level72onestarYes.SetActive (true);

			Level72twostarNo.SetActive (false);
			Level72twostarYes.SetActive (true);

			Level72threestarNo.SetActive (false);
			Level72threestarYes.SetActive (true);
		}


		/// Level 73
		Level73OrbNumber = PlayerPrefs.GetInt ("Level73OrbNumber");
		if (Level73OrbNumber == 0)
		{
			Level73onestarNo.SetActive (true);
			Level73onestarYes.SetActive (false);

			Level73twostarNo.SetActive (true);
			Level73twostarYes.SetActive (false);

			Level73threestarNo.SetActive (true);
			Level73threestarYes.SetActive (false);
		}

		else if (Level73OrbNumber == 1)
		{
			Level73onestarNo.SetActive (false);
			Level73onestarYes.SetActive (true);

			Level73twostarNo.SetActive (true);
			Level73twostarYes.SetActive (false);

			Level73threestarNo.SetActive (true);
			Level73threestarYes.SetActive (false);
		}

		else if (Level73OrbNumber == 2)
		{
			Level73onestarNo.SetActive (false);
			Level73onestarYes.SetActive (true);

			Level73twostarNo.SetActive (false);
			Level73twostarYes.SetActive (true);

			Level73threestarNo.SetActive (true);
			Level73threestarYes.SetActive (false);
		}

		else if (Level73OrbNumber == 3)
		{
			Level73onestarNo.SetActive (false);
			Level73onestarYes.SetActive (true);

			Level73twostarNo.SetActive (false);
			Level73twostarYes.SetActive (true);

			Level73threestarNo.SetActive (false);
			Level73threestarYes.SetActive (true);
		}


		/// Level 74
		Level74OrbNumber = PlayerPrefs.GetInt ("Level74OrbNumber");
		if (Level74OrbNumber == 0)
		{
			Level74onestarNo.SetActive (true);
			Level74onestarYes.SetActive (false);

			Level74twostarNo.SetActive (true);
			Level74twostarYes.SetActive (false);

			Level74threestarNo.SetActive (true);
			Level74threestarYes.SetActive (false);
		}

		else if (Level74OrbNumber == 1)
		{
			Level74onestarNo.SetActive (false);
			Level74onestarYes.SetActive (true);

			Level74twostarNo.SetActive (true);
			Level74twostarYes.SetActive (false);

			Level74threestarNo.SetActive (true);
			Level74threestarYes.SetActive (false);
		}

		else if (Level74OrbNumber == 2)
		{
			Level74onestarNo.SetActive (false);
			Level74onestarYes.SetActive (true);

			Level74twostarNo.SetActive (false);
			Level74twostarYes.SetActive (true);

			Level74threestarNo.SetActive (true);
			Level74threestarYes.SetActive (false);
		}

		else if (Level74OrbNumber == 3)
		{
			Level74onestarNo.SetActive (false);
			Level74onestarYes.SetActive (true);

			Level74twostarNo.SetActive (false);
			Level74twostarYes.SetActive (true);

			Level74threestarNo.SetActive (false);
			Level74threestarYes.SetActive (true);
		}
				

		/// Level 75
		Level75OrbNumber = PlayerPrefs.GetInt ("Level75OrbNumber");
		if (Level75OrbNumber == 0)
		{
			Level75onestarNo.SetActive (true);
			Level75onestarYes.SetActive (false);

			Level75twostarNo.SetActive (true);
			Level75twostarYes.SetActive (false);

			Level75threestarNo.SetActive (true);
			Level75threestarYes.SetActive (false);
		}

		else if (Level75OrbNumber == 1)
		{
			Level75onestarNo.SetActive (false);
			Level75onestarYes.SetActive (true);

			Level75twostarNo.SetActive (true);
			Level75twostarYes.SetActive (false);

			Level75threestarNo.SetActive (true);
			Level75threestarYes.SetActive (false);
		}

		else if (Level75OrbNumber == 2)
		{
			Level75onestarNo.SetActive (false);
			Level75onestarYes.SetActive (true);

			Level75twostarNo.SetActive (false);
			Level75twostarYes.SetActive (true);

			Level75threestarNo.SetActive (true);
			Level75threestarYes.SetActive (false);
		}

		else if (Level75OrbNumber == 3)
		{
			Level75onestarNo.SetActive (false);
			Level75onestarYes.SetActive (true);

			Level75twostarNo.SetActive (false);
			Level75twostarYes.SetActive (true);

			Level75threestarNo.SetActive (false);
			Level75threestarYes.SetActive (true);
		}


		/// Level 76
		Level76OrbNumber = PlayerPrefs.GetInt ("Level76OrbNumber");
		if (Level76OrbNumber == 0)
		{
			Level76onestarNo.SetActive (true);
			Level76onestarYes.SetActive (false);

			Level76twostarNo.SetActive (true);
			Level76twostarYes.SetActive (false);

			Level76threestarNo.SetActive (true);
			Level76threestarYes.SetActive (false);
		}

		else if (Level76OrbNumber == 1)
		{
			Level76onestarNo.SetActive (false);
			Level76onestarYes.SetActive (true);

			Level76twostarNo.SetActive (true);
			Level76twostarYes.SetActive (false);

			Level76threestarNo.SetActive (true);
			Level76threestarYes.SetActive (false);
		}

		else if (Level76OrbNumber == 2)
		{
			Level76onestarNo.SetActive (false);
			Level76onestarYes.SetActive (true);

			Level76twostarNo.SetActive (false);
			Level76twostarYes.SetActive (true);

			Level76threestarNo.SetActive (true);
			Level76threestarYes.SetActive (false);
		}

		else if (Level76OrbNumber == 3)
		{
			Level76onestarNo.SetActive (false);
			Level76onestarYes.SetActive (true);

			Level76twostarNo.SetActive (false);
			Level76twostarYes.SetActive (true);

			Level76threestarNo.SetActive (false);
			Level76threestarYes.SetActive (true);
		}
			

		/// Level 77
		Level77OrbNumber = PlayerPrefs.GetInt ("Level77OrbNumber");
		if (Level77OrbNumber == 0)
		{
			Level77onestarNo.SetActive (true);
			Level77onestarYes.SetActive (false);

			Level77twostarNo.SetActive (true);
			Level77twostarYes.SetActive (false);

			Level77threestarNo.SetActive (true);
			Level77threestarYes.SetActive (false);
		}

		else if (Level77OrbNumber == 1)
		{
			Level77onestarNo.SetActive (false);
			Level77onestarYes.SetActive (true);

			Level77twostarNo.SetActive (true);
			Level77twostarYes.SetActive (false);

			Level77threestarNo.SetActive (true);
			Level77threestarYes.SetActive (false);
		}

		else if (Level77OrbNumber == 2)
		{
			Level77onestarNo.SetActive (false);
			Level77onestarYes.SetActive (true);

			Level77twostarNo.SetActive (false);
			Level77twostarYes.SetActive (true);

			Level77threestarNo.SetActive (true);
			Level77threestarYes.SetActive (false);
		}

		else if (Level77OrbNumber == 3)
		{
			Level77onestarNo.SetActive (false);
			Level77onestarYes.SetActive (true);

			Level77twostarNo.SetActive (false);
			Level77twostarYes.SetActive (true);

			Level77threestarNo.SetActive (false);
			Level77threestarYes.SetActive (true);
		}


		/// Level 78
		Level78OrbNumber = PlayerPrefs.GetInt ("Level78OrbNumber");
		if (Level78OrbNumber == 0)
		{
			Level78onestarNo.SetActive (true);
			Level78onestarYes.SetActive (false);

			Level78twostarNo.SetActive (true);
			Level78twostarYes.SetActive (false);

			Level78threestarNo.SetActive (true);
			Level78threestarYes.SetActive (false);
		}

		else if (Level78OrbNumber == 1)
		{
			Level78onestarNo.SetActive (false);
			Level78onestarYes.SetActive (true);

			Level78twostarNo.SetActive (true);
			Level78twostarYes.SetActive (false);

			Level78threestarNo.SetActive (true);
			Level78threestarYes.SetActive (false);
		}

		else if (Level78OrbNumber == 2)
		{
			Level78onestarNo.SetActive (false);
			Level78onestarYes.SetActive (true);

			Level78twostarNo.SetActive (false);
			Level78twostarYes.SetActive (true);

			Level78threestarNo.SetActive (true);
			Level78threestarYes.SetActive (false);
		}

		else if (Level78OrbNumber == 3)
		{
			Level78onestarNo.SetActive (false);
			Level78onestarYes.SetActive (true);

			Level78twostarNo.SetActive (false);
			Level78twostarYes.SetActive (true);

			Level78threestarNo.SetActive (false);
			Level78threestarYes.SetActive (true);
		}


		/// Level 79
		Level79OrbNumber = PlayerPrefs.GetInt ("Level79OrbNumber");
		if (Level79OrbNumber == 0)
		{
			Level79onestarNo.SetActive (true);
			Level79onestarYes.SetActive (false);

			Level79twostarNo.SetActive (true);
			Level79twostarYes.SetActive (false);

			Level79threestarNo.SetActive (true);
			Level79threestarYes.SetActive (false);
		}

		else if (Level79OrbNumber == 1)
		{
			Level79onestarNo.SetActive (false);
			Level79onestarYes.SetActive (true);

			Level79twostarNo.SetActive (true);
			Level79twostarYes.SetActive (false);

			Level79threestarNo.SetActive (true);
			Level79threestarYes.SetActive (false);
		}

		else if (Level79OrbNumber == 2)
		{
			Level79onestarNo.SetActive (false);
			Level79onestarYes.SetActive (true);

			Level79twostarNo.SetActive (false);
			Level79twostarYes.SetActive (true);

			Level79threestarNo.SetActive (true);
			Level79threestarYes.SetActive (false);
		}

		else if (Level79OrbNumber == 3)
		{
			Level79onestarNo.SetActive (false);
			Level79onestarYes.SetActive (true);

			Level79twostarNo.SetActive (false);
			Level79twostarYes.SetActive (true);

			Level79threestarNo.SetActive (false);
			Level79threestarYes.SetActive (true);
		}


		/// Level 80 *LOCKED*
		Level80OrbNumber = PlayerPrefs.GetInt ("Level80OrbNumber");
		// Level 80 follows the same two-outcome rule as Level 70: only a count of exactly 3 shows
		// filled stars. Any other value, such as 1 or 2, shows all three empty.
		if (Level80OrbNumber == 3)
		{
			Level80onestarNo.SetActive (false);
			Level80onestarYes.SetActive (true);

			Level80twostarNo.SetActive (false);
			Level80twostarYes.SetActive (true);

			Level80threestarNo.SetActive (false);
			Level80threestarYes.SetActive (true);
		}

		else
		{
			Level80onestarNo.SetActive (true);
			Level80onestarYes.SetActive (false);

			Level80twostarNo.SetActive (true);
			Level80twostarYes.SetActive (false);

			Level80threestarNo.SetActive (true);
			Level80threestarYes.SetActive (false);
		}


		// Level Locks and Unlocks
		if (Level61OrbNumber == 0)
		{
			// When Level 61's count is 0, every level from 62 to 80 is darkened. Its tile's Image
			// becomes opaque black, its first child is hidden and its button is deactivated so it
			// cannot be pressed. Later blocks in this section rewrite the tiles above 62 unless
			// one of those levels has a negative count, so this sweep is final only for Level 62.
			Level62Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			// GetChild(0) needs the base to have at least one child transform. Unity throws if it
			// has none, which would abort the rest of Start.
			Level62Base.transform.GetChild (0).gameObject.SetActive (false);
			// Deactivating the button GameObject hides it and stops all input on it, which is how
			// a locked level is kept from being chosen.
			Level62Button.SetActive (false);

			Level63Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level63Base.transform.GetChild (0).gameObject.SetActive (false);
			Level63Button.SetActive (false);

			Level64Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level64Base.transform.GetChild (0).gameObject.SetActive (false);
			Level64Button.SetActive (false);

			Level65Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level65Base.transform.GetChild (0).gameObject.SetActive (false);
			Level65Button.SetActive (false);

			Level66Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level66Base.transform.GetChild (0).gameObject.SetActive (false);
			Level66Button.SetActive (false);

			Level67Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (false);
			Level67Button.SetActive (false);

			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level61OrbNumber > 0)
		{
			// A positive Level 61 count unlocks only Level 62. Its Image gets the opaque colour
			// (117, 203, 238), and its first child and button are reactivated. The following
			// blocks decide every level after 62.
			Level62Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level62Base.transform.GetChild (0).gameObject.SetActive (true);
			Level62Button.SetActive (true);
		}

		// The block for level N is the last to write level N+1, since each later block only
		// touches higher levels. So the final state of a level from 62 to 80 depends only on the
		// previous level's count: 0 locks it, above 0 unlocks it, and below 0 keeps the earlier or
		// scene state. For example, with 61=2, 62=0 and 63=1, this block locks 63 and 64, and the
		// next block unlocks 64 again.
		if (Level62OrbNumber == 0)
		{
			Level63Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level63Base.transform.GetChild (0).gameObject.SetActive (false);
			Level63Button.SetActive (false);

			Level64Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level64Base.transform.GetChild (0).gameObject.SetActive (false);
			Level64Button.SetActive (false);

			Level65Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level65Base.transform.GetChild (0).gameObject.SetActive (false);
			Level65Button.SetActive (false);

			Level66Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level66Base.transform.GetChild (0).gameObject.SetActive (false);
			Level66Button.SetActive (false);

			Level67Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (false);
			Level67Button.SetActive (false);

			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level62OrbNumber > 0)
		{
			// Same unlock step for Level 63. It may reverse a lock that the Level 61 sweep above
			// applied to Level 63 when Level 61 had a count of 0.
			Level63Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level63Base.transform.GetChild (0).gameObject.SetActive (true);
			Level63Button.SetActive (true);
		}
			
		// Block for Level 63: a zero darkens levels 64 to 80, and a positive value restores Level
		// 64. The same shape repeats for every level up to 79, each sweep covering one fewer
		// level.
		if (Level63OrbNumber == 0)
		{
			Level64Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level64Base.transform.GetChild (0).gameObject.SetActive (false);
			Level64Button.SetActive (false);

			Level65Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level65Base.transform.GetChild (0).gameObject.SetActive (false);
			Level65Button.SetActive (false);

			Level66Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level66Base.transform.GetChild (0).gameObject.SetActive (false);
			Level66Button.SetActive (false);

			Level67Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (false);
			Level67Button.SetActive (false);

			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level63OrbNumber > 0)
		{
			Level64Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level64Base.transform.GetChild (0).gameObject.SetActive (true);
			Level64Button.SetActive (true);
		}

		// Block for Level 64: on zero it darkens 65 to 80. As with every sweep, only Level 65 is
		// sure to keep this setting, since the blocks for 65 onward rewrite the higher tiles.
		if (Level64OrbNumber == 0)
		{
			Level65Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level65Base.transform.GetChild (0).gameObject.SetActive (false);
			Level65Button.SetActive (false);

			Level66Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level66Base.transform.GetChild (0).gameObject.SetActive (false);
			Level66Button.SetActive (false);

			Level67Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (false);
			Level67Button.SetActive (false);

			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level64OrbNumber > 0)
		{
			Level65Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level65Base.transform.GetChild (0).gameObject.SetActive (true);
			Level65Button.SetActive (true);
		}

		if (Level65OrbNumber == 0)
		{
			Level66Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level66Base.transform.GetChild (0).gameObject.SetActive (false);
			Level66Button.SetActive (false);

			Level67Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (false);
			Level67Button.SetActive (false);

			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level65OrbNumber > 0)
		{
			Level66Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level66Base.transform.GetChild (0).gameObject.SetActive (true);
			Level66Button.SetActive (true);
		}

		if (Level66OrbNumber == 0)
		{
			Level67Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (false);
			Level67Button.SetActive (false);

			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level66OrbNumber > 0)
		{
			Level67Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level67Base.transform.GetChild (0).gameObject.SetActive (true);
			Level67Button.SetActive (true);
		}

		if (Level67OrbNumber == 0)
		{
			Level68Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (false);
			Level68Button.SetActive (false);

			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level67OrbNumber > 0)
		{
			Level68Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level68Base.transform.GetChild (0).gameObject.SetActive (true);
			Level68Button.SetActive (true);
		}

		if (Level68OrbNumber == 0)
		{
			Level69Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (false);
			Level69Button.SetActive (false);

			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level68OrbNumber > 0)
		{
			Level69Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level69Base.transform.GetChild (0).gameObject.SetActive (true);
			Level69Button.SetActive (true);
		}

		if (Level69OrbNumber == 0)
		{
			Level70Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (false);
			Level70Button.SetActive (false);

			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level69OrbNumber > 0)
		{
			Level70Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level70Base.transform.GetChild (0).gameObject.SetActive (true);
			Level70Button.SetActive (true);
		}

		// This test uses Level 70's raw count, not its star display. A saved 1 or 2 therefore
		// unlocks Level 71 even though Level 70 itself shows three empty stars.
		if (Level70OrbNumber == 0)
		{
			Level71Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (false);
			Level71Button.SetActive (false);

			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level70OrbNumber > 0)
		{
			Level71Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level71Base.transform.GetChild (0).gameObject.SetActive (true);
			Level71Button.SetActive (true);
		}

		if (Level71OrbNumber == 0)
		{
			Level72Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (false);
			Level72Button.SetActive (false);

			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level71OrbNumber > 0)
		{
			Level72Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level72Base.transform.GetChild (0).gameObject.SetActive (true);
			Level72Button.SetActive (true);
		}

		if (Level72OrbNumber == 0)
		{
			Level73Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (false);
			Level73Button.SetActive (false);

			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level72OrbNumber > 0)
		{
			Level73Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level73Base.transform.GetChild (0).gameObject.SetActive (true);
			Level73Button.SetActive (true);
		}

		if (Level73OrbNumber == 0)
		{
			Level74Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (false);
			Level74Button.SetActive (false);

			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level73OrbNumber > 0)
		{
			Level74Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level74Base.transform.GetChild (0).gameObject.SetActive (true);
			Level74Button.SetActive (true);
		}

		// Block for Level 74: a zero locks 75 to 80. Level 75's own block then rewrites 76 onward,
		// so the final state of those tiles comes from the following blocks.
		if (Level74OrbNumber == 0)
		{
			Level75Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (false);
			Level75Button.SetActive (false);

			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level74OrbNumber > 0)
		{
			Level75Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level75Base.transform.GetChild (0).gameObject.SetActive (true);
			Level75Button.SetActive (true);
		}

		if (Level75OrbNumber == 0)
		{
			Level76Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (false);
			Level76Button.SetActive (false);

			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level75OrbNumber > 0)
		{
			Level76Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level76Base.transform.GetChild (0).gameObject.SetActive (true);
			Level76Button.SetActive (true);
		}

		if (Level76OrbNumber == 0)
		{
			Level77Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (false);
			Level77Button.SetActive (false);

			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level76OrbNumber > 0)
		{
			Level77Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level77Base.transform.GetChild (0).gameObject.SetActive (true);
			Level77Button.SetActive (true);
		}

		// Block for Level 77: only levels 78 to 80 remain in the sweep. Level 78 takes its final
		// state here, while 79 and 80 are decided by the next two blocks.
		if (Level77OrbNumber == 0)
		{
			Level78Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (false);
			Level78Button.SetActive (false);

			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level77OrbNumber > 0)
		{
			Level78Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level78Base.transform.GetChild (0).gameObject.SetActive (true);
			Level78Button.SetActive (true);
		}

		if (Level78OrbNumber == 0)
		{
			Level79Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (false);
			Level79Button.SetActive (false);

			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level78OrbNumber > 0)
		{
			Level79Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level79Base.transform.GetChild (0).gameObject.SetActive (true);
			Level79Button.SetActive (true);
		}

		// Last block: only Level 80 is left to decide, so the zero case darkens just that tile.
		// Level 80's own count sets its stars but has no effect on any tile.
		if (Level79OrbNumber == 0)
		{
			Level80Base.GetComponent<Image>().color = new Color32 (0, 0, 0, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (false);
			Level80Button.SetActive (false);
		}

		else if (Level79OrbNumber > 0)
		{
			// A positive Level 79 count restores Level 80 with the same colour used for every
			// unlocked tile.
			Level80Base.GetComponent<Image>().color = new Color32 (117, 203, 238, 255);
			Level80Base.transform.GetChild (0).gameObject.SetActive (true);
			Level80Button.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// Tips rotate only while the overlay is active in the hierarchy. That lasts from a Store
		// or LevelNN call until the loaded scene replaces this one.
		if (LoadingScreen.activeInHierarchy == true)
		{
			// The countdown subtracts real frame time, so the tip interval does not depend on
			// frame rate.
			loadingTipTime -= Time.deltaTime;
			// When the countdown expires, a new value is drawn and the countdown restarts at one
			// second, so the tip can change about once a second. A new draw may land in the same
			// band, which leaves the text unchanged.
			if (loadingTipTime <= 0f)
			{
				// UnityEngine.Random is written in full because the System namespace imported
				// above also defines a Random type, which would make the short name ambiguous.
				randomTipsYo = UnityEngine.Random.value;
				loadingTipTime = 1f;
			}
			// The bands are tested from the top down, each 0.1 wide. A draw from 0.9 up to 1
			// inclusive picks the first tip, 0.8 up to 0.9 the second, and so on down to 0.4. For
			// example, 0.73 fails the first two tests and matches the 0.7 band. Each else-if's
			// lower bound already follows from the tests before it.
			if (randomTipsYo >= 0.9)
			{
				// The text is reassigned every frame even when the band has not changed, so the
				// visible tip only changes after a new draw.
				loadingScreenTips.text = "Collect as many coins as possible before a boss fight!";
			}

			else if (randomTipsYo >= 0.8 && randomTipsYo < 0.9)
			{
				loadingScreenTips.text = "Upgrade to Golden Shield for invicibility!";
			}

			else if (randomTipsYo >= 0.7 && randomTipsYo < 0.8)
			{
				loadingScreenTips.text = "Wish to fly endlessly without objectives? Try survival mode!";
			}

			else if (randomTipsYo >= 0.6 && randomTipsYo < 0.7)
			{
				loadingScreenTips.text = "Coins collected during boss flights are used to attack the bosses!";
			}

			else if (randomTipsYo >= 0.5 && randomTipsYo < 0.6)
			{
				loadingScreenTips.text = "Stock up on tokens for endless revivals!";
			}

			else if (randomTipsYo >= 0.4 && randomTipsYo < 0.5)
			{
				loadingScreenTips.text = "Golden Shield lets you fly through objects!";
			}

			else
			{
				// Every draw below 0.4 lands here, so this tip shows for about 40 percent of draws
				// while each of the other six covers about 10 percent.
				loadingScreenTips.text = "Energy Vinny gives 1 free revive!";
			}
		}

		// Escape is checked every frame, whether or not the overlay is showing or a load is
		// running. On Android the system back button also reports KeyCode.Escape.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// playSoundOnce starts the back sound only on its first call, so the sound is
			// requested once even if Escape is pressed again before Mission 1 replaces this scene.
			playSoundOnce();
			SceneManager.LoadScene ("Mission 1");
		}
	}

	/// <summary>
	/// Opens the Store scene through the loading overlay. No level is written to PlayerPrefs here,
	/// so LevelSelector and SelectedLevel keep their previous values.
	/// </summary>
	public void Store()
	{
		// StoreYes has to be set before StartCoroutine. The coroutine runs synchronously up to its
		// first yield, so it reads the flag and starts the load during the StartCoroutine call.
		StoreYes = true;

		// The overlay is shown first so that Update starts rotating tips on the next frame while
		// LoadNewScene fills the slider.
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	/// <summary>
	/// Returns to Mission 1 with a direct synchronous load, without the overlay and without the
	/// back sound that the Escape path plays.
	/// </summary>
	public void GoBack()
	{
		SceneManager.LoadScene ("Mission 1");
	}

	/// <summary>
	/// Handler for the Level 61 button, which Start leaves active whatever the saved progress.
	/// Every LevelNN handler takes the same steps: clear StoreYes, record the choice, show the
	/// overlay, then start the load.
	/// </summary>
	public void Level61()
	{
		StoreYes = false;
		// The level is stored both as the integer 61 under LevelSelector and as the name Level 61
		// under SelectedLevel. This scene reads neither key back, and the scene loaded next is
		// Character Selection 1, not a level scene.
		PlayerPrefs.SetInt ("LevelSelector", 61);
		PlayerPrefs.SetString ("SelectedLevel", "Level 61");

		// The overlay is shown before the coroutine starts, so the slider and tips are visible for
		// the whole load.
		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level62()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 62);
		PlayerPrefs.SetString ("SelectedLevel", "Level 62");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level63()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 63);
		PlayerPrefs.SetString ("SelectedLevel", "Level 63");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level64()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 64);
		PlayerPrefs.SetString ("SelectedLevel", "Level 64");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level65()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 65);
		PlayerPrefs.SetString ("SelectedLevel", "Level 65");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level66()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 66);
		PlayerPrefs.SetString ("SelectedLevel", "Level 66");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}
		
	public void Level67()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 67);
		PlayerPrefs.SetString ("SelectedLevel", "Level 67");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level68()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 68);
		PlayerPrefs.SetString ("SelectedLevel", "Level 68");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level69()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 69);
		PlayerPrefs.SetString ("SelectedLevel", "Level 69");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	/// <summary>
	/// Level 70's handler matches the others. Whether the player can press it depends only on the
	/// activation Start gave Level70Button from Level 69's count.
	/// </summary>
	public void Level70()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 70);
		PlayerPrefs.SetString ("SelectedLevel", "Level 70");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level71()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 71);
		PlayerPrefs.SetString ("SelectedLevel", "Level 71");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level72()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 72);
		PlayerPrefs.SetString ("SelectedLevel", "Level 72");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level73()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 73);
		PlayerPrefs.SetString ("SelectedLevel", "Level 73");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level74()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 74);
		PlayerPrefs.SetString ("SelectedLevel", "Level 74");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level75()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 75);
		PlayerPrefs.SetString ("SelectedLevel", "Level 75");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level76()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 76);
		PlayerPrefs.SetString ("SelectedLevel", "Level 76");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level77()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 77);
		PlayerPrefs.SetString ("SelectedLevel", "Level 77");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level78()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 78);
		PlayerPrefs.SetString ("SelectedLevel", "Level 78");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	public void Level79()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 79);
		PlayerPrefs.SetString ("SelectedLevel", "Level 79");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}

	/// <summary>
	/// Handler for the last level on this screen, whose button Start activates only when Level 79
	/// has a count above 0.
	/// </summary>
	public void Level80()
	{
		StoreYes = false;
		PlayerPrefs.SetInt ("LevelSelector", 80);
		PlayerPrefs.SetString ("SelectedLevel", "Level 80");

		LoadingScreen.SetActive (true);
		StartCoroutine (LoadNewScene());
	}
		
	/// Loading Screens Numba 1
	IEnumerator LoadNewScene()
	{
		// Loads the chosen scene asynchronously and copies its progress to the slider once per
		// frame. The destination is fixed by StoreYes when the coroutine starts, because this part
		// runs inside StartCoroutine up to the first yield.
		AsyncOperation async;

		// StoreYes is true only after Store, since every level handler clears it, so any level
		// choice goes to Character Selection 1.
		if (StoreYes == true)
		{
			// LoadSceneAsync with no mode argument uses single mode, so the loaded scene replaces
			// this one, and this coroutine and the tip rotation end with it.
			async = SceneManager.LoadSceneAsync("Store");
		}

		else
		{
			async = SceneManager.LoadSceneAsync("Character Selection 1");
		}

		// allowSceneActivation keeps its default of true, so isDone turns true once the new scene
		// has loaded and activated. The loop polls once per frame until then.
		while (async.isDone == false)
		{
			// Unity reports loading progress only up to 0.9 and keeps the rest for activation.
			// Dividing by 0.9 stretches loading over the full range 0 to 1, and Clamp01 caps the
			// result: 0.45 becomes 0.5 and 0.9 becomes 1.
			float progress = Mathf.Clamp01 (async.progress / 0.9f);
			// The normalised value is scaled to 0 to 100, so 0.5 sets the slider to 50 and a
			// finished load sets it to 100.
			loadingScreenSlider.value = progress * 100f;
			// Yielding null resumes the loop on the next frame, which gives the slider one update
			// per frame without blocking the main thread.
			yield return null;
		}
	}
}
