using UnityEngine;
using UnityEngine.UI;

public class unicornRadialPUImage : MonoBehaviour
{
    public Sprite unicornWorld;
    public unicornRPB theunicornRPB;
    public Image image;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Image>().sprite = unicornWorld;
        image.sprite = unicornWorld;

    }
}
