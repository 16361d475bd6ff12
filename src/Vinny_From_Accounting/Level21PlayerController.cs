/*
 * Drives the level 21 player character. Start reads stored purchase and selection flags once to
 * pick one of five skin sets and hide the other sets' view objects. After that, the Rigidbody2D
 * moves left or right from screen touches or from Navigation input, and the active skin's front
 * and two side view objects are swapped to match. Touching a KILL-tagged trigger calls the level
 * manager's onDeath while tagged Player; while tagged BlueShieldMode, it instead arms a
 * three-second window in which Update retags the object GodMood and starts BlinkingBoy about once
 * a second. Update clears the collision guard each frame, and the skin flags chosen in Start
 * decide which objects every later branch touches.
 */
using UnityEngine;
using System.Collections;
using System;

public class Level21PlayerController : MonoBehaviour
{
    /// <summary>
    /// Receives onDeath when a KILL trigger is entered while the object is tagged Player.
    /// </summary>
    public Level21LevelManager theLevel21LevelManager;
    /// <summary>
    /// Only its NormalShieldCountdown is touched here; it is set to zero when a BlueShieldMode hit
    /// is blocked.
    /// </summary>
    public Level21PowerUpManager theLevel21PowerUpManager;
    /// <summary>
    /// Input only writes the x velocity; y is carried over on every write except the Navigation
    /// stop branch, which zeroes both.
    /// </summary>
    public Rigidbody2D myRigidBody2D;

    /// <summary>
    /// Horizontal speed in units per second, negated for leftward movement.
    /// </summary>
    public float flySpeed;
    public float fallSpeed;
    /// <summary>
    /// Set true in Start; TouchControls runs only while it is true, but Navigation does not check
    /// it.
    /// </summary>
    public bool canMove;

    /// <summary>
    /// Left and right screen halves in pixel coordinates, built once in Start from the screen size
    /// at that moment.
    /// </summary>
    private Rect p1Zone;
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
    /// Guard so that several KILL triggers arriving before the next Update call onDeath only once;
    /// Update clears it every frame.
    /// </summary>
    public bool isColliding = false;
    public bool shieldMode = false;
    public bool goldenShieldMode = false;

    /// <summary>
    /// Each skin has a front view and two side views. Every movement branch leaves exactly one of
    /// the three active for the current skin: SideView2 when moving right, SideView1 when moving
    /// left, FrontView when stopped.
    /// </summary>
    public GameObject FrontView;
    public GameObject SideView1;
    public GameObject SideView2;

    /// <summary>
    /// Body base objects whose renderers are re-enabled by Update and whose material colours
    /// BlinkingBoy fades.
    /// </summary>
    public GameObject FrontViewBodyBase;
    public GameObject SideView1BodyBase;
    public GameObject SideView2BodyBase;

    /// <summary>
    /// Countdown to the next BlinkingBoy start while tagged GodMood; its starting value of 0 makes
    /// the first blink begin on the first GodMood frame.
    /// </summary>
    public float GodFlickerRate = 0f;
    /// <summary>
    /// Length of each of the two waits inside BlinkingBoy, so one blink takes twice this value.
    /// </summary>
    public float GodFlickerRate1 = 0f;
    public bool secondObj = false;
    public AudioSource BlueShieldHitSound;

    /// <summary>
    /// Set by a blocked hit; while true, Update forces the tag to GodMood and runs
    /// countdownFromCrash down.
    /// </summary>
    public bool shortInvincibility = false;
    /// <summary>
    /// Seconds of post-hit invincibility left. OnTriggerEnter2D resets it to 3 before arming;
    /// Update does not refill it when it runs out.
    /// </summary>
    public float countdownFromCrash = 3.0f;

    /// <summary>
    /// Start makes at most one skin flag true. Every view-switching branch tests the flags in this
    /// order and acts on the first one that is true.
    /// </summary>
    public bool ORIGINALSVinny = false;
    public bool SunnyVinny = false;
    public bool CityVinny = false;
    public bool CoinnyVinny = false;
    public bool EnergyVinny = false;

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

