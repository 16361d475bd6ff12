/*
 * Drives the level 9 player: it picks one of five character skins from saved PlayerPrefs, moves a
 * Rigidbody2D sideways from screen touches or from Navigation input, and reacts to triggers tagged
 * KILL. This GameObject's own tag holds its damage state. "Player" calls
 * theLevel9LevelManager.onDeath on a KILL hit, "BlueShieldMode" absorbs the hit and starts a
 * three-second grace period, and "GodMood" ignores KILL hits while the body blinks. Each frame,
 * Update resets the one-hit guard, counts down the grace period and picks the next tag from flags
 * on theLevel9PowerUpManager, then reads touches and starts blink coroutines. Every view switch
 * acts on the first true character flag, tested in the same order in each method.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level9PlayerController : MonoBehaviour
{
    /// <summary>
    /// Receives onDeath when a KILL trigger enters while the tag is "Player".
    /// </summary>
    public Level9LevelManager theLevel9LevelManager;
    /// <summary>
    /// Update reads its shield flags to choose the tag when the grace period ends, and
    /// OnTriggerEnter2D zeroes its NormalShieldCountdown when the blue shield absorbs a hit.
    /// </summary>
    public Level9PowerUpManager theLevel9PowerUpManager;
    /// <summary>
    /// Movement code writes the x velocity and carries y over, except for the Navigation full stop,
    /// which zeroes both axes.
    /// </summary>
    public Rigidbody2D myRigidBody2D;
    /// <summary>
    /// Size of the horizontal speed: right-zone touches and positive Navigation input use
    /// +flySpeed, and left ones use -flySpeed.
    /// </summary>
    public float flySpeed;
    public float fallSpeed;
    /// <summary>
    /// Start sets this to true. While it is false, Update skips TouchControls, but Navigation still
    /// moves the body whenever it is called.
    /// </summary>
    public bool canMove;

    // Two Touch Zones!!!
    Rect p1Zone;
    Rect p2Zone;

    public float maxTime;
    public float minSwipeDist;

    float startTime;
    float endTime;
    Vector3 startPos;
    Vector3 endPos;
    float swipeDistance;
    float swipeTime;
    /// <summary>
    /// Cleared at the start of every Update and set by the first KILL hit in "Player" mode. This
    /// makes onDeath run once even if several KILL triggers enter before the next frame.
    /// </summary>
    public bool isColliding;
    public bool shieldMode;
    public bool goldenShieldMode;

    /// <summary>
    /// Front and two side views of the ORIGINALSVinny character. SideView1 shows while moving left
    /// and SideView2 while moving right. The BodyBase objects carry the Renderers that blink.
    /// </summary>
    public GameObject FrontView, SideView1, SideView2, FrontViewBodyBase, SideView1BodyBase, SideView2BodyBase;
    /// <summary>
    /// GodFlickerRate counts down in seconds while the tag is "GodMood"; at zero it starts a blink
    /// and is reset to 1. GodFlickerRate1 is the wait before the body is hidden and again before it
    /// is shown in each blink.
    /// </summary>
    public float GodFlickerRate, GodFlickerRate1;
    public bool secondObj;
    /// <summary>
    /// While true, Update forces the "GodMood" tag and runs down countdownFromCrash. A blue-shield
    /// hit sets it.
    /// </summary>
    public bool shortInvincibility;
    /// <summary>
    /// Character flags. The first true one, in the order listed here, decides which view objects
    /// every switch touches.
    /// </summary>
    public bool ORIGINALSVinny, SunnyVinny, CityVinny, CoinnyVinny, EnergyVinny;
    /// <summary>
    /// The same front, left-side and right-side layout for the other four characters, with the
    /// prefixes SV, CV, CoinnyV and EV paired with SunnyVinny, CityVinny, CoinnyVinny and
    /// EnergyVinny.
    /// </summary>
    public GameObject SVFrontView, SVSideView1, SVSideView2, CVFrontView, CVSideView1, CVSideView2, CoinnyVFrontView, CoinnyVSideView1, CoinnyVSideView2, EVFrontView, EVSideView1, EVSideView2;
    /// <summary>
    /// BodyBase objects of the other four characters. Their Renderers are enabled each frame
    /// outside "GodMood", and BlinkingBoy fades their material alpha.
    /// </summary>
    public GameObject SVFrontViewBodyBase, SVSideView1BodyBase, SVSideView2BodyBase, CVFrontViewBodyBase, CVSideView1BodyBase, CVSideView2BodyBase, CoinnyVFrontViewBodyBase, CoinnyVSideView1BodyBase, CoinnyVSideView2BodyBase, EVFrontViewBodyBase, EVSideView1BodyBase, EVSideView2BodyBase;
    /// <summary>
    /// Played when a KILL trigger is absorbed in "BlueShieldMode".
    /// </summary>
    public AudioSource BlueShieldHitSound;
    /// <summary>
    /// Seconds of grace left after a blue-shield hit. Each absorbed hit resets it to 3, and Update
    /// counts it down only while shortInvincibility is true.
    /// </summary>
    public float countdownFromCrash = 3f;

    // Use this for initialization
    void Start()
    {
        // Original Character is selected
        if (PlayerPrefs.GetInt("playerIDORIGINALSBought") == 1 &&
            PlayerPrefs.GetInt("playerIDORIGINALSSelected") == 1)
        {
            // Original Vinny is the active character
            ORIGINALSVinny = true;
            // Each branch clears the other four flags and hides the other characters' three views.
            // It leaves its own views and all BodyBase objects as they were set in the scene.
            SunnyVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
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
        }

        // Alternate Character is selected
        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 1 &&
            PlayerPrefs.GetInt("playerID15f0agSelected") == 1)
        {
            // Branches are tried in order, and the first pair whose Bought and Selected keys both
            // equal 1 wins. PlayerPrefs.GetInt returns 0 for a missing key, so an unset pair never
            // matches.
            SunnyVinny = true;
            ORIGINALSVinny = false;
            CityVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);
            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);
            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);
            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1 &&
            PlayerPrefs.GetInt("playerID56e2fjSelected") == 1)
        {
            CityVinny = true;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            CoinnyVinny = false;
            EnergyVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);
            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);
            CoinnyVFrontView.SetActive(false);
            CoinnyVSideView1.SetActive(false);
            CoinnyVSideView2.SetActive(false);
            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 1 &&
            PlayerPrefs.GetInt("playerID33q4azSelected") == 1)
        {
            CoinnyVinny = true;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = false;
            FrontView.SetActive(false);
            SideView1.SetActive(false);
            SideView2.SetActive(false);
            SVFrontView.SetActive(false);
            SVSideView1.SetActive(false);
            SVSideView2.SetActive(false);
            CVFrontView.SetActive(false);
            CVSideView1.SetActive(false);
            CVSideView2.SetActive(false);
            EVFrontView.SetActive(false);
            EVSideView1.SetActive(false);
            EVSideView2.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 1 &&
            PlayerPrefs.GetInt("playerID87l1usSelected") == 1)
        {
            CoinnyVinny = false;
            CityVinny = false;
            SunnyVinny = false;
            ORIGINALSVinny = false;
            EnergyVinny = true;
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
        }

        // Each Touch Zone is half the width of the screen to separate both player touches
        // It is the height of the entire screen
        p1Zone = new Rect(0, 0, (Screen.width * 0.5f), Screen.height);
        // With a 1080-pixel-wide screen, p1Zone spans x 0 to 540 and p2Zone spans x 540 to 1080,
        // both over the full height. Screen size is read only here, so the zones keep these bounds
        // for the life of the object.
        p2Zone = new Rect((Screen.width * 0.5f), 0, (Screen.width * 0.5f), Screen.height);
        // If none of the branches above matched, all five flags keep their Inspector values and no
        // view object was hidden.
        canMove = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Reset every frame so a later KILL hit in "Player" mode can act again. All triggers that
        // enter between two Updates share this single guard.
        isColliding = false;
        secondObj = false;

        if (shortInvincibility)
        {
            // Re-applied on every frame of the grace period, so OnTriggerEnter2D ignores KILL
            // contacts until the grace period ends.
            tag = "GodMood";

            countdownFromCrash -= Time.deltaTime;
            // Example: after a hit sets the countdown to 3, about 180 frames pass at 60 fps before
            // a tag is chosen. Golden shield is checked before blue shield, so with both active
            // the tag stays "GodMood". With neither active the tag returns to "Player" and hits
            // kill again.
            if (countdownFromCrash <= 0f)
            {
                if(theLevel9PowerUpManager.goldenShieldPowerActive)
                {
                    tag = "GodMood";
                    shortInvincibility = false;
                }
                else if(theLevel9PowerUpManager.shieldPowerActive)
                {
                    tag = "BlueShieldMode";
                    shortInvincibility = false;
                }
                else
                {
                    tag = "Player";
                    shortInvincibility = false;
                }
            }
        }

        if (canMove == true)
        {
            TouchControls();
        }

        // This compares this GameObject's tag. In "GodMood" the body blinks; under any other tag
        // the selected character's BodyBase Renderers are re-enabled every frame.
        if (tag == "GodMood")
        {
            if (GodFlickerRate >= 0f)
            {
                GodFlickerRate -= Time.deltaTime;
            }
            // A separate check rather than an else, so a blink starts on the same frame the rate
            // crosses zero. Example: entering "GodMood" with the rate at 0 starts a blink at once,
            // and the next one starts about a second later after the reset to 1 counts down.
            if (GodFlickerRate <= 0f)
            {
                StartCoroutine("BlinkingBoy");
                GodFlickerRate = 1f;
            }
        }
        else if (ORIGINALSVinny == true)
        {
            FrontViewBodyBase.GetComponent<Renderer>().enabled = (true);
            SideView1BodyBase.GetComponent<Renderer>().enabled = (true);
            SideView2BodyBase.GetComponent<Renderer>().enabled = (true);
        }
        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().enabled = (true);
            SVSideView1BodyBase.GetComponent<Renderer>().enabled = (true);
            SVSideView2BodyBase.GetComponent<Renderer>().enabled = (true);
        }
        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().enabled = (true);
            CVSideView1BodyBase.GetComponent<Renderer>().enabled = (true);
            CVSideView2BodyBase.GetComponent<Renderer>().enabled = (true);
        }
        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().enabled = (true);
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().enabled = (true);
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().enabled = (true);
        }
        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().enabled = (true);
            EVSideView1BodyBase.GetComponent<Renderer>().enabled = (true);
            EVSideView2BodyBase.GetComponent<Renderer>().enabled = (true);
        }
    }

    /// <summary>
    /// Handles each touch of this frame in index order, so when several touches start in the same
    /// frame the last one sets the velocity. Only the Began, Ended and Canceled phases act. While a
    /// finger is held, the velocity set at Began stays on the Rigidbody2D.
    /// </summary>
    public void TouchControls()
    {
        if (Input.touchCount > 0) // checks to see if there are any touches
        {
            Touch[] myTouches = Input.touches;
            for (int i = 0; i < Input.touchCount; i++) // iterates through each touch
            {
                Touch touch = Input.GetTouch(i);

                if (touch.phase == TouchPhase.Began)
                {
                    // p2Zone is tested first, so a touch on the shared edge moves right. A
                    // right-half touch sets +flySpeed, keeps the y velocity and shows the selected
                    // character's SideView2.
                    if (p2Zone.Contains(Input.GetTouch(i).position))
                    {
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
                    }
                    else if (p1Zone.Contains(Input.GetTouch(i).position))
                    {
                        // Left half mirrors the right-half case, using -flySpeed and SideView1.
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
                    }
                }
                else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    // Lifting or cancelling any touch stops horizontal motion and shows the front
                    // view. This happens whichever zone the touch started in and whether or not
                    // other touches remain.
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
                }
            }
        }
    }

    /// <summary>
    /// Applies the same velocity and view switches from axis values instead of touches. Only the
    /// sign of navigationInput1 matters, so 0.1 and 1 give the same speed, and navigationInput2 is
    /// read only when navigationInput1 is exactly 0. Example: (0.5, 0) moves right at flySpeed, (0,
    /// -1) halts both axes, and (0, 1) stops horizontally and shows the front view.
    /// </summary>
    public void Navigation(float navigationInput1, float navigationInput2)
    {
        // IT MOVES FORWARD (horizontally)
        if (navigationInput1 > 0)
        {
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
        }
        // IT MOVES BACKWARD (horizontally)
        else if (navigationInput1 < 0)
        {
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
        }
        // IT HAS A STILL NAVIGATION FOR CONTROLLER TRIGGERS
        else if (navigationInput2 < 0)
        {
            // Zeroes vertical velocity as well and leaves the current view objects unchanged.
            myRigidBody2D.velocity = new Vector3(0, 0, 0);
        }
        // IT STOPS HORIZONTALLY
        else
        {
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
        }
    }

    /// <summary>
    /// Acts by this body's own current tag. In "GodMood" neither branch matches, so KILL contacts
    /// are ignored.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        // The tag stays "BlueShieldMode" until the next Update switches it to "GodMood". Another
        // KILL contact before then replays the sound and restarts the countdown rather than
        // killing.
        if (tag == "BlueShieldMode" && other.tag == "KILL")
        {
            BlueShieldHitSound.Play();
            // Zeroes the blue shield's countdown on the power-up manager. When the grace period
            // ends, Update checks shieldPowerActive to choose the next tag.
            theLevel9PowerUpManager.NormalShieldCountdown = 0;
            countdownFromCrash = 3f;
            shortInvincibility = true;
        }
        
        // The shield branch above does not change the tag, so a shielded hit never falls through
        // into this death branch in the same call.
        if (tag == "Player" && other.tag == "KILL")
        {
            if (isColliding == true)
            { return; }
            isColliding = true;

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

            // Reached at most once between two Updates because of the isColliding guard. Velocity
            // is not changed here.
            theLevel9LevelManager.onDeath();
        }
    }

    /// <summary>
    /// Performs one blink: it waits GodFlickerRate1 seconds, sets the selected character's BodyBase
    /// alpha to 0, waits again, then restores alpha 255. Example with GodFlickerRate1 = 0.2: the
    /// body is hidden from 0.2 s to 0.4 s after the start. Reading .material gives each Renderer
    /// its own material instance, so only these bodies fade. The flags are read again after each
    /// wait.
    /// </summary>
    public IEnumerator BlinkingBoy()
    {
        yield return new WaitForSeconds(GodFlickerRate1);
        if (ORIGINALSVinny == true)
        {
            FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
        }
        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            SVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            SVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
        }
        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            CVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            CVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
        }
        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
        }
        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            EVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
            EVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0); // Invisible
        }

        // If the object is disabled between the two waits, Unity stops the coroutine, so the alpha
        // stays at 0.
        yield return new WaitForSeconds(GodFlickerRate1);
        if (ORIGINALSVinny == true)
        {
            FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
        }
        else if (SunnyVinny == true)
        {
            SVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            SVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            SVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
        }
        else if (CityVinny == true)
        {
            CVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            CVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            CVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
        }
        else if (CoinnyVinny == true)
        {
            CoinnyVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            CoinnyVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            CoinnyVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
        }
        else if (EnergyVinny == true)
        {
            EVFrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            EVSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
            EVSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255); // Visible
        }
    }
}
