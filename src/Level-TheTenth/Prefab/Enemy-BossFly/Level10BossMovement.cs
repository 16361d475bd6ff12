/*
 * Drives the boss through a fixed spin-and-shoot cycle and tracks its hit points. While
 * SummoningTime drains, the boss follows the target from further below. Once it reaches zero, the
 * boss shuttles between x = 1 and x = -1, turning circleRim a quarter turn at the edges and firing
 * one arrow upward per stage. The spin* flags hold that cycle's state in the order Nonce, Once,
 * Twice, Thrice, Fourth, Fifth. On Fifth the boss stops, swaps to the arrowless model and puts the
 * platform generator in V2 mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level10BossMovement : MonoBehaviour {
	public tenPlatformGen thetenPlatformGen;
	public GameObject target; //the enemy's target (for following)
	public GameObject circleRim;
	public GameObject Arrow1;
	public GameObject Arrow2;
	public GameObject Arrow3;
	public GameObject Arrow4;
	public GameObject originalBoss;
	public GameObject noArrowBoss;
	public bool followTarget;
	public float followBelow;
	public float speed;
	public float Pausecountdown;
	public float arrowSpeed;
	public float arrowSpeedSecondary;
	public bool spinNonce;
	public bool spinOnce;
	public bool spinTwice;
	public bool spinThrice;
	public bool spinFourth;
	public bool spinFifth;
	public bool dirRight;
	public float TimePassed;
	public bool isCollidingATM;
	public int BossHp;
	public Slider slider;
	public float SummoningTime;
	public GameObject BodyBase;
	public bool bossHit;
	public float FlickerRate;
	
	public float waitForArrow = 1f;
	public bool sunBossMove1Once;
	
	public AudioSource ArrowShoot;
	public AudioSource BossATK;

	public bool arrowOnce;
	public bool arrowOnce2;
	public bool arrowOnce3;
	public bool arrowOnce4;
	
	

	// Use this for initialization
	void Start () {
		spinNonce = true;
		spinTwice = false;
		spinThrice = false;
		spinFourth = false;
		spinFifth = false;
		Arrow1.SetActive (true);
		Arrow2.SetActive (true);
		Arrow3.SetActive (true);
		Arrow4.SetActive (true);
		PlayerPrefs.SetInt ("BossHp", BossHp);
		
	}
	
	public void arrowShootOnce()
	{
		if(!arrowOnce){
			ArrowShoot.Play();
		}
		arrowOnce = true;
	}
	
	public void arrowShootOnce2()
	{
		if(!arrowOnce2){
			ArrowShoot.Play();
		}
		arrowOnce2 = true;
	}
	public void arrowShootOnce3()
	{
		if(!arrowOnce3){
			ArrowShoot.Play();
		}
		arrowOnce3 = true;
	}
	public void arrowShootOnce4()
	{
		if(!arrowOnce4){
			ArrowShoot.Play();
		}
		arrowOnce4 = true;
	}
	


	// Update is called once per frame
	void Update () {

			slider.value = BossHp; 
			TimePassed += Time.deltaTime;
			
			// Per-frame arrow travel: arrowSpeedSecondary 6 at 60 fps gives 0.1 units for each
			// frame the firing angle holds.
			arrowSpeed = Time.deltaTime * arrowSpeedSecondary;
			
			Quaternion ThisQuat90 = Quaternion.AngleAxis(90, Vector3.forward);
			Quaternion ThisQuat180 = Quaternion.AngleAxis(180, Vector3.forward);
			Quaternion ThisQuat270 = Quaternion.AngleAxis(270, Vector3.forward);
			Quaternion ThisQuat360 = Quaternion.AngleAxis(360, Vector3.forward);
			
			
			if(SummoningTime <= 0) { //boss has been summoned
				// Re-checked every frame, so while spinFifth holds, V2 mode and the arrowless
				// model are re-asserted each frame.
				if(spinFifth){
					thetenPlatformGen.BossV2mode = true;
					thetenPlatformGen.BossV1mode = false;
					spinNonce = false;
					spinOnce = false;
					spinTwice = false;
					spinThrice = false;
					PlayerPrefs.SetInt ("BossHp", BossHp);
					noArrowBoss.SetActive(true);
					originalBoss.SetActive(false);
				} else {
					thetenPlatformGen.BossV2mode = false;
					thetenPlatformGen.BossV1mode = true;
					originalBoss.SetActive(true);
					noArrowBoss.SetActive(false);
				}
				
				if(!spinFifth){
					if(dirRight){
						transform.Translate (Vector2.right * speed * Time.deltaTime);
					} else{
						transform.Translate (-Vector2.right * speed * Time.deltaTime);
					}
				}
				//right most side spins
				if(transform.position.x >= 1){
					// At the right edge the boss is pinned to (1,0,0) and waits Pausecountdown
					// seconds; y is zeroed here, but the followTarget step later in this Update
					// rewrites it, so that step must stay after this one.
					Pausecountdown -= Time.deltaTime;
					transform.position = new Vector3 (1, 0, 0);
					// A 2-degree tolerance is needed because Slerp with factor 0.2 only shrinks
					// the remaining angle to 80% per frame; a 90-degree turn gets inside 2 degrees
					// after about 18 frames (90 × 0.8^18 ≈ 1.6).
					if(Quaternion.Angle(ThisQuat180, circleRim.transform.rotation) <= 2){
						// Runs every frame the rim holds this angle at this edge, so the arrow
						// keeps climbing; the latch in arrowShootOnce plays the sound only the
						// first time.
						Arrow2.transform.position += Vector3.up*arrowSpeed;
						arrowShootOnce();
						
						spinTwice = true;
						spinOnce = false;
						spinThrice = false;
						spinFourth = false;
						spinNonce = false;
						spinFifth = false;
					} 
					
					// AngleAxis(360) is the negated identity, but Quaternion.Angle ignores the
					// sign, so this matches an unrotated rim.
					if(Quaternion.Angle(ThisQuat360, circleRim.transform.rotation) <= 2){
						Arrow4.transform.position += Vector3.up*arrowSpeed;
						arrowShootOnce2();
						
						spinNonce = false;
						spinOnce = false;
						spinTwice = false;
						spinThrice = false;
						spinFourth = true;
						spinFifth = false;
					}
					
					
					
					if(spinOnce){
						circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, ThisQuat180, 0.2f);
					}
					
					if(spinThrice){
						circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, ThisQuat360, 0.2f);
					}
					// Both edges reset the shared countdown to 3, so only the first pause uses the
					// inspector value.
					if(Pausecountdown <= 0){
						dirRight = false;
						Pausecountdown = 3;
					}
				}
				//left most side spins
				if(transform.position.x <= -1){
					Pausecountdown -= Time.deltaTime;
					
					transform.position = new Vector3 (-1, 0, 0);
					
					if(Quaternion.Angle(ThisQuat90, circleRim.transform.rotation) <= 2){
						Arrow1.transform.position += Vector3.up*arrowSpeed;
						arrowShootOnce3();
						
						spinOnce = true;
						spinTwice = false;
						spinThrice = false;
						spinFourth = false;
						spinFifth = false;
					} 
					
					if(Quaternion.Angle(ThisQuat270, circleRim.transform.rotation) <= 2){
						Arrow3.transform.position += Vector3.up*arrowSpeed;
						arrowShootOnce4();
						
						spinOnce = false;
						spinTwice = false;
						spinThrice = true;
						spinFourth = false;
						spinNonce = false;
						spinFifth = false;
					}
					
					// The fourth arrow fires at the right edge; reaching the left edge afterwards
					// moves the cycle to its final stage.
					if(spinFourth){
						spinOnce = false;
						spinTwice = false;
						spinThrice = false;
						spinFourth = false;
						spinNonce = false;
						spinFifth = true;
					}
					
					if(spinTwice){
						circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, ThisQuat270, 0.2f);
					}
					
					if(spinNonce){
						circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, ThisQuat90, 0.2f);
					}
					
					if(Pausecountdown <= 0){
						dirRight = true;
						Pausecountdown = 3;
					}
				}
			}
			
			if (followTarget) {
				// Drains only while non-negative, so it stops just below zero, which is what lets
				// the movement block above start.
				if(SummoningTime >= 0){
					SummoningTime -= Time.deltaTime;
				}
				
				// The offset shrinks as the timer drains: with followBelow 2 and SummoningTime 3,
				// the boss starts 5 units under the target and rises to about 2.
				transform.position = new Vector3 (transform.position.x, target.transform.position.y - followBelow - SummoningTime, transform.position.z);
				
			} 
			
			//boss hit flicker
			if(bossHit){
				
				if(FlickerRate >= 0){
					FlickerRate -= Time.deltaTime;
				}
				
				if(FlickerRate <= 0){
					
					// Restores white after the grey hit tint; a hit during the tint leaves the
					// timer running, so both hits share one flicker.
					BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
					FlickerRate = 0.3f;
					bossHit = false;
				}
			}
			
	}

	void OnTriggerEnter2D (Collider2D other){
		
		if (other.tag == "Coin ATK") {
			BodyBase.GetComponent<Renderer>().material.color = new Color32 (84, 86, 86, 255);
			bossHit = true;
			BossHp--;
		}

		
	}
	
}
