/*
 * Moves the player in this level from touch, axis or key input, and switches the sprites to match.
 * Each frame, Update reads flags from Level123PowerUpManager to set gravity, animation speed and
 * swapped controls. It then passes input to ShipTouchControls if the ship power is on, or to
 * TouchControls if not. Start splits the screen into left and right halves, which decide the push
 * direction. A "KILL" trigger calls onDeath on the level manager while the tag is "Player". While
 * shortInvincibility is true, the tag is "GodMood" for three seconds, which blocks that trigger,
 * and BlinkingBoy flickers the body sprites.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level123PlayerController : MonoBehaviour {

	public Level123LevelManager theLevel123LevelManager;
	public Level123PowerUpManager theLevel123PowerUpManager;

	public Rigidbody2D myRigidBody2D;

	/// <summary>
	/// Seconds left of the "GodMood" window. Update counts it down and sets it back to 3 when it
	/// runs out, so the inspector value only sets the first window.
	/// </summary>
	public float countdownFromCrash = 3f;

	public float flySpeed;
    public float fallSpeed;

	public bool canMove;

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
	/// Cleared at the start of every Update and set by OnTriggerEnter2D. Several KILL triggers
	/// entered before the next Update therefore call onDeath only once.
	/// </summary>
	public bool isColliding;

	public bool shieldMode;
	public bool goldenShieldMode;

	public bool shortInvincibility;

		public GameObject FrontView;
		public GameObject SideView1;
		public GameObject SideView2;
		public GameObject FrontViewBodyBase;
		public GameObject SideView1BodyBase;
		public GameObject SideView2BodyBase;

	/// <summary>
	/// Seconds until the next BlinkingBoy starts while tagged "GodMood". Update sets it back to 1
	/// after each start, so a blink begins about once a second.
	/// </summary>
	public float GodFlickerRate;
	/// <summary>
	/// Delay inside BlinkingBoy, used once before hiding the body sprites and again before showing
	/// them.
	/// </summary>
	public float GodFlickerRate1;

	public bool secondObj;

	public GameObject ShipMainView;
	public GameObject ShipSideView1;
	public GameObject ShipSideView2;
		public GameObject ShipMainViewBodyBase;
		public GameObject ShipSideView1BodyBase;
		public GameObject ShipSideView2BodyBase;

	/// <summary>
	/// Direction latch for ship mode. It is set when a touch begins, kept after the finger lifts,
	/// and cleared by OnTriggerEnter2D.
	/// </summary>
	public bool touchedLeft;
	public bool touchedRight;

	/// <summary>
	/// Copied from LRFlipPowerActive every frame. It swaps the direction of touches and of
	/// Navigation input, but ShipTouchControls ignores it.
	/// </summary>
	public bool flipControl;

	public GameObject LeftArrow;
	public GameObject RightArrow;

	public float speedAdjuster;

	public GameObject normalTrails;
	public GameObject shipTrail;

	public GameObject backgroundImage;

	/// <summary>
	/// Each frame fliptheCanvas is set, lerp grows by deltaTime/duration. This takes rotSpeed from
	/// 180 down to 0 degrees per second. With duration 2, rotSpeed is 90 after one second and 0
	/// after two, so the turn adds up to about 180 degrees.
	/// </summary>
	public float lerp;
	public float duration;

	public bool fliptheCanvas;

	public float rotationDeg;

	public float rotSpeed;

	public Animator anim;

	// Use this for initialization
	void Start () {
		// Rects are in screen pixels from the bottom-left, the same space as Touch.position. On a
		// 1080-wide screen, p1Zone covers x 0–540 and p2Zone covers 540–1080. They are built once
		// here.
		p1Zone = new Rect(0f, 0f, Screen.width * 0.5f, Screen.height);
		p2Zone = new Rect(Screen.width * 0.5f, 0f, Screen.width * 0.5f, Screen.height);
		canMove = true;
	}

	// Update is called once per frame
	void Update () {
		isColliding = false;
		secondObj = false;

		// Speed-up raises gravityScale from 0.32 to 0.5 and doubles animation speed. Both branches
		// are skipped while deathing, so the values at death stay as they were.
		if (theLevel123PowerUpManager.speedUpPowerActive && !theLevel123LevelManager.deathing) {
			myRigidBody2D.gravityScale = 0.5f;
			anim.speed = 2f;
		}
		else if (!theLevel123LevelManager.deathing) {
			myRigidBody2D.gravityScale = 0.32f;
			anim.speed = 1f;
		}

		// fliptheCanvas is only ever set true here and is never cleared in this class. flipControl
		// and the arrows follow the power on every frame.
		if (theLevel123PowerUpManager.LRFlipPowerActive) {
			fliptheCanvas = true;
			flipControl = true;
			LeftArrow.SetActive(true);
			RightArrow.SetActive(true);
		}
		else {
			flipControl = false;
			LeftArrow.SetActive(false);
			RightArrow.SetActive(false);
		}

		if (fliptheCanvas) {
			lerp += Time.deltaTime / duration;
			// Mathf.Lerp clamps its t. Once lerp passes 1, rotSpeed stays 0 and rotationDeg stops
			// growing.
			rotSpeed = Mathf.Lerp(180f, 0f, lerp);
			rotationDeg += rotSpeed * Time.deltaTime;
			backgroundImage.transform.rotation = Quaternion.Euler(backgroundImage.transform.rotation.x, backgroundImage.transform.rotation.y + rotationDeg, backgroundImage.transform.rotation.z);
		}

		// While the tag is "GodMood", OnTriggerEnter2D ignores KILL triggers. When the countdown
		// reaches 0 the tag goes back to "Player", which takes about 180 frames at 60 fps.
		if (shortInvincibility) {
			tag = "GodMood";
			countdownFromCrash -= Time.deltaTime;
			if (countdownFromCrash <= 0f) {
				tag = "Player";
				countdownFromCrash = 3f;
				shortInvincibility = false;
			}
		}

		// If canMove is false no touch input is read, but the current velocity is kept.
		if (canMove) {
			if (theLevel123PowerUpManager.shipPowerActive) {
				ShipTouchControls();
			}
			else {
				TouchControls();
			}
		}

		if (tag == "GodMood") {
			if (GodFlickerRate >= 0f) {
				GodFlickerRate -= Time.deltaTime;
			}
			if (GodFlickerRate <= 0f) {
				StartCoroutine("BlinkingBoy");
				GodFlickerRate = 1f;
			}
		}
		else {
			FrontViewBodyBase.GetComponent<Renderer>().enabled = true;
			SideView1BodyBase.GetComponent<Renderer>().enabled = true;
			SideView2BodyBase.GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Only x velocity is set, so gravity keeps acting on y. Touches are handled in order. A touch
	/// that begins on the right half pushes right at flySpeed, or left when flipControl is set. A
	/// Moved or Stationary touch changes nothing, so the push lasts while the finger is held. Any
	/// touch that ends stops horizontal motion, even if another finger is still down.
	/// </summary>
	public void TouchControls () {
		shipTrail.SetActive(false);
		normalTrails.SetActive(true);
		ShipSideView1.SetActive(false);
		ShipSideView2.SetActive(false);
		ShipMainView.SetActive(false);

		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began) {
					if (p2Zone.Contains(Input.GetTouch(i).position)) {
						if (!flipControl) {
							myRigidBody2D.velocity = new Vector2(flySpeed, myRigidBody2D.velocity.y);
							SideView1.SetActive(false);
							FrontView.SetActive(false);
							SideView2.SetActive(true);
						}
						else {
							myRigidBody2D.velocity = new Vector2(-flySpeed, myRigidBody2D.velocity.y);
							SideView2.SetActive(false);
							FrontView.SetActive(false);
							SideView1.SetActive(true);
						}
					}
					else if (p1Zone.Contains(Input.GetTouch(i).position)) {
						if (!flipControl) {
							myRigidBody2D.velocity = new Vector2(-flySpeed, myRigidBody2D.velocity.y);
							SideView1.SetActive(true);
							FrontView.SetActive(false);
							SideView2.SetActive(false);
						}
						else {
							myRigidBody2D.velocity = new Vector2(flySpeed, myRigidBody2D.velocity.y);
							SideView2.SetActive(true);
							FrontView.SetActive(false);
							SideView1.SetActive(false);
						}
					}
				}
				else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) {
					myRigidBody2D.velocity = new Vector2(0f, myRigidBody2D.velocity.y);
					FrontView.SetActive(true);
					SideView1.SetActive(false);
					SideView2.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Unlike TouchControls, velocity is applied from the latch before this frame's touches are
	/// read. A new touch takes effect on the next frame, and lifting the finger does not stop the
	/// ship.
	/// </summary>
	public void ShipTouchControls () {
		SideView1.SetActive(false);
		FrontView.SetActive(false);
		SideView2.SetActive(false);
		normalTrails.SetActive(false);
		shipTrail.SetActive(true);

		if (touchedRight) {
			myRigidBody2D.velocity = new Vector2(flySpeed, myRigidBody2D.velocity.y);
			ShipSideView1.SetActive(false);
			ShipMainView.SetActive(false);
			ShipSideView2.SetActive(true);
		}
		else if (touchedLeft) {
			myRigidBody2D.velocity = new Vector2(-flySpeed, myRigidBody2D.velocity.y);
			ShipSideView1.SetActive(true);
			ShipMainView.SetActive(false);
			ShipSideView2.SetActive(false);
		}
		else {
			myRigidBody2D.velocity = new Vector2(0f, myRigidBody2D.velocity.y);
			ShipMainView.SetActive(true);
			ShipSideView1.SetActive(false);
			ShipSideView2.SetActive(false);
		}

		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began) {
					if (p2Zone.Contains(Input.GetTouch(i).position)) {
						touchedLeft = false;
						touchedRight = true;
					}
					else if (p1Zone.Contains(Input.GetTouch(i).position)) {
						touchedLeft = true;
						touchedRight = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// GetKeyDown is true only on the frame the key is pressed. Velocity is set on that frame only
	/// and then left to physics; on other frames only the ship sprite goes back to the main view.
	/// </summary>
	public void ShipNavigation (float navigationInput1, float navigationInput2) {
		SideView1.SetActive(false);
		FrontView.SetActive(false);
		SideView2.SetActive(false);
		normalTrails.SetActive(false);
		shipTrail.SetActive(true);

		if (Input.GetKeyDown("a")) {
			myRigidBody2D.velocity = new Vector2(-flySpeed * speedAdjuster, myRigidBody2D.velocity.y);
			ShipSideView1.SetActive(false);
			ShipSideView2.SetActive(true);
			ShipMainView.SetActive(false);
		}
		else if (Input.GetKeyDown("d")) {
			myRigidBody2D.velocity = new Vector2(flySpeed * speedAdjuster, myRigidBody2D.velocity.y);
			ShipSideView1.SetActive(true);
			ShipSideView2.SetActive(false);
			ShipMainView.SetActive(false);
		}
		else {
			ShipMainView.SetActive(true);
			ShipSideView1.SetActive(false);
			ShipSideView2.SetActive(false);
		}
	}

	/// <summary>
	/// Only the sign of navigationInput1 matters, and speed is always flySpeed. A negative
	/// navigationInput2 with no horizontal input stops both axes and halts the fall, but leaves the
	/// sprites as they are.
	/// </summary>
	public void Navigation (float navigationInput1, float navigationInput2) {
		shipTrail.SetActive(false);
		normalTrails.SetActive(true);
		ShipSideView1.SetActive(false);
		ShipSideView2.SetActive(false);
		ShipMainView.SetActive(false);

		if (navigationInput1 > 0f) {
			if (!flipControl) {
				myRigidBody2D.velocity = new Vector2(flySpeed, myRigidBody2D.velocity.y);
				SideView1.SetActive(false);
				FrontView.SetActive(false);
				SideView2.SetActive(true);
			}
			else {
				myRigidBody2D.velocity = new Vector2(-flySpeed, myRigidBody2D.velocity.y);
				SideView1.SetActive(true);
				FrontView.SetActive(false);
				SideView2.SetActive(false);
			}
		}
		else if (navigationInput1 < 0f) {
			if (!flipControl) {
				myRigidBody2D.velocity = new Vector2(-flySpeed, myRigidBody2D.velocity.y);
				SideView1.SetActive(true);
				FrontView.SetActive(false);
				SideView2.SetActive(false);
			}
			else {
				myRigidBody2D.velocity = new Vector2(flySpeed, myRigidBody2D.velocity.y);
				SideView1.SetActive(false);
				FrontView.SetActive(false);
				SideView2.SetActive(true);
			}
		}
		else if (navigationInput2 < 0f) {
			myRigidBody2D.velocity = new Vector2(0f, 0f);
		}
		else {
			myRigidBody2D.velocity = new Vector2(0f, myRigidBody2D.velocity.y);
			FrontView.SetActive(true);
			SideView1.SetActive(false);
			SideView2.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the front or main ship sprite and clears the ship latch before onDeath, so no stored
	/// direction carries past the death.
	/// </summary>
	public void OnTriggerEnter2D (Collider2D other) {
		if (tag == "Player" && other.tag == "KILL") {
			if (isColliding) {
				return;
			}
			isColliding = true;

			if (!theLevel123PowerUpManager.shipPowerActive) {
				FrontView.SetActive(true);
				SideView1.SetActive(false);
				SideView2.SetActive(false);
			}
			else {
				ShipMainView.SetActive(true);
				ShipSideView1.SetActive(false);
				ShipSideView2.SetActive(false);
			}
			touchedRight = false;
			touchedLeft = false;
			theLevel123LevelManager.onDeath();
		}
	}

	/// <summary>
	/// Waits GodFlickerRate1 and sets alpha to 0 on the three body sprites of the current mode. It
	/// then waits again and sets alpha back to 255. The mode is checked at each step.
	/// </summary>
	public IEnumerator BlinkingBoy () {
		yield return new WaitForSeconds(GodFlickerRate1);
		if (!theLevel123PowerUpManager.shipPowerActive) {
			FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
			SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
			SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		}
		else {
			ShipMainViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
			ShipSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
			ShipSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		}

		yield return new WaitForSeconds(GodFlickerRate1);
		if (!theLevel123PowerUpManager.shipPowerActive) {
			FrontViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
			SideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
			SideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
		}
		else {
			ShipMainViewBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
			ShipSideView1BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
			ShipSideView2BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
		}
	}
}
