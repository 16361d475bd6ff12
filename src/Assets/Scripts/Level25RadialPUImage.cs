/*
 * Each frame, shows the active power-up from theLevel25RPB by setting the sprite on this object's
 * Image and on image; Coinx2Power wins over ShieldPower, then GoldenShieldPower, and none leaves
 * sprites unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level25RadialPUImage : MonoBehaviour 
{

	public Sprite DoubleCoin;
	public Sprite GoldieShield;
	public Sprite OrdinaryShield;

	public Level25RPB theLevel25RPB;

	public Image image;

	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (theLevel25RPB.Coinx2Power) {
		
			GetComponent<Image> ().sprite = DoubleCoin;
			image.sprite = DoubleCoin;


		} else if (theLevel25RPB.ShieldPower) {

			GetComponent<Image> ().sprite = OrdinaryShield;
			image.sprite = OrdinaryShield;

		} else if (theLevel25RPB.GoldenShieldPower) {

			GetComponent<Image> ().sprite = GoldieShield;
			image.sprite = GoldieShield;


		}

	}
}
