using UnityEngine;
using UnityEngine.SceneManagement;


public class BottomCoinDestroyer : MonoBehaviour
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
            transform.position += Vector3.down * Time.deltaTime * 7;
            if (transform.position.y < -6)
            {
                gameObject.SetActive(false);
            }
        }
        }
    }