    /// <summary>
    /// Runs once before the first frame; every later skin branch depends on the flag chosen here.
    /// </summary>
    private void Start()
    {
        
        // The five key pairs are tried in order, and the first pair with both values equal to 1
        // wins, so if two skins are stored as selected, the earlier one is used. Each branch hides
        // the view objects of the other four skins. If no pair matches, the flags keep their
        // Inspector values and nothing is hidden.
        if (PlayerPrefs.GetInt("playerIDORIGINALSBought") == 1 && PlayerPrefs.GetInt("playerIDORIGINALSSelected") == 1)
        {
            ORIGINALSVinny = true;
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
        else if (PlayerPrefs.GetInt("playerID15f0agBought") == 1 && PlayerPrefs.GetInt("playerID15f0agSelected") == 1)
        {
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
        else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1 && PlayerPrefs.GetInt("playerID56e2fjSelected") == 1)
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
        else if (PlayerPrefs.GetInt("playerID33q4azBought") == 1 && PlayerPrefs.GetInt("playerID33q4azSelected") == 1)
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
        else if (PlayerPrefs.GetInt("playerID87l1usBought") == 1 && PlayerPrefs.GetInt("playerID87l1usSelected") == 1)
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

        // Example: on a 1080-pixel-wide screen, p1Zone spans x 0 to 540 and p2Zone spans x 540 to
        // 1080. Rect.Contains includes the minimum edge and excludes the maximum, so a touch at
        // exactly x = 540 lands only in p2Zone.
        p1Zone = new Rect (0f, 0f, Screen.width * 0.5f, Screen.height);
		p2Zone = new Rect (Screen.width * 0.5f, 0f, Screen.width * 0.5f, Screen.height);
        canMove = true;

    }

    /// <summary>
    /// Each frame clears the guards, advances post-hit invincibility, steers from touches, and then
    /// either blinks or re-enables the body renderers.
    /// </summary>
    private void Update ()
    {

        // Cleared every frame, so the isColliding check in OnTriggerEnter2D only merges hits that
        // arrive before the next Update.
        isColliding = false;
        secondObj = false;

        // While shortInvincibility is set, the tag is forced to GodMood each frame until
        // countdownFromCrash reaches 0, and then it is restored to Player. Example: starting from
        // 3.0 at 60 frames per second, about 0.0167 is subtracted per frame, so the tag returns
        // after roughly 180 frames. The trigger handler here has no GodMood branch, so KILL hits
        // do nothing during that window.
        if(shortInvincibility == true)
        {

            gameObject.tag = "GodMood";
            countdownFromCrash -= Time.deltaTime;

            if (countdownFromCrash <= 0.00f)
            {

                gameObject.tag = "Player";
                shortInvincibility = false;

            }

        }


        if (canMove == true)
		{
            TouchControls();
        }

        // While tagged GodMood, GodFlickerRate drains by frame time. Once it is at or below 0, a
        // BlinkingBoy run starts and the timer resets to 1, giving about one blink per second.
        // Runs overlap if GodFlickerRate1 exceeds half a second.
        if (gameObject.tag == "GodMood")
        {

            if (GodFlickerRate >= 0f)
            {
                GodFlickerRate -= Time.deltaTime;
            }   // close if (GodFlickerRate >= 0.0f)

            if (GodFlickerRate <= 0.0f) 
            {
                StartCoroutine("BlinkingBoy");
                GodFlickerRate = 1f;
            }
                // close if (GodFlickerRate <= 0.0f)

        }

        else if (ORIGINALSVinny == true)
        {

            // Outside GodMood, the active skin's body renderers are switched on every frame.
            // BlinkingBoy changes material colour, not these enabled flags.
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

    }

    /// <summary>
    /// Handles only the Began, Ended and Canceled phases, so a held finger keeps the velocity set
    /// when it touched down. Touches are read in index order, so when two change phase in the same
    /// frame, the later index sets the final velocity and view.
    /// </summary>
    public void TouchControls()
	{
		if (Input.touchCount > 0)
		{
			Touch[] myTouches = Input.touches;

			for (int i = 0; i < Input.touchCount; i++) 
			{
				Touch t = Input.GetTouch (i);

				// A new touch on the right half moves right and shows SideView2; one on the left
				// half moves left and shows SideView1. The right half is tested first.
				if (t.phase == TouchPhase.Began) 
				{
					if (p2Zone.Contains (Input.GetTouch (i).position)) 
					{
						// Rigidbody2D.velocity is a Vector2, so the z of 0 is dropped; the current
						// vertical speed is kept.
						myRigidBody2D.velocity = new Vector3 (flySpeed, myRigidBody2D.velocity.y, 0f);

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

					else if (p1Zone.Contains (Input.GetTouch (i).position))
                    {
						// Same as the right-half case with the sign flipped.
						myRigidBody2D.velocity = new Vector3 (-flySpeed, myRigidBody2D.velocity.y, 0.0f);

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
                else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                {

                    // Lifting or cancelling any finger stops horizontal motion and faces front,
                    // even if another finger is still down.
                    myRigidBody2D.velocity = new Vector3(0, myRigidBody2D.velocity.y, 0.0f);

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

            }   // close for
		}   //close touchcont
	}   //close TouchControls

    /// <summary>
    /// Alternate steering from two axis values. Only the sign of navigationInput1 matters, so 0.2
    /// and 1.0 both give full flySpeed. navigationInput2 is looked at only when navigationInput1 is
    /// exactly 0.
    /// </summary>
    public void Navigation(float navigationInput1, float navigationInput2)
    {
        if (navigationInput1 > 0.0f)
        {
            myRigidBody2D.velocity = new Vector3(flySpeed, myRigidBody2D.velocity.y, 0f);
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

        else if (navigationInput1 < 0.0f)
        {
            myRigidBody2D.velocity = new Vector3(-flySpeed, myRigidBody2D.velocity.y, 0.0f);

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

        else if (navigationInput2 < 0.0f)
        {
            // Reached when navigationInput1 is 0 and navigationInput2 is negative. Both velocity
            // components are zeroed and the views are left as they are: for example, (0, -0.5)
            // also halts vertical motion, while (0, 0.5) falls through to the else branch.
            myRigidBody2D.velocity = new Vector3(0f, 0f, 0f);
        }

        else
        {
            // No horizontal input and navigationInput2 not negative: stop horizontally, keep y,
            // and face front.
            myRigidBody2D.velocity = new Vector3(0, myRigidBody2D.velocity.y, 0.0f);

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
    /// The two tag checks are separate ifs, but the first branch leaves the tag unchanged, so at
    /// most one of them runs per call.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.tag == "BlueShieldMode")
        {
            if (other.tag == "KILL")
            {
                // A blocked hit zeroes the power-up manager's NormalShieldCountdown and arms three
                // seconds of invincibility. The tag itself changes to GodMood on the next Update,
                // not here.
                BlueShieldHitSound.Play();
                theLevel21PowerUpManager.NormalShieldCountdown = 0f;
                countdownFromCrash = 3.0f;
                shortInvincibility = true;
            }
        }

        if (gameObject.tag == "Player")
        {
            if (other.tag == "KILL")
            {
                // A second KILL trigger before the next Update returns here, so onDeath is called
                // at most once per frame.
                if (isColliding)
                    return;
                isColliding = true;
                // The active skin's front view is shown before onDeath is called.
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

                // Death handling is left entirely to the level manager; this script changes no
                // movement or flags after the call.
                theLevel21LevelManager.onDeath();

            }
        }

    }

    /// <summary>
    /// Waits GodFlickerRate1 seconds, sets the active skin's three body materials to alpha 0, waits
    /// again, then restores alpha 255. The skin flags are re-read after each wait. Reading
    /// .material gives each renderer its own material instance, so objects sharing the original
    /// material are not changed.
    /// </summary>
    public IEnumerator BlinkingBoy()
    {

        yield return new WaitForSeconds(GodFlickerRate1);

        if (ORIGINALSVinny == true)
        {
            // Only the alpha channel differs between the two phases: 0 here and 255 at the end,
            // with the colour kept white.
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
        
        yield return new WaitForSeconds(GodFlickerRate1);

        if (ORIGINALSVinny == true)
        {
            // The coroutine is not stopped when GodMood ends, so this restore step still runs
            // after the second wait.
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
    }
}
