/*
 * Collectible coin that, when an object tagged Player, GodMood or BlueShieldMode enters its 2D
 * trigger, adds coinValue to the assigned level manager and then deactivates itself.
 */
using UnityEngine;

public class Level9NoPrefabXoins : MonoBehaviour
{
    public Level9LevelManager theLevel9LevelManager;
    public int coinValue;
    public bool playerIsColliding;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Clearing the flag every frame means the guard below only blocks repeat trigger hits
        // arriving in the same frame, such as two player colliders entering together.
        playerIsColliding = false;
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
            theLevel9LevelManager.AddCoins(coinValue);
            gameObject.SetActive(false);
        }
    }
}
