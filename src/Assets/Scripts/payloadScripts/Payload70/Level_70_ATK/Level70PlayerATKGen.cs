/*
 * While the ATK power-up is active and the player is neither dying nor reviving, this spends one
 * coin every tenth of a second to fire a pooled projectile from this object, which follows Target
 * each frame. The coin count lives in the level manager; it is read, decremented there and shown
 * on the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level70PlayerATKGen : MonoBehaviour
{
    public Transform PlayerGenerationPoint;
    public Level70CoinsATKPooling[] theLevel70CoinsATKPoolings;
    public Level70PowerUpManager theLevel70PowerUpManager;
    public Level70LevelManager theLevel70LevelManager;
    public GameObject Target;
    public float spawnTime;
    public int coinAvailable;
    public int noGenerated;  // No. of coinsGenerated
    public Text coinText;
    public AudioSource bossATK;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    public void Update()
    {

        // Re-read every frame so the spawn check sees coins gained or spent elsewhere.
        coinAvailable = theLevel70LevelManager.coinCount;
        this.gameObject.transform.position = Target.transform.position;
        if (theLevel70PowerUpManager.ATKPowerActive == true && theLevel70LevelManager.onDeathActive == false && theLevel70LevelManager.Reviving == false)
        {

            // With no coins the timer keeps sinking below zero, so the next coin fires at once.
            spawnTime -= Time.deltaTime;

            if (spawnTime <= 0 && coinAvailable > 0)
            {
                // Only the first pool in the array is drawn from.
                GameObject newSnowBallEnemy = theLevel70CoinsATKPoolings[0].GetPooledpooledLevel70CoinsATK();
                newSnowBallEnemy.transform.position = transform.position;
                newSnowBallEnemy.transform.rotation = transform.rotation;
                newSnowBallEnemy.SetActive(true);
                bossATK.Play();

                noGenerated++;
            
                theLevel70LevelManager.coinCount--;
                
                coinText.text = " " + theLevel70LevelManager.coinCount;

                // The reset ignores the inspector's starting spawnTime, so 20 coins drain in about
                // two seconds.
                spawnTime = .1f;
            }
        }

    }
}
