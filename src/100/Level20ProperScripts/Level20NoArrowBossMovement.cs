/*
 * Moves the second boss from side to side between x = -1 and 1, pausing at each edge for a
 * rise-and-fall cycle, while pinning its height to an offset below a target. It also shows its HP
 * on a slider and flashes grey when a coin attack hits it. Start marks BossV2mode in the platform
 * generator, which the level manager reads to bring this boss back after a revive.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level20NoArrowBossMovement : MonoBehaviour {

	public float speed;
	public float speedDown;
	public Vector3 pos1;
	public Vector3 pos2;
	public bool movingRight;
	public bool movingLeft;
	public GameObject target;
	public float followBelow;
	public float testFollow;
	public float decrementSpeed;
	public twentyPlatformGen thetwentyPlatformGen;
	public int BossV2HP;
	public bool isCollidingRN;
	public Slider slider;

	public GameObject BodyBase;
	public bool bossHit;
	public float FlickerRate;

	public AudioSource BossATK;

	public float flyUp = 2.5f;
	// Use this for initialization
	private void Start () {
		thetwentyPlatformGen.BossV2mode = true;
		thetwentyPlatformGen.BossV1mode = false;
		
	}
	
	// Update is called once per frame
	private void Update () {
		// HP is read from the BossHp preference every frame and defaults to 300.
		if (PlayerPrefs.HasKey("BossHp"))
		{
			BossV2HP = PlayerPrefs.GetInt("BossHp");
		}
		else
		{
			BossV2HP = 300;
		}
		slider.value = BossV2HP;
		// At an edge, flyUp counts down. At or above 2 the boss rises, at or below 1 it sinks, and
		// at 0 the value resets to 3 and the boss heads the other way. From 3, that is one second
		// each of rising, holding and sinking; the first visit starts at 2.5, so it rises for only
		// half a second.
		if (transform.position.x <= -1f)
		{
			movingLeft = false;
			flyUp -= Time.deltaTime;
			if (flyUp >= 2f)
			{
				transform.Translate(Vector2.up * speed * Time.deltaTime);
				testFollow -= decrementSpeed * Time.deltaTime;
				followBelow = 2.7f;
			}
			else if (flyUp <= 1f)
			{
				transform.Translate(Vector2.down * speed * Time.deltaTime);
				testFollow += decrementSpeed * Time.deltaTime;
				followBelow = 5f;
			}
			if (flyUp <= 0f)
			{
				flyUp = 3f;
				movingRight = true;
				testFollow = 5.7f;
			}
		}
		
		if (transform.position.x >= 1)
		{
			movingRight = false;
			flyUp -= Time.deltaTime;
			if (flyUp >= 2f)
			{
				transform.Translate(Vector2.up * speed * Time.deltaTime);
				testFollow -= decrementSpeed * Time.deltaTime;
				followBelow = 2.7f;
			}
			else if (flyUp <= 1f)
			{
				transform.Translate(Vector2.down * speed * Time.deltaTime);
				testFollow += decrementSpeed * Time.deltaTime;
				followBelow = 5f;
			}
			if (flyUp <= 0f)
			{
				flyUp = 3f;
				movingLeft = true;
				testFollow = 5.7f;
			}
		}

		if (movingRight)
		{
			transform.localPosition += Vector3.right * speed * Time.deltaTime;
		}
		if (movingLeft)
		{
			transform.localPosition -= Vector3.right * speed * Time.deltaTime;
		}
		// Height is overwritten from the target: a target at y 10 with testFollow 5.7 puts the
		// boss at 4.3, and a smaller testFollow raises it.
		pos1 = transform.position;
		pos1.y = target.transform.position.y - testFollow;
		transform.position = pos1;

		if (bossHit)
		{
			if (FlickerRate >= 0)
			{
				FlickerRate -= Time.deltaTime;
			}
			// When the flash ends, the colour returns to white, and later flashes last 0.3 s.
			if (FlickerRate <= 0)
			{
				BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
				FlickerRate = 0.3f;
				bossHit = false;
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Coin ATK")
		{
			BodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
			bossHit = true;
			BossV2HP--;
		}
	}
}
