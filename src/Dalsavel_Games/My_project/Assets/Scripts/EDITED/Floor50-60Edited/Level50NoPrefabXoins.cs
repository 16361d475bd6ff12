/*
 * Collectible that, when a collider tagged Player, GodMood or BlueShieldMode enters its trigger,
 * adds coinValue through the assigned level manager and deactivates itself.
 */
using UnityEngine;

public class Level50NoPrefabXoins : MonoBehaviour
{
    public Level50LevelManager theLevel50LevelManager;
    public int coinValue;
    public bool playerIsColliding;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Resetting each frame means the flag only blocks repeat triggers within one frame.
        playerIsColliding = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            // Two colliders entering together award coins once.
            if (playerIsColliding)
            {
                return;
            }
            playerIsColliding = true;
            

            theLevel50LevelManager.AddCoins(coinValue);


            gameObject.SetActive(false);
        }
    }
}
