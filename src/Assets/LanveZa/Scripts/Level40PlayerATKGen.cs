/*
 * Fires coin projectiles while the ATK power-up is active. The generator follows Target each frame
 * and, every 0.1 seconds while the player is neither dead nor reviving, takes a pooled projectile,
 * plays a sound and spends one coin from the level manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement; //Scenes
using UnityEngine.UI;

public class Level40PlayerATKGen : MonoBehaviour
{
    public Transform PlayerGenerationPoint;

    public Level40CoinsATKPooling[] theLevel40CoinsATKPoolings;

    public Level40PowerUpManager theLevel40PowerUpManager;

    public Level40LevelManager theLevel40LevelManager;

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
        coinAvailable = theLevel40LevelManager.coinCount;
        transform.position = Target.transform.position;

        if (theLevel40PowerUpManager.ATKPowerActive && !theLevel40LevelManager.onDeathActive && !theLevel40LevelManager.Reviving)
        {
            spawnTime -= Time.deltaTime;

            // Firing stops at 0 coins; spawnTime keeps falling meanwhile, so the first shot after
            // coins return comes at once.
            if(spawnTime <= 0 && coinAvailable > 0)
            {
                GameObject Level40CoinsATk1 = theLevel40CoinsATKPoolings[0].GetPooledpooledLevel40CoinsATK();
                Level40CoinsATk1.transform.position = transform.position;
                Level40CoinsATk1.transform.rotation = transform.rotation;
                Level40CoinsATk1.SetActive(true);

                bossATK.Play();

                noGenerated++;

                theLevel40LevelManager.coinCount--;

                // The coin text is refreshed here because coinCount is changed directly rather
                // than through AddCoins.
                coinText.text = " " + theLevel40LevelManager.coinCount;
                
                spawnTime = .1f;
            }
        }

    }
}
