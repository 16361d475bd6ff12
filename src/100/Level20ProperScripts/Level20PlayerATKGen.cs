/*
 * Fires coin projectiles from the target's position while the ATK power-up is active and the
 * player is neither dead nor reviving, spending one of the level manager's coins per shot.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level20PlayerATKGen : MonoBehaviour {

	public Transform PlayerGenerationPoint;
	public Level20CoinsATKPooling[] theLevel20CoinsATKPoolings;
	public Level20PowerUpManager theLevel20PowerUpManager;
	public Level20LevelManager theLevel20LevelManager;
	public GameObject Target;
	public float spawnTime;
	public int coinAvailable;
	public int noGenerated;
	public Text coinText;
	public AudioSource bossATK;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	public void Update()
	{
		coinAvailable = theLevel20LevelManager.coinCount;
		transform.position = Target.transform.position;
		if (theLevel20PowerUpManager.ATKPowerActive && !theLevel20LevelManager.onDeathActive && !theLevel20LevelManager.Reviving)
		{
			spawnTime -= Time.deltaTime;
			// After the first shot, spawnTime is 0.1 s, giving about ten shots a second, so 50
			// coins last roughly five seconds; firing stops at zero coins.
			if (spawnTime <= 0 && coinAvailable > 0)
			{
				// Only the first pool in the array is used.
				GameObject newLevel20CoinsATK = theLevel20CoinsATKPoolings[0].GetPooledpooledLevel20CoinsATK();
				newLevel20CoinsATK.transform.position = transform.position;
				newLevel20CoinsATK.transform.rotation = transform.rotation;
				newLevel20CoinsATK.SetActive(true);
				bossATK.Play();
				
				noGenerated++;
				theLevel20LevelManager.coinCount--;
				coinText.text = " " + theLevel20LevelManager.coinCount;
				spawnTime = 0.10f;
			}
		}
	}
}
