using UnityEngine;

public class Level40Bullets : MonoBehaviour
{
    public Vector3 positionY;
    public float risingSpeed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        positionY = transform.position;
        positionY.y += risingSpeed * Time.deltaTime;
        transform.position = new Vector3(transform.position.x, positionY.y, transform.position.z);
    }
}
