using UnityEngine;

public class Level40ATKXoins : MonoBehaviour
{
    public bool playerIsColliding;
    public Vector3 positionY;

    public float fallingSpeed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        playerIsColliding = false;
        positionY = transform.position;
        positionY.y -= fallingSpeed * Time.deltaTime;
        transform.position = new Vector3(transform.position.x, positionY.y, transform.position.z);
    }
}
