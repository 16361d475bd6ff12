/*
 * Two click handlers act as tabs: each gives one tab image the light sprite and the other the dark
 * one, then moves its panel to sibling index 6, so it draws above siblings with lower indices.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TabbyBoi : MonoBehaviour
{

   public Sprite lightBluedesu;
    public Sprite darkBluedesu;

    public Image image;
    public Image image2;

    public GameObject PU;
    public GameObject Charac;
    
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ClickydyClickPU()
    {
         GetComponent<UnityEngine.UI.Image>().sprite = lightBluedesu;
        image.sprite = lightBluedesu;
        image2.sprite = darkBluedesu;

        PU.transform.SetSiblingIndex(6);
    }

    public void ClickydyClickCharac()
    {
        GetComponent<UnityEngine.UI.Image>().sprite = lightBluedesu;
        image.sprite = darkBluedesu;
         image2.sprite = lightBluedesu;

        // Both handlers use index 6, so the panel of whichever tab was clicked last takes that
        // slot.
        Charac.transform.SetSiblingIndex(6);
    }

}
