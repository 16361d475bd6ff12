using UnityEngine;

public class Level20CoinsATKDestroyer : MonoBehaviour
{
  public Transform PlayerDestroyPoint;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
     

        if (transform.position.y < PlayerDestroyPoint.position.y)
        {
            gameObject.SetActive(false);

        }

    }

    void OnTriggerEnter2D(Collider2D other)

    {

        if (other.tag == "BOSS")
        {
            gameObject.SetActive(false);
        }

    }
}
