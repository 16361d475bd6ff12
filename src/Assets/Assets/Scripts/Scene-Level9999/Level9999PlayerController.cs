/*
 * Drives the level's player character from saved choices, touch input and trigger hits. Start
 * reads PlayerPrefs once: it applies the saved trail and skin choices (plus an optional costume
 * for the original skin) and splits the screen into left and right touch halves. Each frame,
 * Update runs one of two near-identical branches picked by the saved tutorial flag; both handle
 * the post-hit invincibility timer, touch steering, the flicker while tagged GodMood and a gravity
 * ramp whose progress lives in PlayerPrefs. Touch input and the public Navigation method both set
 * horizontal velocity and swap the active skin's pose. The object's tag carries the protection
 * state that OnTriggerEnter2D checks when a KILL trigger is entered: it either spends the blue
 * shield or calls the level manager's onDeath.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every skin-dependent block below is an else-if chain over eight bools in the fixed order
/// ORIGINALS, Sunny, City, Coinny, Energy, Toy, SG, King, so only the first true flag ever acts;
/// when a saved skin matches in Start, exactly one flag is left true. Each skin has three poses: a
/// front view shown at rest, SideView1 shown while moving left and SideView2 shown while moving
/// right. It also has three BodyBase objects, whose renderers and material alpha drive the
/// invincibility flicker.
/// </summary>
public class Level9999PlayerController : MonoBehaviour{

    /// <summary>
    /// Read for its Reviving flag, which freezes the gravity ramp in Update. Its onDeath is called
    /// when a KILL trigger is entered while the tag is Player.
    /// </summary>
    public Level9999LevelManager theLevel9999LevelManager;
    /// <summary>
    /// Queried when the post-hit invincibility runs out to pick the tag to return to: golden shield
    /// first, then blue shield, else Player. Its NormalShieldCountdown is set to zero when the blue
    /// shield absorbs a hit.
    /// </summary>
    public Level9999PowerUpManager theLevel9999PowerUpManager;
    /// <summary>
    /// Input sets only the x component of velocity. Every assignment copies the current y so
    /// falling continues, except Navigation's full stop. The ramp in Update rewrites gravityScale
    /// on each unpaused frame.
    /// </summary>
    public Rigidbody2D myRigidBody2D;
    /// <summary>
    /// Horizontal speed written straight into velocity.x: positive for the right half of the screen
    /// or a positive Navigation input, negated for the left. It is not multiplied by deltaTime
    /// because velocity is already per second.
    /// </summary>
    public float flySpeed;
    public float fallSpeed;

    /// <summary>
    /// Gates only the TouchControls call in Update; Navigation and the trigger handling ignore it.
    /// Start sets it to true, and nothing in this class sets it to false.
    /// </summary>
    public bool canMove;

    /// <summary>
    /// Left half of the screen in pixel coordinates. It is built once in Start from Screen.width
    /// and Screen.height, so a later resolution or orientation change is not picked up until Start
    /// runs again.
    /// </summary>
    private Rect p1Zone;
    /// <summary>
    /// Right half of the screen; its left edge is p1Zone's right edge. Because Rect.Contains
    /// includes xMin but excludes xMax, a touch exactly on the midline counts as right.
    /// </summary>
    private Rect p2Zone;

    public float maxTime;
    public float minSwipeDist;

    private float startTime;
    private float endTime;

    private Vector3 startPos;
    private Vector3 endPos;

    private float swipeDistance;
    private float swipeTime;

    /// <summary>
    /// Guard for OnTriggerEnter2D. It is set before onDeath is called and cleared at the top of
    /// every Update, so it only blocks further KILL hits that arrive before the next Update.
    /// </summary>
    public bool isColliding = false;

    public bool shieldMode;
    public bool goldenShieldMode;
    /// <summary>
    /// While true, Update forces the tag to GodMood and counts countdownFromCrash down.
    /// OnTriggerEnter2D raises it after the blue shield takes a hit, and Update clears it when the
    /// countdown reaches zero.
    /// </summary>
    public bool shortInvincibility;
    /// <summary>
    /// Seconds of invincibility after a shielded hit. OnTriggerEnter2D resets it to 3 before
    /// raising shortInvincibility, because Update never resets it. Without that reset it would
    /// already be at or below zero from the last use, and the invincibility would end on its first
    /// frame.
    /// </summary>
    public float countdownFromCrash = 3f;

    /// <summary>
    /// The original skin's three poses. Touch, Navigation and the death handler each activate one
    /// of them and deactivate the other two.
    /// </summary>
    public GameObject FrontView;
    public GameObject SideView1;
    public GameObject SideView2;
    /// <summary>
    /// Body objects of the original skin's three poses. Update re-enables their renderers whenever
    /// the tag is not GodMood, and BlinkingBoy fades their material alpha out and back in.
    /// </summary>
    public GameObject FrontViewBodyBase;
    public GameObject SideView1BodyBase;
    public GameObject SideView2BodyBase;

    /// <summary>
    /// Countdown in seconds to the next BlinkingBoy start. It only runs while the tag is GodMood
    /// and is reset to 1 each time a blink starts, so blinks begin about once a second; its
    /// inspector value sets the delay before the first blink.
    /// </summary>
    public float GodFlickerRate;
    /// <summary>
    /// Length of each half of one blink: BlinkingBoy waits this long, hides the body, waits again,
    /// then shows it. If twice this value exceeds one second, the next blink starts before the
    /// previous one has finished.
    /// </summary>
    public float GodFlickerRate1;

    public bool secondObj = false;

    /// <summary>
    /// Set in Start from the saved skin. This flag and the seven below are inspector-visible, so if
    /// no saved skin qualifies, whatever values the scene holds stay in force for every chain.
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
    /// Front and side poses for the other seven skins, in the same Front/SideView1/SideView2 roles
    /// as the original skin's objects. When a saved skin qualifies, Start leaves only that skin's
    /// front view active.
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
    /// Per-skin body objects, paired by name with the poses above. Only the chosen skin's three are
    /// touched by Update's renderer reset and by BlinkingBoy.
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

    /// <summary>
    /// Seconds for the gravity ramp to run from its start value to its end value. Each unpaused
    /// frame adds deltaTime divided by this to the saved progress, so it must be above zero for the
    /// ramp to advance gradually.
    /// </summary>
    public float duration;
    /// <summary>
    /// Ramp progress in the 0-to-1 sense used by Mathf.Lerp, reloaded from and saved back to the
    /// EndlessLerpDuration key on every unpaused frame. It keeps growing past 1, but the clamp in
    /// Mathf.Lerp holds gravity at the end value.
    /// </summary>
    [HideInInspector]
    public float lerp;

    /// <summary>
    /// Copy of the EndlessTutorialDone key taken in Start. A value of 1 selects the normal branch
    /// of Update. Any other value, including 0 when the key was never saved, selects the tutorial
    /// branch with its tap-hint tracking and steeper gravity ramp.
    /// </summary>
    public int endlessTutorialDonePlayerController;

    /// <summary>
    /// Set to true by Navigation when it moves the player right or left; nothing in this class sets
    /// them back to false.
    /// </summary>
    public bool checkRight;
    public bool checkLeft;

    /// <summary>
    /// Set once the player has spent checkingRight or checkingLeft seconds on that side during the
    /// tutorial branch; nothing in this class clears them.
    /// </summary>
    public bool doneRight;
    public bool doneLeft;

    /// <summary>
    /// Seconds the player must spend at x &gt;= 0.65 (right) or x &lt;= -0.65 (left) before that
    /// side's tap hint is hidden. Time adds up across separate visits because these counters are
    /// never reset.
    /// </summary>
    public float checkingRight;
    public float checkingLeft;

    /// <summary>
    /// Tap-hint objects that the tutorial branch of Update hides once the matching side's counter
    /// runs out.
    /// </summary>
    public GameObject leftTap;
    public GameObject rightTap;

    /// <summary>
    /// Played each time a KILL trigger is entered while the tag is BlueShieldMode.
    /// </summary>
    public AudioSource BlueShieldHitSound;

    /// <summary>
    /// Costume objects. Start shows at most one of them, and only when the original skin is chosen;
    /// every other skin turns both off.
    /// </summary>
    public GameObject KingVinnyWings;
    public GameObject SGFlag;

    /// <summary>
    /// Twenty trail objects. Start activates the one whose TrailNSelected key is 1 and deactivates
    /// the other nineteen.
    /// </summary>
    public GameObject MenuTrail1;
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
    /// Runs once before the first Update: reads the tutorial flag, applies the saved trail and skin
    /// choices, then builds the two touch zones and enables movement. All choices come from
    /// PlayerPrefs at this moment, so later changes to those keys do not reach this object until
    /// Start runs again.
    /// </summary>
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run without this key lands in
        // the tutorial branch of Update.
        endlessTutorialDonePlayerController = PlayerPrefs.GetInt("EndlessTutorialDone");

        // First-match chain over Trail1Selected to Trail20Selected: if several keys are 1, the
        // lowest-numbered one wins. Each branch sets all twenty objects explicitly, so exactly one
        // trail ends active. If no key is 1, no branch runs and the trails keep whatever active
        // state the scene gave them.
        if (PlayerPrefs.GetInt("Trail1Selected") == 1)
        {
            MenuTrail1.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(true);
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
            MenuTrail1.SetActive(false);
            MenuTrail2.SetActive(false);
            MenuTrail3.SetActive(false);
            MenuTrail4.SetActive(false);
            MenuTrail5.SetActive(false);
            MenuTrail6.SetActive(false);
            MenuTrail7.SetActive(false);
            MenuTrail8.SetActive(false);
            MenuTrail9.SetActive(false);
            MenuTrail10.SetActive(true);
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
            MenuTrail11.SetActive(true);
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
            MenuTrail12.SetActive(true);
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
            MenuTrail13.SetActive(true);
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
            MenuTrail14.SetActive(true);
            MenuTrail15.SetActive(false);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail15Selected") == 1)
        {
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
            MenuTrail15.SetActive(true);
            MenuTrail16.SetActive(false);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail16Selected") == 1)
        {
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
            MenuTrail16.SetActive(true);
            MenuTrail17.SetActive(false);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail17Selected") == 1)
        {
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
            MenuTrail17.SetActive(true);
            MenuTrail18.SetActive(false);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail18Selected") == 1)
        {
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
            MenuTrail18.SetActive(true);
            MenuTrail19.SetActive(false);
            MenuTrail20.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Trail19Selected") == 1)
        {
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
            MenuTrail19.SetActive(true);
            MenuTrail20.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Trail20Selected") == 1)
        {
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
            MenuTrail20.SetActive(true);
        }






        // A skin qualifies only when both its Bought and Selected keys are 1. The skins are tested
        // in the same order as every later chain, so if two qualify the earlier one wins. With
        // none qualifying, no flag, pose or costume is changed here.
        if (PlayerPrefs.GetInt("playerIDORIGINALSBought") == 1 && PlayerPrefs.GetInt("playerIDORIGINALSSelected") == 1)
        {
            // Exactly one of the eight flags is set true and the rest false, so every later chain
            // agrees on the active skin.
            ORIGINALSVinny = true;

            SunnyVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            ToyVinny = false;
            SGVinny = false;
            KingVinny = false;

            // The chosen skin starts in its front pose, and every pose of every other skin is
            // deactivated, so only one figure is visible.
            FrontView.SetActive(true);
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

            TVFrontView.SetActive(false);
            TVSideView1.SetActive(false);
            TVSideView2.SetActive(false);

            SGVFrontView.SetActive(false);
            SGVSideView1.SetActive(false);
            SGVSideView2.SetActive(false);

            KingVFrontView.SetActive(false);
            KingVSideView1.SetActive(false);
            KingVSideView2.SetActive(false);

            // Costume sub-choice, made for the original skin only. Keys are checked in the order
            // NoCostumesSelected, KingVinnyWingsSelected, SGFlagSelected, so NoCostumesSelected
            // wins even if a costume key is also 1. With none of them set, both costumes are
            // hidden.
            if (PlayerPrefs.GetInt("NoCostumesSelected") == 1)
            {
                KingVinnyWings.SetActive(false);
                SGFlag.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("KingVinnyWingsSelected") == 1)
            {
                KingVinnyWings.SetActive(true);
                SGFlag.SetActive(false);
            }

            else if (PlayerPrefs.GetInt("SGFlagSelected") == 1)
            {
                KingVinnyWings.SetActive(false);
                SGFlag.SetActive(true);
            }
            else
            {
                KingVinnyWings.SetActive(false);
                SGFlag.SetActive(false);
            }





        }





        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 1 && PlayerPrefs.GetInt("playerID15f0agSelected") == 1)
        {
            // Same pattern as the first branch for the next skin key pair. From here on, every
            // branch also hides both costume objects whatever their saved selection keys say.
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1 && PlayerPrefs.GetInt("playerID56e2fjSelected") == 1)
        {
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 1 && PlayerPrefs.GetInt("playerID33q4azSelected") == 1)
        {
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 1 && PlayerPrefs.GetInt("playerID87l1usSelected") == 1)
        {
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);

        }




        else if (PlayerPrefs.GetInt("playerID68p3moBought") == 1 && PlayerPrefs.GetInt("playerID68p3moSelected") == 1)
        {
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("playerID32b6twBought") == 1 && PlayerPrefs.GetInt("playerID32b6twSelected") == 1)
        {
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);

        }


        else if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1 && PlayerPrefs.GetInt("playerID99z9zzSelected") == 1)
        {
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

            KingVinnyWings.SetActive(false);
            SGFlag.SetActive(false);


        }

        // Worked example: on a 1080 x 1920 screen this zone covers x from 0 up to (not including)
        // 540 and y from 0 up to 1920. Touch positions use the same bottom-left-origin pixel
        // space, so TouchControls needs no conversion.
        p1Zone = new Rect(0, 0, Screen.width * 0.5f, Screen.height);

        // Starts at half the width and is half the width wide, so on the same screen it covers x
        // from 540 up to 1080. The two zones tile the screen without overlap.
        p2Zone = new Rect(Screen.width * 0.5f, 0, Screen.width * 0.5f, Screen.height);

        // Enables touch steering in Update once the zones exist.
        canMove = true;




    }


    // Update is called once per frame
    void Update()
    {

        // Splits on the tutorial flag captured in Start. Both branches run the same invincibility
        // timer, touch steering, flicker and gravity ramp. The tutorial branch differs only in
        // ramping gravity to 0.45 instead of 0.42 and in tracking the tap hints, so a change to a
        // shared step has to be made in both.
        if (endlessTutorialDonePlayerController == 1)
        {
            // Clearing the hit guard every frame means OnTriggerEnter2D ignores repeat KILL hits
            // only until this line runs again. A later hit while the tag is still Player calls
            // onDeath again.
            isColliding = false;
            secondObj = false;

            // Post-hit invincibility: the tag is forced to GodMood on every frame of the
            // countdown. That makes OnTriggerEnter2D ignore KILL triggers and starts the flicker
            // below.
            if (shortInvincibility == true)
            {

                this.tag = "GodMood";

                // Counts down in frame time. With the default 3 seconds at a steady 60 fps this
                // takes about 180 frames; overshooting below zero on the last frame is harmless
                // because the value is reset before its next use.
                countdownFromCrash -= Time.deltaTime;

                if (countdownFromCrash <= 0)
                {
                    // Picks the tag to return to by protection: an active golden shield keeps
                    // GodMood, else an active blue shield restores BlueShieldMode, else the plain
                    // Player tag that OnTriggerEnter2D treats as vulnerable.
                    if (theLevel9999PowerUpManager.goldenShieldPowerActive == true)
                    {

                        // Golden shield still active: the tag stays GodMood, so KILL triggers stay
                        // ignored and the flicker continues, while clearing shortInvincibility
                        // stops the countdown.
                        this.tag = "GodMood";
                        shortInvincibility = false;

                    }

                    else if (theLevel9999PowerUpManager.shieldPowerActive == true)
                    {

                        // The tag under which OnTriggerEnter2D lets the blue shield absorb one
                        // KILL hit.
                        this.tag = "BlueShieldMode";
                        shortInvincibility = false;

                    }

                    else
                    {
                        // Vulnerable again: the next KILL trigger entered will call onDeath.
                        this.tag = "Player";
                        shortInvincibility = false;

                    }
                }
            }




            // Touch steering runs only while canMove is true. When it is false, nothing here
            // changes velocity.x, so the last value set by touch or Navigation is left to physics.
            if (canMove == true)
            {
                TouchControls();
            }




            // The flicker checks the tag rather than shortInvincibility, so it keeps going when
            // the countdown ends with the golden shield active and the tag stays GodMood.
            if (this.tag == "GodMood")
            {

                // The decrement stops once the value drops below zero, and the next test catches
                // it on the same frame. Example: with 0.5 left at 60 fps, about 30 frames pass
                // before a blink starts.
                if (GodFlickerRate >= 0)
                {
                    GodFlickerRate -= Time.deltaTime;
                }

                if (GodFlickerRate <= 0)
                {

                    // The string overload of StartCoroutine looks BlinkingBoy up by name, so
                    // renaming that method means changing this literal too. A new blink starts
                    // each time this branch fires, whether or not the previous one has finished.
                    StartCoroutine("BlinkingBoy");
                    // Resetting to 1 fixes the period between blink starts at about a second; from
                    // here on the inspector value no longer matters.
                    GodFlickerRate = 1f;

                }

            }

            else
            {

                // Outside GodMood, the active skin's body renderers are enabled every frame.
                // BlinkingBoy changes material alpha rather than the renderer, so a blink still
                // running when the tag changes finishes by restoring alpha itself.
                if (ORIGINALSVinny == true)
                {
                    FrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    SideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    SideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (SunnyVinny == true)
                {
                    SVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    SVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    SVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (CityVinny == true)
                {
                    CVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    CVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    CVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (CoinnyVinny == true)
                {
                    CoinnyVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    CoinnyVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    CoinnyVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (EnergyVinny == true)
                {
                    EVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    EVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    EVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (ToyVinny == true)
                {
                    TVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    TVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    TVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (SGVinny == true)
                {
                    SGVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    SGVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    SGVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (KingVinny == true)
                {
                    KingVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    KingVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    KingVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }
            }

            // The ramp is frozen while the level manager reports Reviving, so progress and
            // gravityScale keep their last values during a revive.
            if (theLevel9999LevelManager.Reviving == false)
            {

                {
                    // Progress lives in PlayerPrefs, not only in the field, so anything else that
                    // reads or resets EndlessLerpDuration sees it. A missing key reads as 0, and
                    // the ramp then starts from 0.3.
                    lerp = PlayerPrefs.GetFloat("EndlessLerpDuration");
                    // Worked example: with duration 60 at 60 fps, each frame adds about 0.000278,
                    // so after 30 unpaused seconds lerp is about 0.5.
                    lerp += Time.deltaTime / duration;
                    // Mathf.Lerp clamps lerp to 0..1, so gravity is 0.3 at the start, 0.36 at lerp
                    // 0.5, and stays at 0.42 once lerp passes 1.
                    myRigidBody2D.gravityScale = Mathf.Lerp(0.3f, 0.42f, lerp);

                    // Writing back on every frame is what lets the next frame continue from this
                    // value, since the read above overwrites the field.
                    PlayerPrefs.SetFloat("EndlessLerpDuration", lerp);
                }

            }




        }
        else
        {
            // Tutorial branch: the same steps as the normal branch, with a steeper gravity ramp
            // and tap-hint tracking at the end.
            isColliding = false;
            secondObj = false;

            if (shortInvincibility == true)
            {

                this.tag = "GodMood";

                countdownFromCrash -= Time.deltaTime;

                if (countdownFromCrash <= 0)
                {
                    // Same restore priority as in the normal branch: golden shield, then blue
                    // shield, then Player.
                    if (theLevel9999PowerUpManager.goldenShieldPowerActive == true)
                    {

                        this.tag = "GodMood";
                        shortInvincibility = false;

                    }

                    else if (theLevel9999PowerUpManager.shieldPowerActive == true)
                    {

                        this.tag = "BlueShieldMode";
                        shortInvincibility = false;

                    }

                    else
                    {
                        this.tag = "Player";
                        shortInvincibility = false;

                    }
                }
            }




            if (canMove == true)
            {
                TouchControls();
            }




            if (this.tag == "GodMood")
            {

                if (GodFlickerRate >= 0)
                {
                    GodFlickerRate -= Time.deltaTime;
                }

                if (GodFlickerRate <= 0)
                {

                    StartCoroutine("BlinkingBoy");
                    GodFlickerRate = 1f;

                }

            }

            else
            {

                if (ORIGINALSVinny == true)
                {
                    FrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    SideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    SideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (SunnyVinny == true)
                {
                    SVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    SVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    SVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (CityVinny == true)
                {
                    CVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    CVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    CVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (CoinnyVinny == true)
                {
                    CoinnyVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    CoinnyVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    CoinnyVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (EnergyVinny == true)
                {
                    EVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    EVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    EVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (ToyVinny == true)
                {
                    TVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    TVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    TVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (SGVinny == true)
                {
                    SGVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    SGVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    SGVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }

                else if (KingVinny == true)
                {
                    KingVFrontViewBodyBase.GetComponent<Renderer>().enabled = true;
                    KingVSideView1BodyBase.GetComponent<Renderer>().enabled = true;
                    KingVSideView2BodyBase.GetComponent<Renderer>().enabled = true;

                }
            }

            if (theLevel9999LevelManager.Reviving == false)
            {

                {
                    lerp = PlayerPrefs.GetFloat("EndlessLerpDuration");
                    lerp += Time.deltaTime / duration;
                    // Ends at 0.45 instead of 0.42. With the same example (duration 60, 30
                    // seconds), lerp 0.5 gives 0.3 + 0.15 x 0.5 = 0.375.
                    myRigidBody2D.gravityScale = Mathf.Lerp(0.3f, 0.45f, lerp);

                    PlayerPrefs.SetFloat("EndlessLerpDuration", lerp);
                }

            }

            // Right-side tap hint: time counts only on frames where the player's world x is at
            // least 0.65. The counter keeps dropping below zero on later frames there, which only
            // repeats the hide and the flag.
            if (this.transform.position.x >= 0.65f)
            {

                // Example: with checkingRight at 2, about 120 frames at 60 fps on the right side
                // hide the hint, spread over as many visits as it takes.
                checkingRight -= Time.deltaTime;

                if (checkingRight <= 0)
                {
                    rightTap.SetActive(false);
                    doneRight = true;

                }
            }

            // Left-side mirror of the check above, with the threshold at -0.65. The two sides are
            // tracked independently, so the hints can be hidden in either order.
            if (this.transform.position.x <= -0.65f)
            {

                checkingLeft -= Time.deltaTime;

                if (checkingLeft <= 0)
                {
                    leftTap.SetActive(false);
                    doneLeft = true;

                }
            }



        }


    }

    /// <summary>
    /// Reads every touch this frame and reacts only to the Began and Ended/Canceled phases. A new
    /// touch sets horizontal velocity toward its half of the screen and shows the matching side
    /// pose; a lifted or cancelled touch stops horizontal motion and shows the front pose. Moved
    /// and Stationary phases change nothing, so the velocity from Began holds while the finger
    /// stays down. Touches are handled in index order, so when several events land in one frame,
    /// the highest index decides the final velocity and pose.
    /// </summary>
    public void TouchControls()
    {

        // With no touches this frame, nothing changes and the current velocity and pose stay as
        // they are.
        if (Input.touchCount > 0)
        {
            Touch[] touches = Input.touches;

            for (int i = 0; i < Input.touchCount; ++i)
            {
                // Phase is read from this copy, while the position below is read again through
                // GetTouch(i); both describe the same touch for this frame.
                Touch touch = Input.GetTouch(i);



                // Only the first frame of a touch sets direction, so sliding a held finger across
                // the midline does not change course.
                if (touch.phase == TouchPhase.Began)
                {

                    // The right half is tested first. A touch exactly at the top edge, y ==
                    // Screen.height, is in neither zone and is ignored.
                    if (p2Zone.Contains(Input.GetTouch(i).position))
                    {

                        {

                            // Assigning a Vector3 to Rigidbody2D.velocity drops the z part. The
                            // current y is copied so steering never changes the fall speed.
                            myRigidBody2D.velocity = new Vector3(flySpeed, myRigidBody2D.velocity.y, 0);

                            // Right movement shows SideView2 for whichever skin is active. If no
                            // skin flag is true, the velocity still changes but no pose does.
                            if (ORIGINALSVinny == true)
                            {
                                SideView1.SetActive(false);
                                FrontView.SetActive(false);
                                SideView2.SetActive(true);
                            }

                            else if (SunnyVinny == true)
                            {
                                SVSideView1.SetActive(false);
                                SVFrontView.SetActive(false);
                                SVSideView2.SetActive(true);
                            }

                            else if (CityVinny == true)
                            {
                                CVSideView1.SetActive(false);
                                CVFrontView.SetActive(false);
                                CVSideView2.SetActive(true);
                            }

                            else if (CoinnyVinny == true)
                            {
                                CoinnyVSideView1.SetActive(false);
                                CoinnyVFrontView.SetActive(false);
                                CoinnyVSideView2.SetActive(true);
                            }

                            else if (EnergyVinny == true)
                            {
                                EVSideView1.SetActive(false);
                                EVFrontView.SetActive(false);
                                EVSideView2.SetActive(true);
                            }

                            else if (ToyVinny == true)
                            {
                                TVSideView1.SetActive(false);
                                TVFrontView.SetActive(false);
                                TVSideView2.SetActive(true);
                            }

                            else if (SGVinny == true)
                            {
                                SGVSideView1.SetActive(false);
                                SGVFrontView.SetActive(false);
                                SGVSideView2.SetActive(true);
                            }

                            else if (KingVinny == true)
                            {
                                KingVSideView1.SetActive(false);
                                KingVFrontView.SetActive(false);
                                KingVSideView2.SetActive(true);
                            }



                        }

                    }

                    else if (p1Zone.Contains(Input.GetTouch(i).position))
                    {

                        {

                            // Left half: same as the right half with the speed negated and
                            // SideView1 shown.
                            myRigidBody2D.velocity = new Vector3(-flySpeed, myRigidBody2D.velocity.y, 0);


                            if (ORIGINALSVinny == true)
                            {
                                SideView1.SetActive(true);
                                FrontView.SetActive(false);
                                SideView2.SetActive(false);
                            }

                            else if (SunnyVinny == true)
                            {
                                SVSideView1.SetActive(true);
                                SVFrontView.SetActive(false);
                                SVSideView2.SetActive(false);
                            }

                            else if (CityVinny == true)
                            {
                                CVSideView1.SetActive(true);
                                CVFrontView.SetActive(false);
                                CVSideView2.SetActive(false);
                            }

                            else if (CoinnyVinny == true)
                            {
                                CoinnyVSideView1.SetActive(true);
                                CoinnyVFrontView.SetActive(false);
                                CoinnyVSideView2.SetActive(false);
                            }

                            else if (EnergyVinny == true)
                            {
                                EVSideView1.SetActive(true);
                                EVFrontView.SetActive(false);
                                EVSideView2.SetActive(false);
                            }

                            else if (ToyVinny == true)
                            {
                                TVSideView1.SetActive(true);
                                TVFrontView.SetActive(false);
                                TVSideView2.SetActive(false);
                            }

                            else if (SGVinny == true)
                            {
                                SGVSideView1.SetActive(true);
                                SGVFrontView.SetActive(false);
                                SGVSideView2.SetActive(false);
                            }

                            else if (KingVinny == true)
                            {
                                KingVSideView1.SetActive(true);
                                KingVFrontView.SetActive(false);
                                KingVSideView2.SetActive(false);
                            }





                        }
                    }


                }


                else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    {

                        // Any touch ending stops horizontal motion, even if another finger is
                        // still held on the screen. That finger does not steer again until it is
                        // lifted and pressed anew.
                        myRigidBody2D.velocity = new Vector3(0, myRigidBody2D.velocity.y, 0);

                        // Returns the active skin to its front pose, the same pose Start shows.
                        if (ORIGINALSVinny == true)
                        {
                            FrontView.SetActive(true);
                            SideView1.SetActive(false);
                            SideView2.SetActive(false);
                        }

                        else if (SunnyVinny == true)
                        {
                            SVFrontView.SetActive(true);
                            SVSideView1.SetActive(false);
                            SVSideView2.SetActive(false);
                        }

                        else if (CityVinny == true)
                        {
                            CVSideView1.SetActive(false);
                            CVFrontView.SetActive(true);
                            CVSideView2.SetActive(false);
                        }

                        else if (CoinnyVinny == true)
                        {
                            CoinnyVSideView1.SetActive(false);
                            CoinnyVFrontView.SetActive(true);
                            CoinnyVSideView2.SetActive(false);
                        }

                        else if (EnergyVinny == true)
                        {
                            EVSideView1.SetActive(false);
                            EVFrontView.SetActive(true);
                            EVSideView2.SetActive(false);
                        }

                        else if (ToyVinny == true)
                        {
                            TVSideView1.SetActive(false);
                            TVFrontView.SetActive(true);
                            TVSideView2.SetActive(false);
                        }

                        else if (SGVinny == true)
                        {
                            SGVSideView1.SetActive(false);
                            SGVFrontView.SetActive(true);
                            SGVSideView2.SetActive(false);
                        }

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
    }

    /// <summary>
    /// Alternative input path taking two axis values. It moves and poses the player like
    /// TouchControls but is not gated by canMove, and it also marks checkRight or checkLeft.
    /// Priority is input1 positive, then input1 negative, then input2 negative, then neither.
    /// Example: (0.3, -1) moves right because input1 is tested first; (0, -1) stops all motion; (0,
    /// 0) stops horizontal motion only and shows the front pose.
    /// </summary>
    public void Navigation(float navigationInput1, float navigationInput2)

    {

        if (navigationInput1 > 0)
        {
            // Records that right movement was requested through this method.
            checkRight = true;

            // Any positive input1 gives full flySpeed, since only its sign is used: 0.1 and 1 move
            // at the same speed.
            myRigidBody2D.velocity = new Vector3(flySpeed, myRigidBody2D.velocity.y, 0);

            if (ORIGINALSVinny == true)
            {
                SideView1.SetActive(false);
                FrontView.SetActive(false);
                SideView2.SetActive(true);
            }

            else if (SunnyVinny == true)
            {
                SVSideView1.SetActive(false);
                SVFrontView.SetActive(false);
                SVSideView2.SetActive(true);
            }

            else if (CityVinny == true)
            {
                CVSideView1.SetActive(false);
                CVFrontView.SetActive(false);
                CVSideView2.SetActive(true);
            }

            else if (CoinnyVinny == true)
            {
                CoinnyVSideView1.SetActive(false);
                CoinnyVFrontView.SetActive(false);
                CoinnyVSideView2.SetActive(true);
            }

            else if (EnergyVinny == true)
            {
                EVSideView1.SetActive(false);
                EVFrontView.SetActive(false);
                EVSideView2.SetActive(true);
            }

            else if (ToyVinny == true)
            {
                TVSideView1.SetActive(false);
                TVFrontView.SetActive(false);
                TVSideView2.SetActive(true);
            }

            else if (SGVinny == true)
            {
                SGVSideView1.SetActive(false);
                SGVFrontView.SetActive(false);
                SGVSideView2.SetActive(true);
            }

            else if (KingVinny == true)
            {
                KingVSideView1.SetActive(false);
                KingVFrontView.SetActive(false);
                KingVSideView2.SetActive(true);
            }



        }

        else if (navigationInput1 < 0)
        {

            // Left mirror: checkLeft is recorded, the speed is negated and SideView1 is shown.
            checkLeft = true;

            myRigidBody2D.velocity = new Vector3(-flySpeed, myRigidBody2D.velocity.y, 0);


            if (ORIGINALSVinny == true)
            {
                SideView1.SetActive(true);
                FrontView.SetActive(false);
                SideView2.SetActive(false);
            }

            else if (SunnyVinny == true)
            {
                SVSideView1.SetActive(true);
                SVFrontView.SetActive(false);
                SVSideView2.SetActive(false);
            }

            else if (CityVinny == true)
            {
                CVSideView1.SetActive(true);
                CVFrontView.SetActive(false);
                CVSideView2.SetActive(false);
            }

            else if (CoinnyVinny == true)
            {
                CoinnyVSideView1.SetActive(true);
                CoinnyVFrontView.SetActive(false);
                CoinnyVSideView2.SetActive(false);
            }

            else if (EnergyVinny == true)
            {
                EVSideView1.SetActive(true);
                EVFrontView.SetActive(false);
                EVSideView2.SetActive(false);
            }

            else if (ToyVinny == true)
            {
                TVSideView1.SetActive(true);
                TVFrontView.SetActive(false);
                TVSideView2.SetActive(false);
            }

            else if (SGVinny == true)
            {
                SGVSideView1.SetActive(true);
                SGVFrontView.SetActive(false);
                SGVSideView2.SetActive(false);
            }

            else if (KingVinny == true)
            {
                KingVSideView1.SetActive(true);
                KingVFrontView.SetActive(false);
                KingVSideView2.SetActive(false);
            }



        }

        else if (navigationInput2 < 0)
        {
            // Unlike the other branches, this also zeroes vertical velocity and leaves the pose
            // unchanged. Gravity still applies afterwards, so the stop lasts only that instant
            // unless this branch is reached again.
            myRigidBody2D.velocity = new Vector3(0, 0, 0);


        }



        else
        {
            // No direction requested: vertical velocity is kept and the active skin returns to its
            // front pose.
            myRigidBody2D.velocity = new Vector3(0, myRigidBody2D.velocity.y, 0);

            if (ORIGINALSVinny == true)
            {
                FrontView.SetActive(true);
                SideView1.SetActive(false);
                SideView2.SetActive(false);
            }

            else if (SunnyVinny == true)
            {
                SVFrontView.SetActive(true);
                SVSideView1.SetActive(false);
                SVSideView2.SetActive(false);
            }

            else if (CityVinny == true)
            {
                CVSideView1.SetActive(false);
                CVFrontView.SetActive(true);
                CVSideView2.SetActive(false);
            }

            else if (CoinnyVinny == true)
            {
                CoinnyVSideView1.SetActive(false);
                CoinnyVFrontView.SetActive(true);
                CoinnyVSideView2.SetActive(false);
            }

            else if (EnergyVinny == true)
            {
                EVSideView1.SetActive(false);
                EVFrontView.SetActive(true);
                EVSideView2.SetActive(false);
            }

            else if (ToyVinny == true)
            {
                TVSideView1.SetActive(false);
                TVFrontView.SetActive(true);
                TVSideView2.SetActive(false);
            }

            else if (SGVinny == true)
            {
                SGVSideView1.SetActive(false);
                SGVFrontView.SetActive(true);
                SGVSideView2.SetActive(false);
            }

            else if (KingVinny == true)
            {
                KingVSideView1.SetActive(false);
                KingVFrontView.SetActive(true);
                KingVSideView2.SetActive(false);
            }


        }

    }

    /// <summary>
    /// Handles entering any trigger collider and acts only on ones tagged KILL. The outcome depends
    /// on this object's own tag: BlueShieldMode spends the shield and starts the post-hit
    /// invincibility, Player dies, and any other tag, including GodMood, ignores the hit.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {


        // The tag only changes in Update. So several KILL triggers entered before the next Update
        // each replay the sound and reset the countdown while the tag is still BlueShieldMode.
        if (this.tag == "BlueShieldMode" && other.tag == "KILL")
        {
            BlueShieldHitSound.Play();
            // Zeroes the power-up manager's NormalShieldCountdown. The tag chosen when
            // invincibility ends then depends on that manager's shieldPowerActive at that moment.
            theLevel9999PowerUpManager.NormalShieldCountdown = 0;
            countdownFromCrash = 3f;
            // Raising this flag defers the switch to GodMood to the next Update. The Player check
            // below does not match in this call because the tag is still BlueShieldMode.
            shortInvincibility = true;
        }

        if (this.tag == "Player")
        {

            if (other.tag == "KILL")
            {

                // Second and later KILL hits before the next Update return here, so onDeath runs
                // once per such burst.
                if (isColliding)
                {
                    return;
                }
                isColliding = true;

                // The death pose is the active skin's front view, chosen with the same skin order
                // as every other chain.
                if (ORIGINALSVinny == true)
                {
                    FrontView.SetActive(true);
                    SideView1.SetActive(false);
                    SideView2.SetActive(false);
                }

                else if (SunnyVinny == true)
                {
                    SVFrontView.SetActive(true);
                    SVSideView1.SetActive(false);
                    SVSideView2.SetActive(false);
                }

                else if (CityVinny == true)
                {
                    CVFrontView.SetActive(true);
                    CVSideView1.SetActive(false);
                    CVSideView2.SetActive(false);
                }

                else if (CoinnyVinny == true)
                {
                    CoinnyVFrontView.SetActive(true);
                    CoinnyVSideView1.SetActive(false);
                    CoinnyVSideView2.SetActive(false);
                }

                else if (EnergyVinny == true)
                {
                    EVFrontView.SetActive(true);
                    EVSideView1.SetActive(false);
                    EVSideView2.SetActive(false);
                }

                else if (ToyVinny == true)
                {
                    TVSideView1.SetActive(false);
                    TVFrontView.SetActive(true);
                    TVSideView2.SetActive(false);
                }

                else if (SGVinny == true)
                {
                    SGVSideView1.SetActive(false);
                    SGVFrontView.SetActive(true);
                    SGVSideView2.SetActive(false);
                }

                else if (KingVinny == true)
                {
                    KingVSideView1.SetActive(false);
                    KingVFrontView.SetActive(true);
                    KingVSideView2.SetActive(false);
                }

                // Death is handed to the level manager after the pose is set; this method changes
                // neither canMove, velocity nor the tag here.
                theLevel9999LevelManager.onDeath();
            }
        }

    }

    /// <summary>
    /// One blink of the active skin's three body objects. After GodFlickerRate1 seconds their
    /// material colour becomes white with alpha 0, and after another GodFlickerRate1 seconds white
    /// with full alpha. The skin flags are read at each step, not once at the start. Example: with
    /// GodFlickerRate1 at 0.2, the body vanishes 0.2 s after the start and reappears at 0.4 s.
    /// </summary>
    public IEnumerator BlinkingBoy()
    {

        // WaitForSeconds uses scaled time, so the blink stretches or pauses with Time.timeScale.
        yield return new WaitForSeconds(GodFlickerRate1);

        if (ORIGINALSVinny == true)
        {
            // Setting the colour through Renderer.material gives each renderer its own material
            // instance. The RGB part is set to white along with alpha 0, so any earlier tint on
            // the material is replaced.
            FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            EVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            EVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (ToyVinny == true)
        {
            TVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            TVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            TVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (SGVinny == true)
        {
            SGVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SGVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            SGVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }

        else if (KingVinny == true)
        {
            KingVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            KingVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            KingVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

        }


        // Second half of the blink. The skin flags are read again here, so the restore targets
        // whichever skin is active at this moment.
        yield return new WaitForSeconds(GodFlickerRate1);
        if (ORIGINALSVinny == true)
        {
            // Restores opaque white rather than the material's earlier colour, so a material
            // tinted differently in the scene comes back white after its first blink.
            FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            EVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            EVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (ToyVinny == true)
        {
            TVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            TVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            TVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (SGVinny == true)
        {
            SGVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SGVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            SGVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

        else if (KingVinny == true)
        {
            KingVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            KingVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            KingVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
        }

    }
}
