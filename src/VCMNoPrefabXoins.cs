using UnityEngine;

public class VCMNoPrefabXoins : MonoBehaviour
{
    public VCMLevelManager theVCMLevelManager;     //Getting data from the VCMLevelManager Script ie.. Scorecounter and AddCoins methods

    public VCMScoreManager theVCMScoreManager;     //Getting the score Number, and the Method to increase the counter

    public int coinValue;                          //Determines if the thing being picked up is for the coincounter or other

    public bool playerIsColliding;                 //Determines if eletsPlayer pick up coin

    // Update is called once per frame
    void Update()
    {

        playerIsColliding = false;
        theVCMScoreManager.Looting = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        //Checks if the thingie its colliding with tagged with Player or GodMood(gave him this tag when he did the respawn thingie so i can players magnetic attraction)
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {
            //Makes sure it doesnt collide with multipletimes
            if (playerIsColliding) { return; }

            playerIsColliding = true;

            theVCMLevelManager.AddCoins(coinValue);           //Add the coinCount
            theVCMScoreManager.Looting = true;

            gameObject.SetActive(false);                      //Reset the collided object
            //------------------------------------------------------------------------------------
        }



    }


}
