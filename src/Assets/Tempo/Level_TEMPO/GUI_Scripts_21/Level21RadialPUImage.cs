using UnityEngine;
using UnityEngine.UI;

public class Level21RadialPUImage : MonoBehaviour
{
  public Sprite DoubleCoin;
  public Sprite GoldieShield;
  public Sprite OrdinaryShield;

  public Level21RPB theLevel21RPB;
  public Image image;
  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    //depending on the powerup that was picked up, the image will reflect the corresponding powerUP.
    if (theLevel21RPB.Coinx2Power)
    {
      GetComponent<Image>().sprite = DoubleCoin;
      image.sprite = DoubleCoin;
    }
    else if (theLevel21RPB.ShieldPower)
    {
      GetComponent<Image>().sprite = OrdinaryShield;
      image.sprite = OrdinaryShield;
    }

    else if (theLevel21RPB.GoldenShieldPower)
    {
      GetComponent<Image>().sprite = GoldieShield;
      image.sprite = GoldieShield;
    }
  }
}
