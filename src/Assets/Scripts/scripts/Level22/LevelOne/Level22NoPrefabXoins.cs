/*
 * Coin pickup: a player-mode collider entering its trigger adds coinValue through the level
 * manager, raises the score manager's Looting flag and deactivates the coin.
 */
using UnityEngine;

public class Level22NoPrefabXoins : MonoBehaviour
{
    public Level22LevelManager theLevel22LevelManager;
    public two22ScoreManager thetwo22ScoreManger;
    public int coinValue;

    public bool playerIsColliding;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        playerIsColliding = false;

        // The score manager is shared, so any active coin's Update resets Looting, leaving it true
        // only until the next Update.
        thetwo22ScoreManger.Looting = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding)
            {
                return;
            }
            playerIsColliding = true;
        theLevel22LevelManager.AddCoins(coinValue); ;

            thetwo22ScoreManger.Looting = true;
            gameObject.SetActive(false);
        }
    }

    
}
