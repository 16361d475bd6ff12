using UnityEngine;

public class UniCameraController : MonoBehaviour
{
    public GameObject target;
    public float followAbove;
    public bool goldenSurround;

    // Start is called before the first frame update
    void Start()
    {
        transform.position = new Vector3(transform.position.x, target.transform.position.y + followAbove, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
}
