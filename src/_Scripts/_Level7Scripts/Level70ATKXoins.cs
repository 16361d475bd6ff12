using UnityEngine;

public class Level70ATKXoins : MonoBehaviour
{
    //This script is assigned to the parent of a group of coins, so that
    //the coins fall all together at the falling speed every frame.
    public bool playerIsColliding;
    public Vector3 positionY;
    public float fallingSpeed;

    void Update()
    {
        playerIsColliding = false;       
        positionY = transform.position;
        // Scaling by deltaTime makes fallingSpeed a per-second rate, e.g. 3 at 60 fps moves 0.05
        // per frame.
        positionY.y -= fallingSpeed * Time.deltaTime;
		transform.position = new Vector3(transform.position.x, positionY.y, transform.position.z);
    }
}
