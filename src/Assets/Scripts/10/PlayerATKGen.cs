/*
 * Each frame this object follows Target. While the power-up manager's ATK flag is on and the level
 * manager reports neither death nor reviving, it spends one coin from the level manager's
 * coinCount every 0.1 seconds. Each coin fires a pooled object from this object's position and
 * rotation, plays the attack sound, counts the shot and refreshes the coin text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerATKGen : MonoBehaviour {
	public Transform PlayerGenerationPoint;
	public CoinsATKPooling[] theCoinsATKPoolings;
    public Level10PowerUpManager theLevel10PowerUpManager;
    public Level10LevelManager theLevel10LevelManager;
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
	public void Update () {
        // Read again every frame, so the spend check sees coins gained or lost elsewhere since the
        // last frame.
        coinAvailable = theLevel10LevelManager.coinCount;
        transform.position = Target.transform.position;
        
        if (theLevel10PowerUpManager.ATKPowerActive == true && theLevel10LevelManager.onDeathActive == false && theLevel10LevelManager.Reviving == false)
        {
            // The timer keeps falling below zero while there are no coins, so a shot fires on the
            // first frame a coin is available again.
            spawnTime -= Time.deltaTime;
                if(spawnTime <= 0 && coinAvailable > 0)
                {
                    
                    GameObject Generated;
                    Generated = theCoinsATKPoolings[0].GetPooledpooledCoinsATK();
                    Generated.transform.position = transform.position;
                    Generated.transform.rotation = transform.rotation;
                    Generated.SetActive(true);
                    bossATK.Play();
                    noGenerated += 1;
                theLevel10LevelManager.coinCount -= 1;
                    coinText.text = " " + theLevel10LevelManager.coinCount;
                    // Resetting to 0.1 after each shot caps firing at about ten per second, so 30
                    // coins last roughly 3 seconds.
                    spawnTime = 0.1f;
                }
        }
        
	}
}
