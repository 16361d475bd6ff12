using UnityEngine;
using UnityEngine.SceneManagement;


public class DownLeftCoinDestroyer : MonoBehaviour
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
            transform.position += new Vector3(-1, -1, 0) * Time.deltaTime * 7;

            if (transform.position.x < -3)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
