using UnityEngine;
//---------------------------
//This class is for level 50/60 for Generation of the coin bullets that are homage to IoSTD
//---------------------------
public class Level50CoinsATKDestroyer : MonoBehaviour
{

    //Declarations
    public Transform PlayerDestroyPoint;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Code for destroying the ATKCoin once it has no chance of interacting with the boss
        if (transform.position.y < PlayerDestroyPoint.position.y)
        {
            gameObject.SetActive(false);
        }
    }
    //Code for destroying the ATKcoin once it interacts with the boss
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "BOSS")
        {

            gameObject.SetActive(false);
        }
    }
}
