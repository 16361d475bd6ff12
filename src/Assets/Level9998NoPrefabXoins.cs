using UnityEngine;

public class Level9998NoPrefabXoins : MonoBehaviour
{
    public Level9998LevelManager theLevel9998LevelManager;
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
            ///////////////// This calls the thing in the other Script which calls the coin value, every script have its own coin value 
            theLevel9998LevelManager.AddCoins(coinValue);
            ///////////// this deactivates yourself
            gameObject.SetActive(false);
        }
        

    }
}
