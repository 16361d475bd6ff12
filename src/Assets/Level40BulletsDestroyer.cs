using UnityEngine;

public class Level40BulletsDestroyer : MonoBehaviour
{

    public Transform BulletDestroyPoint;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(transform.position.y > BulletDestroyPoint.position.y)
        {
            gameObject.SetActive(false);
        }
    }
}
