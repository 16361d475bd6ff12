/*
 * Drives the player character of this level. Start reads saved PlayerPrefs choices to show one
 * trail object and one skin (three views per skin plus body-base renderers), and splits the screen
 * into left and right halves for touch input. Each Update runs the post-hit invincibility timer
 * that picks the object's tag, passes touches to TouchControls while canMove is set, and then
 * blinks or restores the selected skin's body depending on that tag. Touches and the Navigation
 * axes both set the Rigidbody2D's horizontal velocity and switch between the front and side views
 * of the active skin. OnTriggerEnter2D uses the current tag to decide whether a "KILL" or "BOSS"
 * contact is absorbed by the shield, ignored, or ends the run through the level manager, and the
 * skin flags set in Start are shared state that every later method tests in the same fixed order.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Expects every GameObject, AudioSource and manager field below to be assigned in the Inspector;
/// Start, Update and the view-switching code call SetActive or GetComponent on them directly, so an
/// unassigned reference throws as soon as its branch runs.
/// </summary>
public class Level70PlayerController : MonoBehaviour
{
    /// <summary>
    /// Receives onDeath when this object, tagged "Player", enters a "KILL" or "BOSS" trigger;
    /// nothing else in this class calls into it.
    /// </summary>
    public Level70LevelManager theLevel70LevelManager;
    /// <summary>
    /// Read in Update to choose the tag once short invincibility ends (the golden shield flag is
    /// tested before the blue one), and written in OnTriggerEnter2D, which zeroes its
    /// NormalShieldCountdown when the blue shield absorbs a hit.
    /// </summary>
    public Level70PowerUpManager theLevel70PowerUpManager;
    /// <summary>
    /// Only the x velocity is steered here; every write copies the current y velocity back
    /// unchanged, except the full-stop branch in Navigation, which zeroes both components.
    /// </summary>
    public Rigidbody2D myRigidBody2D;
    /// <summary>
    /// Horizontal speed applied as +flySpeed for right and -flySpeed for left; it is never scaled
    /// by input size, so a Navigation axis of 0.1 moves exactly as fast as an axis of 1.
    /// </summary>
    public float flySpeed;
    public float fallSpeed;

    /// <summary>
    /// Set true at the end of Start; Update calls TouchControls only while it is true, but
    /// Navigation does not test it.
    /// </summary>
    public bool canMove;
    /// <summary>
    /// Left and right screen halves in pixel coordinates, built once in Start from the screen size
    /// at that moment and used only by TouchControls.
    /// </summary>
    Rect p1Zone, p2Zone;
    public float maxTime;
    public float minSwipeDist;

    float startTime;
    float endTime;
    Vector3 startPos;
    Vector3 endPos;
    float swipeDistance;
    float swipeTime;

    /// <summary>
    /// Guards OnTriggerEnter2D against handling several fatal triggers before the next Update
    /// clears it again.
    /// </summary>
    public bool isColliding = false;

    public bool shieldMode = false;
    public bool goldenShieldMode = false;

    /// <summary>
    /// Views of the default skin: FrontView is shown while idle, SideView1 while moving left and
    /// SideView2 while moving right. Every other skin below follows the same three-view pattern.
    /// </summary>
    public GameObject FrontView;
    public GameObject SideView1;
    public GameObject SideView2;

    /// <summary>
    /// Body-base children of the default skin's views; Update re-enables their Renderer outside
    /// invincibility and BlinkingBoy toggles their material alpha during it.
    /// </summary>
    public GameObject FrontViewBodyBase;
    public GameObject SideView1BodyBase;
    public GameObject SideView2BodyBase;


    /// <summary>
    /// Seconds of post-hit invincibility. Update counts it down while shortInvincibility is set,
    /// and OnTriggerEnter2D puts it back to 3 on each hit the blue shield absorbs.
    /// </summary>
    public float countdownFromCrash = 3f;

    //'Living Effects'
    public float GodFlickerRate;
    /// <summary>
    /// GodFlickerRate is the time left until the next blink cycle starts and is reset to 1 after
    /// each start; GodFlickerRate1 is the wait BlinkingBoy uses before hiding the body and again
    /// before showing it.
    /// </summary>
    public float GodFlickerRate1;


    //'In-Level Vinny Change'

    public bool secondObj;

    /// <summary>
    /// While true, Update forces the tag to "GodMood" and counts down countdownFromCrash, then
    /// clears this flag and restores a tag that matches whichever shield power is active.
    /// </summary>
    public bool shortInvincibility;

    /// <summary>
    /// Skin flags. Start sets at most one of them to true, and every view-switching chain tests
    /// them in this order; if none is true, those chains switch no views at all and only velocity
    /// changes.
    /// </summary>
    public bool ORIGINALSVinny;
    public bool SunnyVinny;
    public bool CityVinny;
    public bool CoinnyVinny;
    public bool EnergyVinny;
    public bool ToyVinny;
    public bool SGVinny;
    public bool KingVinny;

    /// <summary>
    /// View sets for the other skins; Start shows only the front view of the set matching the
    /// chosen flag and deactivates every other set.
    /// </summary>
    public GameObject SVFrontView;
    public GameObject SVSideView1;
    public GameObject SVSideView2;

    public GameObject CVFrontView;
    public GameObject CVSideView1;
    public GameObject CVSideView2;

    public GameObject CoinnyVFrontView;
    public GameObject CoinnyVSideView1;
    public GameObject CoinnyVSideView2;

    public GameObject EVFrontView;
    public GameObject EVSideView1;
    public GameObject EVSideView2;

    public GameObject TVFrontView;
    public GameObject TVSideView1;
    public GameObject TVSideView2;

    public GameObject SGVFrontView;
    public GameObject SGVSideView1;
    public GameObject SGVSideView2;

    public GameObject KingVFrontView;
    public GameObject KingVSideView1;
    public GameObject KingVSideView2;


    /// <summary>
    /// Body bases for the other skins, used exactly like FrontViewBodyBase and its siblings:
    /// renderer re-enabled in Update, alpha toggled in BlinkingBoy.
    /// </summary>
    public GameObject SVFrontViewBodyBase;
    public GameObject SVSideView1BodyBase;
    public GameObject SVSideView2BodyBase;

    public GameObject CVFrontViewBodyBase;
    public GameObject CVSideView1BodyBase;
    public GameObject CVSideView2BodyBase;

    public GameObject CoinnyVFrontViewBodyBase;
    public GameObject CoinnyVSideView1BodyBase;
    public GameObject CoinnyVSideView2BodyBase;

    public GameObject EVFrontViewBodyBase;
    public GameObject EVSideView1BodyBase;
    public GameObject EVSideView2BodyBase;

    public GameObject TVFrontViewBodyBase;
    public GameObject TVSideView1BodyBase;
    public GameObject TVSideView2BodyBase;

    public GameObject SGVFrontViewBodyBase;
    public GameObject SGVSideView1BodyBase;
    public GameObject SGVSideView2BodyBase;

    public GameObject KingVFrontViewBodyBase;
    public GameObject KingVSideView1BodyBase;
    public GameObject KingVSideView2BodyBase;

    //'Sounds'
    public AudioSource BlueShieldHitSound;

    //'Miscellaneous'
    public GameObject KingVinnyWings;
    /// <summary>
    /// Costume objects; only the default skin's branch in Start can activate one of them, and every
    /// other skin branch hides both.
    /// </summary>
    public GameObject SGFlag;

    //'Trails'
    public GameObject MenuTrail1;
    /// <summary>
    /// Twenty trail objects; Start activates the one whose saved selection key is found first and
    /// deactivates the other nineteen.
    /// </summary>
    public GameObject MenuTrail2;
    public GameObject MenuTrail3;
    public GameObject MenuTrail4;
    public GameObject MenuTrail5;
    public GameObject MenuTrail6;
    public GameObject MenuTrail7;
    public GameObject MenuTrail8;
    public GameObject MenuTrail9;
    public GameObject MenuTrail10;
    public GameObject MenuTrail11;
    public GameObject MenuTrail12;
    public GameObject MenuTrail13;
    public GameObject MenuTrail14;
    public GameObject MenuTrail15;
    public GameObject MenuTrail16;
    public GameObject MenuTrail17;
    public GameObject MenuTrail18;
    public GameObject MenuTrail19;
    public GameObject MenuTrail20;

    /// <summary>
    /// Runs once before the first Update. Everything it picks comes from PlayerPrefs, so a change
    /// to the saved selections takes effect only the next time this component starts.
    /// </summary>
    void Start()
    {
        // 'Set Player Selected Trail Active (Visible)
        if (PlayerPrefs.GetInt("Trail1Selected") == 1)
        {
            // Branches are tested from Trail1 upward and the first key equal to 1 wins, so if two
            // keys were saved as 1 the lower-numbered trail is shown. PlayerPrefs.GetInt returns 0
            // for a missing key, so a key that was never saved counts as not selected.
            MenuTrail1.SetActive(true);

            // Every other trail is switched off explicitly, so the result does not depend on which
            // trails were left active in the scene.
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail2Selected") == 1)
        {
            // Reached only when Trail1Selected is not 1; same pattern with Trail2 as the visible
            // trail.
            MenuTrail2.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail3Selected") == 1)
        {
            // Each later branch repeats the pattern one index higher, testing its key only after
            // all lower-numbered keys failed.
            MenuTrail3.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail4Selected") == 1)
        {
            MenuTrail4.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail5Selected") == 1)
        {
            MenuTrail5.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail6Selected") == 1)
        {
            MenuTrail6.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail7Selected") == 1)
        {
            // Every branch activates exactly one trail and deactivates the other nineteen; adding
            // a trail means a new branch here plus an extra SetActive(false) line in each existing
            // branch.
            MenuTrail7.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail8Selected") == 1)
        {
            MenuTrail8.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail9Selected") == 1)
        {
            MenuTrail9.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail10Selected") == 1)
        {
            MenuTrail10.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail11Selected") == 1)
        {
            MenuTrail11.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail12Selected") == 1)
        {
            MenuTrail12.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail13Selected") == 1)
        {
            MenuTrail13.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail14Selected") == 1)
        {
            MenuTrail14.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail15Selected") == 1)
        {
            MenuTrail15.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail16Selected") == 1)
        {
            // Keys up to Trail15Selected were not 1 when this branch is reached; Trail16 becomes
            // the only visible trail.
            MenuTrail16.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail17Selected") == 1)
        {
            MenuTrail17.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail18Selected") == 1)
        {
            MenuTrail18.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail19Selected") == 1)
        {
            MenuTrail19.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail20Selected") == 1)
        {
            // Last branch. If no TrailNSelected key equals 1, none of these branches runs and all
            // twenty trails keep the active state they had in the scene.
            MenuTrail20.SetActive(true);

            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(false);
            MenuTrail11.SetActive(false);
            MenuTrail12.SetActive(false);
            MenuTrail13.SetActive(false);
            MenuTrail14.SetActive(false);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
        }

        //'===================='================================='===================='
        //'===================='================================='===================='

        //'Vinny Selection System
        if (PlayerPrefs.GetInt("playerIDORIGINALSBought") == 1 && PlayerPrefs.GetInt("playerIDORIGINALSSelected") == 1)
        {
            // A skin is chosen only when both its Bought and Selected keys equal 1. The pairs are
            // tested in this fixed order and the first full match wins; if none matches, every
            // skin flag keeps its default false and all view objects keep their scene state.
            ORIGINALSVinny = true;

            // The other flags are cleared even though they start false, so this branch alone
            // decides which skin the later chains see.
            SunnyVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
            // Starts on the front view; TouchControls and Navigation switch to a side view once
            // movement begins.
            FrontView.SetActive(true);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            // All views of every other skin are hidden, so only one character model is visible
            // whatever the scene had active.
            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);


            //'Set Costumes Active (Visible)
            if (PlayerPrefs.GetInt("NoCostumesSelected") == 1)
            {
                // Costume keys are tested with NoCostumesSelected first, so it overrides a saved
                // wings or flag choice; the wings key is tested before the flag key.
                KingVinnyWings.SetActive(false);
                SGFlag.SetActive(false);
            }
            //'=============='
            else if (PlayerPrefs.GetInt("KingVinnyWingsSelected") == 1)
            {
                // Wings shown and the flag hidden, so at most one costume is ever visible.
                KingVinnyWings.SetActive(true);
                SGFlag.SetActive(false);
            }
            //'=============='
            else if (PlayerPrefs.GetInt("SGFlagSelected") == 1)
            {
                KingVinnyWings.SetActive(false);
                SGFlag.SetActive(true);
            }
            //'=============='
            else //'if none of the costumes are selected, they are inactive by default'
            {
                // Fallback when no costume key equals 1: both costume objects are hidden.
                KingVinnyWings.SetActive(false);
                SGFlag.SetActive(false);
            }
        }
        //'================'
        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 1 && PlayerPrefs.GetInt("playerID15f0agSelected") == 1)
        {
            // Second key pair, reached only when the default skin's pair did not fully match. This
            // branch and every later one shows its own front view and hides both costumes
            // regardless of any saved costume key.
            SunnyVinny = true;

            ORIGINALSVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(true);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        //'================'
        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1 && PlayerPrefs.GetInt("playerID56e2fjSelected") == 1)
        {
            // Third skin in the priority order; same structure as the previous branch, with only
            // its own front view left visible.
            CityVinny = true;

            SunnyVinny = false;
            ORIGINALSVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(true);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        //'================'
        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 1 && PlayerPrefs.GetInt("playerID33q4azSelected") == 1)
        {
            // Fourth pair tested; the CoinnyV view set is the one turned on here.
            CoinnyVinny = true;

            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(true);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        //'================'
        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 1 && PlayerPrefs.GetInt("playerID87l1usSelected") == 1)
        {
            // The chosen flag here is EnergyVinny even though CoinnyVinny is assigned first; only
            // the final value of each flag matters, not the order of the assignments.
            CoinnyVinny = false;

            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = true;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            // Only this skin's front view is shown; its side views and every other skin's views
            // were or will be hidden in this branch.
            EVFrontView.SetActive(true);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        //'================'
        else if (PlayerPrefs.GetInt("playerID68p3moBought") == 1 && PlayerPrefs.GetInt("playerID68p3moSelected") == 1)
        {
            // ToyVinny is the flag set true in this branch; the TV view set gets its front view
            // shown.
            CoinnyVinny = false;

            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = true;
            SGVinny = false;
            KingVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            TVFrontView.SetActive(true);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        //'===============================================================================================================================================
        else if (PlayerPrefs.GetInt("playerID32b6twBought") == 1 && PlayerPrefs.GetInt("playerID32b6twSelected") == 1)
        {
            // SGVinny is set here. The TV and EV groups are switched off in the reverse order of
            // the earlier branches, which changes nothing since all of them are hidden.
            CoinnyVinny = false;

            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = true;
            KingVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            SGVFrontView.SetActive(true);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }
        //'===============================================================================================================================================
        else if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1 && PlayerPrefs.GetInt("playerID99z9zzSelected") == 1)
        {
            // Last pair in the priority order, so this skin is chosen only when every earlier pair
            // failed to match.
            CoinnyVinny = false;

            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = true;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);

            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);

            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);

            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(true);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            //'Deactivate Costumes'
            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);
        }

        //'Setting Player Boundries
        p1Zone = new Rect(0, 0, Screen.width * 0.5f, Screen.height);
        // Together with the line above, splits the screen at half its width with both rects
        // spanning the full height: on a 1080 by 1920 pixel screen p1Zone covers x 0 to 540 and
        // p2Zone x 540 to 1080. Touch positions use the same pixel space, and the zones are not
        // rebuilt if the screen size changes later.
        p2Zone = new Rect(Screen.width * 0.5f, 0, Screen.width * 0.5f, Screen.height);

        // Enabled only after skins and zones are set up, so the first TouchControls call already
        // has valid zones.
        canMove = true;
    }


    /// <summary>
    /// Runs every frame in a fixed order: invincibility timer, then touch input, then the blink or
    /// restore step, so a tag change made by the timer is seen by the blink check in the same
    /// frame.
    /// </summary>
    void Update()
    {
        // Cleared every frame, so the guard in OnTriggerEnter2D only suppresses repeated death
        // handling between two Update calls; secondObj is reset the same way on the next line.
        isColliding = false;

        secondObj = false;

        if(shortInvincibility == true)
        {
            // Forcing the tag every frame keeps the object "GodMood" for the whole countdown,
            // whatever tag it had when the hit was absorbed.
            tag = "GodMood";

            // Time-based countdown: starting from 3 at 60 frames per second it reaches 0 after
            // about 180 frames.
            countdownFromCrash -= Time.deltaTime;

            // countdownFromCrash is not reset here; it stays at or below 0 until OnTriggerEnter2D
            // sets it back to 3 at the start of the next period.
            if (countdownFromCrash <= 0)
            {
                //'Automatically Turn Effect off after countdownFromCrash Reaches 0
                if (theLevel70PowerUpManager.goldenShieldPowerActive == true)
                {
                    // An active golden shield keeps the "GodMood" tag, so hits stay ignored; the
                    // blue shield flag is tested only when the golden one is off.
                    tag = "GodMood";
                    shortInvincibility = false;
                }
                else if(theLevel70PowerUpManager.shieldPowerActive == true)
                {
                    // Back to the blue-shield tag, so the next KILL or BOSS contact is absorbed
                    // again instead of ending the run.
                    tag = "BlueShieldMode";
                    shortInvincibility = false;
                }
                else
                {
                    // No shield power active: the plain tag, under which OnTriggerEnter2D treats
                    // KILL and BOSS contacts as fatal.
                    tag = "Player";
                    shortInvincibility = false;
                }
            }
        }

        // Touches are polled only while canMove is true; Navigation is not called from this
        // method.
        if (canMove == true)
        {


            TouchControls();
        }

        //'Invincibility Flickers'
        //'Hit Bonus'
        if (tag == "GodMood")
        {
            //'Flickering Effect'
            if(GodFlickerRate >= 0)
            {
                // Counts down only while non-negative, so the value stops just below 0 instead of
                // drifting further.
                GodFlickerRate -= Time.deltaTime;
            }

            // When the countdown runs out, one BlinkingBoy coroutine starts and the countdown
            // restarts at 1, so a new blink cycle begins about once per second while the tag stays
            // "GodMood".
            if(GodFlickerRate <= 0)
            {
                // StartCoroutine by string finds the IEnumerator method on this component by name,
                // so renaming BlinkingBoy requires changing this string too.
                StartCoroutine("BlinkingBoy");

                // Fixed 1-second spacing between blink cycles; with GodFlickerRate1 at 0.2, each
                // cycle hides the body at 0.2 s and shows it at 0.4 s, leaving it visible for the
                // remaining 0.6 s.
                GodFlickerRate = 1;
            }
        }
        else
        {
            //'RETURNING THE BODY TO 100% OPACITY AFTER THE power IS lost...'
            if (ORIGINALSVinny == true)
            {
                // Outside invincibility the selected skin's body renderers are enabled every
                // frame; only the skin chosen in Start is touched. Renderer.enabled and the
                // material color that BlinkingBoy writes are separate properties, so setting one
                // leaves the other as it is.
                FrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                SideView1BodyBase.GetComponent<Renderer>().enabled = true;
                SideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (SunnyVinny == true)
            {
                // Same restore for the second skin in the chain; the order mirrors the one in
                // Start.
                SVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                SVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                SVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (CityVinny == true)
            {
                CVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                CVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                CVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (CoinnyVinny == true)
            {
                CoinnyVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                CoinnyVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                CoinnyVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (EnergyVinny == true)
            {
                EVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                EVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                EVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (ToyVinny == true)
            {
                TVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                TVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                TVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (SGVinny == true)
            {
                SGVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                SGVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                SGVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
            //'=============='
            else if (KingVinny == true)
            {
                // Last skin in the chain; when no skin flag is true, this else-if chain does
                // nothing.
                KingVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                KingVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                KingVSideView2BodyBase.GetComponent<Renderer>().enabled = true;
            }
        }
    }

    //'Touch and screen-Movement Navigation
    public void TouchControls()
    {
        // Reads the raw touch list; with no touches nothing changes, so velocity and the shown
        // view persist from the last touch event.
        if (Input.touchCount > 0)
        {
            Touch[] myTouches = Input.touches;

            // Touches are handled in index order, and each one that begins or ends overwrites the
            // x velocity, so when several fingers change state in one frame the last one processed
            // decides.
            for (int i = 0; i < Input.touchCount; i++)
            {
                // The phase is read from this copy, while the zone tests below fetch the same
                // touch again by index.
                Touch touch = Input.GetTouch(i);

                // Only the first and last frames of a touch act; Moved and Stationary phases
                // change nothing, so holding a finger down keeps the velocity set when it landed.
                if (touch.phase == TouchPhase.Began)
                {
                    // The right half is tested first, so a point on the shared edge at half the
                    // width counts as a right-side touch.
                    if (p2Zone.Contains(Input.GetTouch(i).position))
                    {
                        //'Move to the Right
                        myRigidBody2D.velocity = new Vector3(flySpeed, myRigidBody2D.velocity.y, 0);

                        // Moving right shows SideView2 of the active skin and hides its front and
                        // left-facing views.
                        if (ORIGINALSVinny == true)
                        {
                            SideView1.SetActive(false);
                            FrontView.SetActive(false);
                            SideView2.SetActive(true);
                        }
                        //'=============='
                        else if (SunnyVinny == true)
                        {
                            // Each skin branch repeats the same right-facing mapping with its own
                            // view set.
                            SVSideView1.SetActive(false);
                            SVFrontView.SetActive(false);
                            SVSideView2.SetActive(true);
                        }
                        //'=============='
                        else if (CityVinny == true)
                        {
                            CVSideView1.SetActive(false);
                            CVFrontView.SetActive(false);
                            CVSideView2.SetActive(true);
                        }
                        //'=============='
                        else if (CoinnyVinny == true)
                        {
                            CoinnyVSideView1.SetActive(false);
                            CoinnyVFrontView.SetActive(false);
                            CoinnyVSideView2.SetActive(true);
                        }
                        //'=============='
                        else if (EnergyVinny == true)
                        {
                            EVSideView1.SetActive(false);
                            EVFrontView.SetActive(false);
                            EVSideView2.SetActive(true);
                        }
                        //'=============='
                        else if (ToyVinny == true)
                        {
                            TVSideView1.SetActive(false);
                            TVFrontView.SetActive(false);
                            TVSideView2.SetActive(true);
                        }
                        //'=============='
                        else if (SGVinny == true)
                        {
                            SGVSideView1.SetActive(false);
                            SGVFrontView.SetActive(false);
                            SGVSideView2.SetActive(true);
                        }
                        //'=============='
                        else if (KingVinny == true)
                        {
                            KingVSideView1.SetActive(false);
                            KingVFrontView.SetActive(false);
                            KingVSideView2.SetActive(true);
                        }


                    }
                    else if (p1Zone.Contains(Input.GetTouch(i).position))
                    {
                        //'Move to the Left
                        myRigidBody2D.velocity = new Vector3(-flySpeed, myRigidBody2D.velocity.y, 0);

                        // Moving left shows SideView1 of the active skin and hides the other two
                        // views.
                        if (ORIGINALSVinny == true)
                        {
                            SideView1.SetActive(true);
                            FrontView.SetActive(false);
                            SideView2.SetActive(false);
                        }
                        //'=============='
                        else if (SunnyVinny == true)
                        {
                            SVSideView1.SetActive(true);
                            SVFrontView.SetActive(false);
                            SVSideView2.SetActive(false);
                        }
                        //'=============='
                        else if (CityVinny == true)
                        {
                            CVSideView1.SetActive(true);
                            CVFrontView.SetActive(false);
                            CVSideView2.SetActive(false);
                        }
                        //'=============='
                        else if (CoinnyVinny == true)
                        {
                            CoinnyVSideView1.SetActive(true);
                            CoinnyVFrontView.SetActive(false);
                            CoinnyVSideView2.SetActive(false);
                        }
                        //'=============='
                        else if (EnergyVinny == true)
                        {
                            EVSideView1.SetActive(true);
                            EVFrontView.SetActive(false);
                            EVSideView2.SetActive(false);
                        }
                        //'=============='
                        else if (ToyVinny == true)
                        {
                            TVSideView1.SetActive(true);
                            TVFrontView.SetActive(false);
                            TVSideView2.SetActive(false);
                        }
                        //'=============='
                        else if (SGVinny == true)
                        {
                            SGVSideView1.SetActive(true);
                            SGVFrontView.SetActive(false);
                            SGVSideView2.SetActive(false);
                        }
                        //'=============='
                        else if (KingVinny == true)
                        {
                            // Left-facing view for the last skin; with no skin flag set, the
                            // velocity above still applies but no view changes.
                            KingVSideView1.SetActive(true);
                            KingVFrontView.SetActive(false);
                            KingVSideView2.SetActive(false);
                        }
                    }

                }
                else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
                {
                    //'Slow Down The Fish And Set Its Direction To Its Regularity
                    myRigidBody2D.velocity = new Vector3(0, myRigidBody2D.velocity.y, 0);

                    // Lifting or cancelling any finger stops sideways motion and returns to the
                    // front view, even if another finger is still held down; the y velocity is
                    // kept, so vertical motion continues.
                    if (ORIGINALSVinny == true)
                    {
                        FrontView.SetActive(true);
                        SideView1.SetActive(false);
                        SideView2.SetActive(false);
                    }
                    //'=============='
                    else if (SunnyVinny == true)
                    {
                        SVFrontView.SetActive(true);
                        SVSideView1.SetActive(false);
                        SVSideView2.SetActive(false);
                    }
                    //'=============='
                    else if (CityVinny == true)
                    {
                        // For the skins from here on the same three calls appear with the front
                        // view in the middle; order does not matter, as each call sets a different
                        // object.
                        CVSideView1.SetActive(false);
                        CVFrontView.SetActive(true);
                        CVSideView2.SetActive(false);
                    }
                    //'=============='
                    else if (CoinnyVinny == true)
                    {
                        CoinnyVSideView1.SetActive(false);
                        CoinnyVFrontView.SetActive(true);
                        CoinnyVSideView2.SetActive(false);
                    }
                    //'=============='
                    else if (EnergyVinny == true)
                    {
                        EVSideView1.SetActive(false);
                        EVFrontView.SetActive(true);
                        EVSideView2.SetActive(false);
                    }
                    //'=============='
                    else if (ToyVinny == true)
                    {
                        TVSideView1.SetActive(false);
                        TVFrontView.SetActive(true);
                        TVSideView2.SetActive(false);
                    }
                    //'=============='
                    else if (SGVinny == true)
                    {
                        SGVSideView1.SetActive(false);
                        SGVFrontView.SetActive(true);
                        SGVSideView2.SetActive(false);
                    }
                    //'=============='
                    else if (KingVinny == true)
                    {
                        KingVSideView1.SetActive(false);
                        KingVFrontView.SetActive(true);
                        KingVSideView2.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets movement from two axis values supplied by the caller. Only the sign of navigationInput1
    /// decides direction, and navigationInput2 is consulted only when navigationInput1 is exactly
    /// 0.
    /// </summary>
    public void Navigation(float navigationInput1, float navigationInput2)
    {
        // Example: (0.3, -1) moves right at full flySpeed; (0, -1) takes the full-stop branch; (0,
        // 0) or (0, 1) takes the final branch.
        if (navigationInput1 > 0)
        {
            //'Move to the Right
            myRigidBody2D.velocity = new Vector3(flySpeed, myRigidBody2D.velocity.y, 0);

            // Same view mapping as TouchControls: moving right shows SideView2 of the active skin.
            if (ORIGINALSVinny == true)
            {
                SideView1.SetActive(false);
                FrontView.SetActive(false);
                SideView2.SetActive(true);
            }
            //'=============='
            else if (SunnyVinny == true)
            {
                SVSideView1.SetActive(false);
                SVFrontView.SetActive(false);
                SVSideView2.SetActive(true);
            }
            //'=============='
            else if (CityVinny == true)
            {
                CVSideView1.SetActive(false);
                CVFrontView.SetActive(false);
                CVSideView2.SetActive(true);
            }
            //'=============='
            else if (CoinnyVinny == true)
            {
                CoinnyVSideView1.SetActive(false);
                CoinnyVFrontView.SetActive(false);
                CoinnyVSideView2.SetActive(true);
            }
            //'=============='
            else if (EnergyVinny == true)
            {
                EVSideView1.SetActive(false);
                EVFrontView.SetActive(false);
                EVSideView2.SetActive(true);
            }
            //'=============='
            else if (ToyVinny == true)
            {
                TVSideView1.SetActive(false);
                TVFrontView.SetActive(false);
                TVSideView2.SetActive(true);
            }
            //'=============='
            else if (SGVinny == true)
            {
                SGVSideView1.SetActive(false);
                SGVFrontView.SetActive(false);
                SGVSideView2.SetActive(true);
            }
            //'=============='
            else if (KingVinny == true)
            {
                KingVSideView1.SetActive(false);
                KingVFrontView.SetActive(false);
                KingVSideView2.SetActive(true);
            }
        }
        else if (navigationInput1 < 0)
        {
            //'Move to the Left
            myRigidBody2D.velocity = new Vector3(-flySpeed, myRigidBody2D.velocity.y, 0);

            // Moving left shows SideView1 of the active skin, as a left-half touch does.
            if (ORIGINALSVinny == true)
            {
                SideView1.SetActive(true);
                FrontView.SetActive(false);
                SideView2.SetActive(false);
            }
            //'=============='
            else if (SunnyVinny == true)
            {
                SVSideView1.SetActive(true);
                SVFrontView.SetActive(false);
                SVSideView2.SetActive(false);
            }
            //'=============='
            else if (CityVinny == true)
            {
                CVSideView1.SetActive(true);
                CVFrontView.SetActive(false);
                CVSideView2.SetActive(false);
            }
            //'=============='
            else if (CoinnyVinny == true)
            {
                CoinnyVSideView1.SetActive(true);
                CoinnyVFrontView.SetActive(false);
                CoinnyVSideView2.SetActive(false);
            }
            //'=============='
            else if (EnergyVinny == true)
            {
                EVSideView1.SetActive(true);
                EVFrontView.SetActive(false);
                EVSideView2.SetActive(false);
            }
            //'=============='
            else if (ToyVinny == true)
            {
                TVSideView1.SetActive(true);
                TVFrontView.SetActive(false);
                TVSideView2.SetActive(false);
            }
            //'=============='
            else if (SGVinny == true)
            {
                SGVSideView1.SetActive(true);
                SGVFrontView.SetActive(false);
                SGVSideView2.SetActive(false);
            }
            //'=============='
            else if (KingVinny == true)
            {
                KingVSideView1.SetActive(true);
                KingVFrontView.SetActive(false);
                KingVSideView2.SetActive(false);
            }
        }
        else if (navigationInput2 < 0)
        {
            // Zeroes both velocity components, so unlike the other branches this one also cancels
            // vertical motion; the views are left as they were.
            myRigidBody2D.velocity = new Vector3(0, 0, 0);
        }
        else
        {
            //'Slow Down The Fish And Set Its Direction To Its Regularity
            myRigidBody2D.velocity = new Vector3(0, myRigidBody2D.velocity.y, 0);

            // No horizontal input and navigationInput2 not negative: vertical velocity is kept,
            // sideways motion stops and the front view returns, matching a released touch.
            if (ORIGINALSVinny == true)
            {
                FrontView.SetActive(true);
                SideView1.SetActive(false);
                SideView2.SetActive(false);
            }
            //'=============='
            else if (SunnyVinny == true)
            {
                SVFrontView.SetActive(true);
                SVSideView1.SetActive(false);
                SVSideView2.SetActive(false);
            }
            //'=============='
            else if (CityVinny == true)
            {
                CVSideView1.SetActive(false);
                CVFrontView.SetActive(true);
                CVSideView2.SetActive(false);
            }
            //'=============='
            else if (CoinnyVinny == true)
            {
                CoinnyVSideView1.SetActive(false);
                CoinnyVFrontView.SetActive(true);
                CoinnyVSideView2.SetActive(false);
            }
            //'=============='
            else if (EnergyVinny == true)
            {
                EVSideView1.SetActive(false);
                EVFrontView.SetActive(true);
                EVSideView2.SetActive(false);
            }
            //'=============='
            else if (ToyVinny == true)
            {
                TVSideView1.SetActive(false);
                TVFrontView.SetActive(true);
                TVSideView2.SetActive(false);
            }
            //'=============='
            else if (SGVinny == true)
            {
                SGVSideView1.SetActive(false);
                SGVFrontView.SetActive(true);
                SGVSideView2.SetActive(false);
            }
            //'=============='
            else if (KingVinny == true)
            {
                KingVSideView1.SetActive(false);
                KingVFrontView.SetActive(true);
                KingVSideView2.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Unity calls this when this object's collider enters a 2D trigger. The response depends on
    /// this object's tag at that moment, and a "GodMood" tag matches neither branch, so contacts
    /// are ignored while invincible.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (tag == "BlueShieldMode")
        {
            // The blue shield absorbs a KILL or BOSS contact: the hit sound plays, the power-up
            // manager's NormalShieldCountdown is set to 0, and a 3-second invincibility period
            // starts.
            if (other.tag == "KILL" || other.tag == "BOSS")
            {
                BlueShieldHitSound.Play();

                theLevel70PowerUpManager.NormalShieldCountdown = 0;

                // Both assignments are needed: the previous period left countdownFromCrash at or
                // below 0, so without resetting it Update would end the new invincibility on its
                // first frame.
                countdownFromCrash = 3f;
                shortInvincibility = true;
            }
        }

        // Tested after the shield branch, but the tag is still "BlueShieldMode" at this point
        // because Update only switches it on the next frame, so an absorbed hit cannot also fall
        // into death handling.
        if (tag == "Player")
        {
            if (other.tag == "KILL" || other.tag == "BOSS")
            {

                // A second fatal trigger before the next Update clears isColliding returns here,
                // so onDeath is called at most once in that window.
                if (isColliding) return;

                isColliding = true;

                //'Effect 1: Game Over!!!'
                if (ORIGINALSVinny == true)
                {
                    // The active skin is switched to its front view before onDeath; velocity is
                    // left unchanged.
                    FrontView.SetActive(true);
                    SideView1.SetActive(false);
                    SideView2.SetActive(false);
                }
                //'=============='
                else if (SunnyVinny == true)
                {
                    SVFrontView.SetActive(true);
                    SVSideView1.SetActive(false);
                    SVSideView2.SetActive(false);
                }
                //'=============='
                else if (CityVinny == true)
                {
                    CVFrontView.SetActive(true);
                    CVSideView1.SetActive(false);
                    CVSideView2.SetActive(false);
                }
                //'=============='
                else if (CoinnyVinny == true)
                {
                    CoinnyVFrontView.SetActive(true);
                    CoinnyVSideView1.SetActive(false);
                    CoinnyVSideView2.SetActive(false);
                }
                //'=============='
                else if (EnergyVinny == true)
                {
                    EVFrontView.SetActive(true);
                    EVSideView1.SetActive(false);
                    EVSideView2.SetActive(false);
                }
                //'=============='
                else if (ToyVinny == true)
                {
                    TVSideView1.SetActive(false);
                    TVFrontView.SetActive(true);
                    TVSideView2.SetActive(false);
                }
                //'=============='
                else if (SGVinny == true)
                {
                    SGVSideView1.SetActive(false);
                    SGVFrontView.SetActive(true);
                    SGVSideView2.SetActive(false);
                }
                //'=============='
                else if (KingVinny == true)
                {
                    KingVSideView1.SetActive(false);
                    KingVFrontView.SetActive(true);
                    KingVSideView2.SetActive(false);
                }


                // Called after the view change, so whatever the level manager does on death
                // already sees the front view active.
                theLevel70LevelManager.onDeath();
            }
        }
    }

    /// <summary>
    /// One blink cycle: waits GodFlickerRate1 seconds, makes the active skin's body bases fully
    /// transparent, waits again, then sets them back to opaque white. Update starts it about once
    /// per second while the tag is "GodMood".
    /// </summary>
    public IEnumerator BlinkingBoy()
    {
        // The skin flags are read after each wait, not when the coroutine starts, so the flags at
        // that moment decide which objects change.
        yield return new WaitForSeconds(GodFlickerRate1);

        if (ORIGINALSVinny == true)
        {
            // Color32 components run from 0 to 255; RGB stays at 255 and alpha drops to 0, the
            // fully transparent end. Reading Renderer.material gives this renderer its own
            // material instance, so other objects sharing the material are not changed.
            FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            EVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            EVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (ToyVinny == true)
        {
            TVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            TVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            TVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (SGVinny == true)
        {
            SGVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SGVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SGVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }
        //'=============='
        else if (KingVinny == true)
        {
            KingVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            KingVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            KingVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        }

        // Second half of the cycle; it still runs if the tag has left "GodMood" meanwhile, so the
        // body always ends opaque.
        yield return new WaitForSeconds(GodFlickerRate1);

        if (ORIGINALSVinny == true)
        {
            // Alpha 255 is fully opaque, undoing the transparent phase for the default skin; each
            // branch below does the same for its own skin.
            FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            EVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            EVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (ToyVinny == true)
        {
            TVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            TVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            TVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (SGVinny == true)
        {
            SGVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SGVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SGVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
        //'=============='
        else if (KingVinny == true)
        {
            KingVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            KingVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            KingVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }
    }
}
