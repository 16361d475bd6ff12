/*
 * Each frame, copies the icon of the power-up flagged on theSEMRPB, checked in that class's order,
 * to this object's Image and to the assigned image.
 */
using UnityEngine;
using UnityEngine.UI;

public class SEMRadialPUImage : MonoBehaviour {

public Sprite DoubleCoin;
public Sprite GoldieShield;
public Sprite OrdinaryShield;	

public SEMRPB theSEMRPB;

public Image image;


	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// With no flag set, both sprites stay as they were.
		if (theSEMRPB.Coinx2Power == true)
		{
			GetComponent<Image>().sprite = DoubleCoin;
			image.sprite = DoubleCoin;
		}
		else if (theSEMRPB.ShieldPower == true)
		{
			GetComponent<Image>().sprite = OrdinaryShield;
			image.sprite = OrdinaryShield;
		}
		else if (theSEMRPB.GoldenShieldPower == true)
		{
			GetComponent<Image>().sprite = GoldieShield;
			image.sprite = GoldieShield;
		}
	}
}
