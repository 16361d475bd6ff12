/*
 * A pickup that adds coinValue to the level manager's coins and then deactivates itself when a
 * Player, GodMood or BlueShieldMode object enters its 2D trigger.
 */
using UnityEngine;

public class Level5NoPrefabXoins : MonoBehaviour {
    public Level5LevelManager theLevel5LevelManager;
    public int coinValue;
    public bool playerIsColliding;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Resetting the flag here means the guard below blocks repeat trigger entries only until
        // the next Update.
        playerIsColliding = false;
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding)
            {
                return;
            }
            playerIsColliding = true;
            theLevel5LevelManager.AddCoins(coinValue);
            gameObject.SetActive(false);
        }
    }
}
