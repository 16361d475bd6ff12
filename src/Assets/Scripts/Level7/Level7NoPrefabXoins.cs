using UnityEngine;

public class Level7NoPrefabXoins : MonoBehaviour
{
    public Level7LevelManager theLevel7LevelManager;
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
    private void OnTriggerEnter2D(Collider2D other)// gameObject collider trigger check is we havent hit anything yet
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            if (playerIsColliding)
            {
                return;
            }
            playerIsColliding = true;
            theLevel7LevelManager.AddCoins(coinValue);
            this.gameObject.SetActive(false);
        }
    }
}
