/*
 * Runs the timers for four timed power-ups and the radial progress bar they share. Each *PowerUp
 * method sets its flag, starts a 10-second countdown and sets the other three countdowns to zero.
 * Update lowers each active countdown. When one reaches zero, Update clears its flag, sets
 * Level123RPB.currentAmount back to 100 and hides the bar. Level123PlayerController reads the
 * flags each frame for physics and controls, and Level123RPB reads the countdowns to fill the bar.
 */
using UnityEngine;

public class Level123PowerUpManager : MonoBehaviour {
	
	public bool boughtGoldenShield;

	public Level123LevelManager theLevel123LevelManager;
	public endless123ScoreManager theendless123ScoreManager; 
	public Level123PlayerController theLevel123Player;
		public CameraFollow theCamera;
		public Level123RPB theLevel123RPB;
		public GameObject RadialProgressBar;

	public bool Coinx2Active;
	public float x2CoinCountdown;

	public float shipCountDown;
	public float scorex2CountDown;
	public float speedUpCountDown;
	public float LRFlipCountDown;

	public bool shipPowerActive;
	public bool scorex2PowerActive;
	public bool speedUpPowerActive;
	public bool LRFlipPowerActive;

	public int firstTrigger;

	public int ActivationCoinSpinner;

	public int ActivationHeavensCoin;

	public GameObject playerBlueShield;
	public GameObject playerGoldenShield;

	public GameObject backgroundImage;

	// Use this for initialization
	void Start () {
			RadialProgressBar.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
			// Each active block shows the bar and sets its RPB flag again every frame. Blocks run
			// in a fixed order, so a later block can hide the bar that an earlier one showed in
			// the same frame.
			if (scorex2PowerActive) {
			scorex2CountDown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theLevel123RPB.scorex2Power = true;
				if (scorex2CountDown <= 0f) {
				scorex2PowerActive = false;
				theLevel123RPB.scorex2Power = false;
				theLevel123RPB.currentAmount = 100;
				RadialProgressBar.SetActive(false);
				}
			}
			if (shipPowerActive) {
			shipCountDown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theLevel123RPB.shipPower = true;
				// Ends the ship by showing the front view. TouchControls hides the ship sprites on
				// later frames when canMove is true.
				if (shipCountDown <= 0f) {
				theLevel123Player.FrontView.SetActive(true);
				theLevel123Player.SideView1.SetActive(false);
				theLevel123Player.SideView2.SetActive(false);
				shipPowerActive = false;
				theLevel123RPB.shipPower = false;
				theLevel123RPB.currentAmount = 100;
				RadialProgressBar.SetActive(false);
				}
			}
			if (speedUpPowerActive) {
			speedUpCountDown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theLevel123RPB.speedUpPower = true;
				if (speedUpCountDown <= 0f) {
				speedUpPowerActive = false;
				theLevel123RPB.speedUpPower = false;
				theLevel123RPB.currentAmount = 100;
				RadialProgressBar.SetActive(false);
				}
			}
			if (LRFlipPowerActive) {
			LRFlipCountDown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theLevel123RPB.LRFlipPower = true;
				if (LRFlipCountDown <= 0f) {
				LRFlipPowerActive = false;
				theLevel123RPB.LRFlipPower = false;
				theLevel123RPB.currentAmount = 100;
				RadialProgressBar.SetActive(false);
				}
			}
	}

    /// <summary>
    /// A power replaced by a zeroed countdown keeps its flag until the next Update. There, 0 minus
    /// deltaTime is at or below zero, so it ends one frame later.
    /// </summary>
    public void shipPowerUp(float arcadeDuration) {
		theLevel123Player.ShipMainView.SetActive(true);
		theLevel123Player.ShipSideView1.SetActive(false);
		theLevel123Player.ShipSideView2.SetActive(false);

		shipPowerActive = true;
		RadialProgressBar.SetActive(true);
		theLevel123RPB.shipPower = true;
		shipCountDown = 10f;
		speedUpCountDown = 0;
		LRFlipCountDown = 0;
		scorex2CountDown = 0;
    }

    public void scorex2PowerUp(float arcadeDuration) {
				theLevel123Player.FrontView.SetActive(true);
				theLevel123Player.SideView1.SetActive(false);
				theLevel123Player.SideView2.SetActive(false);
		scorex2PowerActive = true;
		RadialProgressBar.SetActive(true);
		theLevel123RPB.scorex2Power = true;
		scorex2CountDown = 10f;
		speedUpCountDown = 0;
		LRFlipCountDown = 0;
		shipCountDown = 0;
    }

    public void LRFlipPowerUp(float arcadeDuration) {
				theLevel123Player.FrontView.SetActive(true);
				theLevel123Player.SideView1.SetActive(false);
				theLevel123Player.SideView2.SetActive(false);
		LRFlipPowerActive = true;
		RadialProgressBar.SetActive(true); 
		theLevel123RPB.LRFlipPower = true;
		LRFlipCountDown = 10f;
		// Restarts the background spin from identity with a 2-second ease-out, using the lerp
		// fields in Level123PlayerController.
		theLevel123Player.rotationDeg = 0f;
		theLevel123Player.lerp = 0;
		theLevel123Player.duration = 2;
		backgroundImage.transform.rotation = Quaternion.identity;
		scorex2CountDown = 0;
		speedUpCountDown = 0;
		shipCountDown = 0;
    }

    public void speedUpPowerUp(float arcadeDuration) {
		theLevel123Player.FrontView.SetActive(true);
		theLevel123Player.SideView1.SetActive(false);
		theLevel123Player.SideView2.SetActive(false);
		speedUpPowerActive = true;
		RadialProgressBar.SetActive(true);
		theLevel123RPB.speedUpPower = true;
		speedUpCountDown = 10f;
		scorex2CountDown = 0;
		LRFlipCountDown = 0;
		shipCountDown = 0;
    }
}
