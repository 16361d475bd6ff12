using UnityEngine;

public class Level20ATKXoins : MonoBehaviour
{
    public Level20LevelManager theLevel20LevelManager;
    public int coinValue;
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

    void OnTriggerEnter2D(Collider2D other)

    {
        



    }

}
