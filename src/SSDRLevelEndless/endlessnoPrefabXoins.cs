/*
 * A coin placed in the scene that, on contact with a collider tagged as the player, adds coinValue
 * through the level manager once and deactivates itself.
 */
using UnityEngine;

public class Level9999NoPrefabXoins : MonoBehaviour 
{
    public Level9999LevelManager theLevel9999LevelManager;
    public int coinValue;
    public bool playerIsColliding;

	// Use this for initialization
	void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update () 
    {
        playerIsColliding = false;
	}
    void OnTriggerEnter2D (Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            // Because Update clears this flag, it only stops a second collider in the same frame
            // from adding the coins twice.
            if(playerIsColliding == true)
            {
                return;
            }
            playerIsColliding = true;
            theLevel9999LevelManager.AddCoins(coinValue);
            this.gameObject.SetActive(false);
        }
    }
}
