using UnityEngine;

public class DoubleUp : MonoBehaviour
{
    private float originalY;

    public float floatStrength = 1f;

    // Start is called before the first frame update
    void Start()
    {
        originalY = this.transform.position.y;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x, originalY + (Mathf.Sin(Time.time) * floatStrength), transform.position.z);
    }
}
