using UnityEngine;
using UnityEngine.SceneManagement;


public class LeftCoinDestroyer : MonoBehaviour
{
    public GameObject rightPlatDestroyPoint;
    public GameObject thePlayer;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        string curName = SceneManager.GetActiveScene().name;
        if (curName == "Moon")
        {
            transform.position += Vector3.left * Time.deltaTime * 7;
            if (transform.position.x < -3)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
