/*
 * Each frame, copies the sprite for the linked Level22RPB's active power-up flag to this object's
 * Image and to the assigned image. Coinx2Power is checked first, then ShieldPower, then
 * GoldenShieldPower; with none set, the sprites stay unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level22RadialPUImage : MonoBehaviour
{

	public Sprite DoubleCoin;
	public Sprite GoldieShield;
	public Sprite OrdinaryShield;

	public Level22RPB theLevel22RPB;
	public  Image image;


	void Start()
	{
		
	}


	void Update()
	{
			

		if (theLevel22RPB.Coinx2Power)
		{
			GetComponent<Image>().sprite = DoubleCoin;
			image.sprite = DoubleCoin;
		}
		else if (theLevel22RPB.ShieldPower)
		{
			GetComponent<Image>().sprite = OrdinaryShield;
			image.sprite = OrdinaryShield;
		}

		else if (theLevel22RPB.GoldenShieldPower)
		{
			GetComponent<Image>().sprite = GoldieShield;
			image.sprite = GoldieShield;
		}
	}
}
