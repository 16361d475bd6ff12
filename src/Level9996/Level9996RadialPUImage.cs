/*
 * Each frame, shows the active power-up's sprite on both this object's Image and the linked image,
 * based on flags on theLevel9996RPB.
 */
using UnityEngine.UI;
using UnityEngine;

public class Level9996RadialPUImage : MonoBehaviour {
	public Sprite DoubleCoin;
	public Sprite GoldieShield;
	public Sprite OrdinaryShield;
	public Level9996RPB theLevel9996RPB;
	public Image image;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked in order, so double coin beats either shield; with no flag set, both sprites
		// keep their last value.
		if (theLevel9996RPB.Coinx2Power == true) {
			GetComponent<Image> ().sprite = DoubleCoin;
			image.sprite = DoubleCoin;
		} else if (theLevel9996RPB.ShieldPower == true) {
			GetComponent<Image> ().sprite = OrdinaryShield;
			image.sprite = OrdinaryShield;
		} else if (theLevel9996RPB.GoldenShieldPower == true) {
			GetComponent<Image> ().sprite = GoldieShield;
			image.sprite = GoldieShield;
		}
	}
}
