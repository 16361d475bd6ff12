using UnityEngine;

public class SGMNoPrefabXoins : MonoBehaviour {

    public SGMLevelManager theSGMLevelManager;
    public SGMScoreManager theSGMScoreManager;

    public int coinValue;

    public bool playerIsColliding;
    
    private void Update() {
        playerIsColliding = false;
        theSGMScoreManager.Looting = false;
    }

    void OnTriggerEnter2D(Collider2D other) {
        //This is to look for the number of coins from the prefab in order to set the amount
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode") {
            //This is to add or not to add coins in the case 
            if (playerIsColliding) {
                return;
            }

            //The bool that it is playing is true now.
            playerIsColliding = true;
            theSGMLevelManager.AddCoins(coinValue);
            theSGMScoreManager.Looting = true;

            this.gameObject.SetActive(false);
        }
    }
	
}
