/*
 * Every frame, copies a sprite chosen from the power-up flags on theLevel28RPB onto this object's
 * Image and onto the assigned image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level28RadialPUImage : MonoBehaviour {

	public Sprite DoubleCoin;
	public Sprite GoldieShield;
	public Sprite OrdinaryShield;

	public Level28RPB theLevel28RPB;

	public Image image;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		

		// The flags are checked in order, so the first true flag wins; when none is set, the
		// sprites stay as they were.
		if (theLevel28RPB.Coinx2Power) {

			GetComponent<UnityEngine.UI.Image> ().sprite = DoubleCoin;
			image.sprite = DoubleCoin;

		} else if (theLevel28RPB.ShieldPower) {

			GetComponent<UnityEngine.UI.Image> ().sprite = OrdinaryShield;
			image.sprite = OrdinaryShield;

		} else if (theLevel28RPB.GoldenShieldPower) {

			GetComponent<UnityEngine.UI.Image> ().sprite = GoldieShield;
			image.sprite = GoldieShield;

		}

	}

}
