using UnityEngine;
//--------------------------------
//This class is for level 50/60 for generation of xoins (coins) used as bullets as homage to IoSTD
//--------------------------------
public class Level50ATKXoins : MonoBehaviour
{
    //Declarations
    public bool playerIsColliding;
    public Vector3 positionY;
    public float fallingSpeed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //Disables the player from interacing with the coin bullets
        playerIsColliding = false;
        positionY = transform.position;
        //Will travel in straight line fashion from it being activated
        positionY.y -= fallingSpeed * Time.deltaTime;
        transform.position = new Vector3(transform.position.x, positionY.y, transform.position.z);
    }
}
