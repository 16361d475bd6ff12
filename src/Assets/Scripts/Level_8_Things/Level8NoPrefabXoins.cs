/*
 * Coin pickup: when a Player, GodMood or BlueShieldMode object enters its 2D trigger, it adds
 * coinValue once through the level manager and hides itself.
 */
using UnityEngine;

public class Level8NoPrefabXoins : MonoBehaviour {

    public Level8LevelManager theLevel8LevelManager;
    public int coinValue;
    public bool playerIsColliding;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Cleared every frame, so the guard only blocks repeat triggers within one frame, such as
        // two player colliders entering together.
        playerIsColliding = false;


    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding)
            {
                return;
            }

            playerIsColliding = true;


            theLevel8LevelManager.AddCoins(coinValue);

            // Deactivating stops further triggers in later frames.
            gameObject.SetActive(false);

        }
    }
}
