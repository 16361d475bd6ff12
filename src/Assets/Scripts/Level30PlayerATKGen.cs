/*
 * Fires the player's coin attack: the object stays on its target each frame. While the attack
 * power-up is active and the player is neither dead nor reviving, it launches one pooled coin
 * projectile every 0.1 s. Each shot subtracts one coin from the level manager's total and
 * refreshes the coin text, and firing stops when no coins are left.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level30PlayerATKGen : MonoBehaviour
{

    public Transform PlayerGenerationPoint;
    public Level30CoinsATKPooling[] theLevel30CoinsATKPoolings;
    public Level30PowerUpManager theLevel30PowerUpManager;
    public Level30LevelManager theLevel30LevelManager;

    public GameObject Target;

    public float spawnTime;

    public int coinAvailable;
    public int noGenerated;
    public Text coinText;

    public AudioSource bossATK;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    public void Update()
    {
        coinAvailable = theLevel30LevelManager.coinCount;
        transform.position = Target.transform.position;

        if(theLevel30PowerUpManager.ATKPowerActive == true && theLevel30LevelManager.onDeathActive == false && theLevel30LevelManager.Reviving == false)
        {
            
            // The timer keeps falling while coins are 0, so a shot fires on the first frame that a
            // coin becomes available again.
            spawnTime = spawnTime - Time.deltaTime;

            if(spawnTime <= 0 && coinAvailable > 0)
            {
                GameObject PlayerATK = theLevel30CoinsATKPoolings[0].GetPooledpooledLevel30CoinsATK();
                PlayerATK.transform.position = transform.position;
                PlayerATK.transform.rotation = transform.rotation;
                PlayerATK.SetActive(true);
                bossATK.Play();
                noGenerated++;
                // Each shot spends one real coin from the shared total, so attacking lowers the
                // count that is saved when the run ends.
                theLevel30LevelManager.coinCount = theLevel30LevelManager.coinCount - 1;
                coinText.text = " " + theLevel30LevelManager.coinCount;
                spawnTime = 0.1f;
            }
        }
    }
}
