using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
//---------------------------
//This class manages the radial power ups in the top left most corner of Level 5
//---------------------------
public class Level5RadialPUImage : MonoBehaviour
{

    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Level5RPB theLevel5RPB;
    public Image image;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

            if (theLevel5RPB.Coinx2Power)
            {
                this.GetComponent<Image>().sprite = DoubleCoin;
                image.sprite = DoubleCoin;
            } else if(theLevel5RPB.ShieldPower)
            {
                this.GetComponent<Image>().sprite = OrdinaryShield;
                image.sprite = OrdinaryShield;
            }
            else if (theLevel5RPB.goldenShieldPower)
            {
                this.GetComponent<Image>().sprite = GoldieShield;
                image.sprite = GoldieShield;
            }
    }

}
