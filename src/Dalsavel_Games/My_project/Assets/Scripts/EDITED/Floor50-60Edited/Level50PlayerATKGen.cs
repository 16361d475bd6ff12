/*
 * Fires coins as bullets from the player's position while the attack power-up is active and the
 * player is neither dead nor reviving. Every 0.1 seconds it takes a bullet from the first pool,
 * fires it with a sound, and spends one of the level manager's coins, updating the coin text. With
 * 30 coins, firing lasts about 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level50PlayerATKGen : MonoBehaviour
{
    public Transform PlayerGenerationPoint;
    public Level50CoinsATKPooling[] theLevel50CoinsATKPoolings;
    public Level50PowerUpManager theLevel50PowerUpManager;
    public Level50LevelManager theLevel50LevelManager;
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
        coinAvailable = theLevel50LevelManager.coinCount;
        // The spawner follows Target each frame, so bullets leave from its current position and
        // rotation.
        transform.position = Target.transform.position;
        if (theLevel50PowerUpManager.ATKPowerActive && !theLevel50LevelManager.onDeathActive && !theLevel50LevelManager.Reviving)
        {
            spawnTime -= Time.deltaTime;
            // spawnTime keeps falling even when no coins are left. With zero coins no shot fires,
            // so coinCount never goes below zero here.
            if (spawnTime <= 0 && coinAvailable > 0)
            {
                GameObject spawnedATKCoinBullet = theLevel50CoinsATKPoolings[0].GetPooledpooledLevel50CoinsATK();
                spawnedATKCoinBullet.transform.position = transform.position;
                spawnedATKCoinBullet.transform.rotation = transform.rotation;
                spawnedATKCoinBullet.SetActive(true);
                bossATK.Play();
                noGenerated++;
                theLevel50LevelManager.coinCount--;
                coinText.text = " " + theLevel50LevelManager.coinCount;
                spawnTime = .1f;
            }
        }
    }
}
