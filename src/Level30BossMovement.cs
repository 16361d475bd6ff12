/*
 * Runs a level boss as a timed sequence of stops. Once the summoning countdown ends, it holds
 * position and raises driller1, slides right to x = 1, then stops in turn at 0, -1, 0, 1, 0 and
 * -1, raising the next driller at each stop but the last. After that it switches to the arrowless
 * boss. Update steps through the phases using runOnce and the firstShoot to seventhShoot flags,
 * with Pausecountdown timing each stop and releaseArrowTime delaying each driller. The same Update
 * tracks the target's height, publishes BossHp to PlayerPrefs and the slider, and restores the
 * body colour after the trigger handler darkens it on a hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level30BossMovement : MonoBehaviour
{

	/// <summary>
	/// Receives BossV1mode and BossV2mode every frame; V2 is set only while seventhShoot is set.
	/// </summary>
	public thirtyPlatformGen thethirtyPlatformGen;


	/// <summary>
	/// Only its y position is used; the boss keeps its own x and z.
	/// </summary>
	public GameObject target;

	/// <summary>
	/// driller1 rises at the starting position, driller2 at x = 1, and driller3 to driller7 at the
	/// following stops in order.
	/// </summary>
	public GameObject driller1;
	public GameObject driller2;
	public GameObject driller3;
	public GameObject driller4;
	public GameObject driller5;
	public GameObject driller6;
	public GameObject driller7;

	/// <summary>
	/// Exactly one of these two is active after each Update: noArrowBoss only while seventhShoot is
	/// set.
	/// </summary>
	public GameObject originalBoss;
	public GameObject noArrowBoss;

	public bool followTarget;

	public float followBelow;

	public float speed;

	/// <summary>
	/// Seconds left at the current stop; it is reset to 3 when moving on, so only the stop at x = 1
	/// uses the inspector value.
	/// </summary>
	public float Pausecountdown;
	/// <summary>
	/// Recomputed every frame as drillSpeedSecondary times deltaTime, so drillSpeedSecondary is the
	/// driller rise rate in units per second.
	/// </summary>
	public float drillSpeed;
	public float drillSpeedSecondary;

	/// <summary>
	/// Set when the opening phase ends, so that phase never runs again.
	/// </summary>
	public bool runOnce;
	public bool firstShoot;
	public bool secondShoot;
	public bool thirdShoot;
	public bool fourthShoot;
	public bool fifthShoot;
	public bool sixthShoot; 
	public bool seventhShoot;

	public bool eightShoot;

	public bool dirRight;

	public float TimePassed;
	public bool isCollidingATM;

	/// <summary>
	/// Lets the opening phase reset releaseArrowTime to 1 only on the first frame at x = 1.
	/// </summary>
	public bool setOnce;
	public int BossHp;

	public Slider slider;


	public float waitForArrow = 1f;


	/// <summary>
	/// Counts down only while followTarget is set; the attack phases start once it is at or below
	/// zero.
	/// </summary>
	public float SummoningTime;
	public float stayInPositionTime;
	/// <summary>
	/// Seconds until the current driller starts rising; counting stops once it falls below -1, so
	/// it stays near -1 instead of growing without bound.
	/// </summary>
	public float releaseArrowTime;

	public GameObject faceFront;
	public GameObject faceLeft;

	public GameObject faceFrontBodyBase;
	public GameObject faceLeftBodyBase;

	public Vector3 changeToRight;

	public bool bossHit;

	/// <summary>
	/// Seconds the grey hit tint stays; after the first restore it is reset to 0.3.
	/// </summary>
	public float FlickerRate;






	public AudioSource DrillerShoot;
	public AudioSource BossATK;

	// Use this for initialization
	void Start ()
    {

	}

	public bool drillerOnce;
	/// <summary>
	/// Plays the driller sound on the first call only; the flag is set either way and nothing in
	/// this class clears it, so later calls while the driller keeps rising are silent. The six
	/// variants below do the same for drillers 2 to 7.
	/// </summary>
	public void drillerShootOnce()
	{
		if (!drillerOnce)

		{
			DrillerShoot.Play();
		}

		drillerOnce = true;

	}

	public bool drillerOnce2;
	public void drillerShootOnce2()
	{
		if (!drillerOnce2)

		{
			DrillerShoot.Play();
		}

		drillerOnce2 = true;

	}

	public bool drillerOnce3;
	public void drillerShootOnce3()
	{
		if (!drillerOnce3)

		{
			DrillerShoot.Play();
		}

		drillerOnce3 = true;

	}

	public bool drillerOnce4;
	public void drillerShootOnce4()
	{
		if (!drillerOnce4)

		{
			DrillerShoot.Play();
		}

		drillerOnce4 = true;

	}

	public bool drillerOnce5;
	public void drillerShootOnce5()
	{
		if (!drillerOnce5)

		{
			DrillerShoot.Play();
		}

		drillerOnce5 = true;

	}

	public bool drillerOnce6;
	public void drillerShootOnce6()
	{
		if (!drillerOnce6)

		{
			DrillerShoot.Play();
		}

		drillerOnce6 = true;

	}

	public bool drillerOnce7;
	public void drillerShootOnce7()
	{
		if (!drillerOnce7)

		{
			DrillerShoot.Play();
		}

		drillerOnce7 = true;

	}




	// Update is called once per frame
	void Update ()
    {
		// Written every frame under the key "BossHp"; the slider shows the same value with a
		// maximum of 500.
		PlayerPrefs.SetInt("BossHp", BossHp);

		slider.value = BossHp;
		slider.maxValue = 500;

		TimePassed += Time.deltaTime;
		drillSpeed = Time.deltaTime * drillSpeedSecondary;

		// Opening phase: runs once the summoning countdown has ended and until runOnce is set.
		if (SummoningTime <= 0 && !runOnce)
		{
			if (releaseArrowTime >= -1f)
			{
				releaseArrowTime -= Time.deltaTime;
			}

			// driller1 keeps rising on every frame this holds, including after the boss starts
			// moving.
			if (releaseArrowTime <= 0)
			{

				driller1.transform.position += Vector3.up * drillSpeed;

				drillerShootOnce();
			}
			

			faceFront.SetActive(true);
			faceLeft.SetActive(false);

			// The boss holds its starting x until this runs out, then moves right.
			if (stayInPositionTime >= -1f)
			{
				stayInPositionTime -= Time.deltaTime;
			}



			if (stayInPositionTime <= 0)
			{
				transform.Translate(Vector2.right * speed * Time.deltaTime);

				

				// While still left of x = 1 it shows the side art turned 180 degrees in y so it
				// faces the way it travels.
				if (transform.position.x < 1f )
				{
						faceFront.SetActive(false);
						faceLeft.SetActive(true);
						faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);

				}

				else if (transform.position.x >= 1)
				{

					Pausecountdown -= Time.deltaTime;

					// Snaps exactly to x = 1 to drop any overshoot; when followTarget is set, the
					// follow step later in the same frame rewrites y.
					transform.position = new Vector3(1, 0, 0);

					faceFront.SetActive(true);
					faceLeft.SetActive(false);

					if (!setOnce)
					{
						// The decrement before the boss moved still runs in this phase, so
						// releaseArrowTime falls by two deltaTimes per frame here and reaches zero
						// after about half a second; from then on driller1 rises again alongside
						// driller2.
						releaseArrowTime = 1;
						setOnce = true;
					}

					if (releaseArrowTime >= -1f)
					{
						releaseArrowTime -= Time.deltaTime;
					}

					if (releaseArrowTime <= 0)
					{

						driller2.transform.position += Vector3.up * drillSpeed;

						drillerShootOnce2();
					}


					// After Pausecountdown runs out at x = 1, the boss heads left toward x = 0
					// with fresh timers: 1 s until the next driller fires and 3 s at the next
					// stop.
					if (Pausecountdown <= 0)
					{
						runOnce = true;
						firstShoot = true;
						secondShoot = false;
						thirdShoot = false;
						fourthShoot = false;
						fifthShoot = false;
						sixthShoot = false;	
						seventhShoot = false;


						releaseArrowTime = 1;

						Pausecountdown = 3;
					}
				}
			}
		}

		// Each later phase moves the boss until it passes its stop and clamps it there. While
		// parked, it counts releaseArrowTime down from 1 and Pausecountdown down from 3, so the
		// driller rises from about 1 s after arrival until the phase changes at about 3 s. This is
		// a plain if, so the frame that ends the opening phase already moves the boss left.
		if (firstShoot)
		{
			transform.Translate(Vector2.left * speed * Time.deltaTime);

			if (transform.position.x > 0f)
			{
					faceFront.SetActive(false);
					faceLeft.SetActive(true);
					// Without the extra 180 degrees the side art faces left, matching leftward
					// travel.
					faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);
			}

			else if (transform.position.x <= 0f)
			{
				Pausecountdown -= Time.deltaTime;

				transform.position = new Vector3(0, 0, 0);

				faceFront.SetActive(true);
				faceLeft.SetActive(false);

				if (releaseArrowTime >= -1f)
				{
					releaseArrowTime -= Time.deltaTime;
				}

				if (releaseArrowTime <= 0)
				{
					driller3.transform.position += Vector3.up * drillSpeed;

					drillerShootOnce3();
				}


				if (Pausecountdown <= 0)
				{
					firstShoot = false;
					secondShoot = true;
					thirdShoot = false;
					fourthShoot = false;
					fifthShoot = false;
					sixthShoot = false;
					seventhShoot = false;

					releaseArrowTime = 1;

					Pausecountdown = 3;
				}
			}
		}

		else if (secondShoot)
		{
			transform.Translate(Vector2.left * speed * Time.deltaTime);

			faceFront.SetActive(false);
			faceLeft.SetActive(true);

			if (transform.position.x <= -1f)
			{
				Pausecountdown -= Time.deltaTime;

				transform.position = new Vector3(-1, 0, 0);

				faceFront.SetActive(true);
				faceLeft.SetActive(false);

				if (releaseArrowTime >= -1f)
				{
					releaseArrowTime -= Time.deltaTime;
				}

				if (releaseArrowTime <= 0)
				{

					driller4.transform.position += Vector3.up * drillSpeed;

					drillerShootOnce4();
				}


				if (Pausecountdown <= 0)
				{
					firstShoot = false;
					secondShoot = false;
					thirdShoot = true;
					fourthShoot = false;
					fifthShoot = false;
					sixthShoot = false;
					seventhShoot = false;

					releaseArrowTime = 1;

					Pausecountdown = 3;
				}
			}
		}

		else if (thirdShoot)
		{
			transform.Translate(Vector2.right * speed * Time.deltaTime);

			faceFront.SetActive(false);
			faceLeft.SetActive(true);
			faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);

			if (transform.position.x >= 0f)
			{
				Pausecountdown -= Time.deltaTime;

				transform.position = new Vector3(0, 0, 0);

				faceFront.SetActive(true);
				faceLeft.SetActive(false);

				if (releaseArrowTime >= -1f)
				{
					releaseArrowTime -= Time.deltaTime;
				}

				if (releaseArrowTime <= 0)
				{

					driller5.transform.position += Vector3.up * drillSpeed;

					drillerShootOnce5();
				}


				if (Pausecountdown <= 0)
				{
					firstShoot = false;
					secondShoot = false;
					thirdShoot = false;
					fourthShoot = true;
					fifthShoot = false;
					sixthShoot = false;
					seventhShoot = false;

					releaseArrowTime = 1;

					Pausecountdown = 3;
				}
			}
		}

		else if (fourthShoot)
		{
			transform.Translate(Vector2.right * speed * Time.deltaTime);

			faceFront.SetActive(false);
			faceLeft.SetActive(true);
			faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);

			if (transform.position.x >= 1f)
			{
				Pausecountdown -= Time.deltaTime;

				transform.position = new Vector3(1, 0, 0);

				faceFront.SetActive(true);
				faceLeft.SetActive(false);

				if (releaseArrowTime >= -1f)
				{
					releaseArrowTime -= Time.deltaTime;
				}

				if (releaseArrowTime <= 0)
				{

					driller6.transform.position += Vector3.up * drillSpeed;

					drillerShootOnce6();
				}

				if (Pausecountdown <= 0)
				{
					firstShoot = false;
					secondShoot = false;
					thirdShoot = false;
					fourthShoot = false;
					fifthShoot = true;
					sixthShoot = false;
					seventhShoot = false;

					releaseArrowTime = 1;

					Pausecountdown = 3;
				}
			}
		}

		else if (fifthShoot)
		{
			transform.Translate(Vector2.left * speed * Time.deltaTime);

			faceFront.SetActive(false);
			faceLeft.SetActive(true);
			faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);

			if (transform.position.x <= 0f)
			{
				Pausecountdown -= Time.deltaTime;

				transform.position = new Vector3(0, 0, 0);

				faceFront.SetActive(true);
				faceLeft.SetActive(false);

				if (releaseArrowTime >= -1f)
				{
					releaseArrowTime -= Time.deltaTime;
				}

				if (releaseArrowTime <= 0)
				{

					driller7.transform.position += Vector3.up * drillSpeed;

					drillerShootOnce7();
				}

				if (Pausecountdown <= 0)
				{
					firstShoot = false;
					secondShoot = false;
					thirdShoot = false;
					fourthShoot = false;
					fifthShoot = false;
					sixthShoot = true;
					seventhShoot = false;

					releaseArrowTime = 1;

					Pausecountdown = 3;
				}
			}
		}

		else if (sixthShoot)
		{
			transform.Translate(Vector2.left * speed * Time.deltaTime);

			faceFront.SetActive(false);
			faceLeft.SetActive(true);
			faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);



			// The sixth stop raises no driller and leaves releaseArrowTime as it was; it only
			// waits out Pausecountdown.
			if (transform.position.x <= -1f)
			{
				Pausecountdown -= Time.deltaTime;

				transform.position = new Vector3(-1, 0, 0);

				faceFront.SetActive(true);
				faceLeft.SetActive(false);

				if (Pausecountdown <= 0)
				{
					firstShoot = false;
					secondShoot = false;
					thirdShoot = false;
					fourthShoot = false;
					fifthShoot = false;
					sixthShoot = false;
					seventhShoot = true;


					Pausecountdown = 3;
				}
			}
		}

		// seventhShoot is the last phase and nothing in this class clears it, so the boss stays
		// arrowless and the generator stays in V2 mode; every earlier phase keeps V1 mode and the
		// original boss.
		if (seventhShoot)
		{
			thethirtyPlatformGen.BossV2mode = true;
			thethirtyPlatformGen.BossV1mode = false;

			noArrowBoss.SetActive(true);

			originalBoss.SetActive(false);

		}
		else
		{
			thethirtyPlatformGen.BossV2mode = false;
			thethirtyPlatformGen.BossV1mode = true;

			originalBoss.SetActive(true);

			noArrowBoss.SetActive(false);
		}


		//Follow target
		if (followTarget)
		{
			// SummoningTime stops just below zero: for example, 0.01 minus a 0.016 s frame leaves
			// -0.006.
			if (SummoningTime >= 0)
			{
				SummoningTime -= Time.deltaTime;
			}

			// The boss sits SummoningTime units further down than followBelow and rises as that
			// time counts down. With followBelow 2 and SummoningTime 3 it starts 5 units below the
			// target and ends 2 below. This also replaces the y of 0 set by the stop clamps above.
			transform.position = new Vector3(transform.position.x, target.transform.position.y - followBelow - SummoningTime, transform.position.z);
		}

		if (bossHit)
		{
			if (FlickerRate >= 0)
			{
				FlickerRate -= Time.deltaTime;
			}

			// Restores white on the first frame the timer is at or below zero; hits during the
			// tint do not restart the timer.
			if (FlickerRate <= 0)
			{
				faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
				faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
				FlickerRate = 0.3f;

				bossHit = false;
			}
		}
		
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// Each entering collider tagged "Coin ATK" darkens both body bases and takes one point of
		// BossHp; no lower bound is applied here.
		if (other.tag == "Coin ATK")
		{
			faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
			faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
			bossHit = true;
			BossHp--;
		}
	}



}
