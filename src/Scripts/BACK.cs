using UnityEngine;

public class BACK : MonoBehaviour
{

    public GameObject NOTENOUGH;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        NOTENOUGH.transform.SetSiblingIndex(8);
        transform.SetSiblingIndex(11);
    }
}
