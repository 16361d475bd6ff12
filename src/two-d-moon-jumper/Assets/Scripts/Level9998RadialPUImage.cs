/*
 * Each frame, shows the sprite of the power-up flagged on theLevel9998RPB on both this object's
 * Image and the assigned image. With no flag set, both keep their last sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level9998RadialPUImage : MonoBehaviour {

	public Sprite DoubleCoin;
	public Sprite GoldieShield;
	public Sprite OrdinaryShield;

	public Level9998RPB theLevel9998RPB;

	public UnityEngine.UI.Image image;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Coinx2Power is tested first, so it wins if several flags are set.
		if (theLevel9998RPB.Coinx2Power) {

			GetComponent<Image> ().sprite = DoubleCoin;
			image.sprite = DoubleCoin;

		}
		else if (theLevel9998RPB.ShieldPower) {

			GetComponent<Image> ().sprite = OrdinaryShield;
			image.sprite = OrdinaryShield;

		} else if (theLevel9998RPB.GoldenShieldPower) {

			GetComponent<Image> ().sprite = GoldieShield;
			image.sprite = GoldieShield;

		} 

	}

}
