using UnityEngine;
using UnityEngine.UI;

public class SGMRadialPUImage : MonoBehaviour {

	//initialize the added sprite variables
	public Sprite DoubleCoin;
	public Sprite GoldieShield;
	public Sprite OrdinaryShield;

	public SGMRPB theSGMRPB;

    public Image image;


	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {

		//The constant update check
		if (theSGMRPB.Coinx2Power == true) {
            //Swaps the image for our image here

          
            GetComponent<Image> () .sprite = DoubleCoin;
            image.sprite = DoubleCoin;



        } else if (theSGMRPB.ShieldPower == true) {
            //Swaps the image for our image here

   

            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;


        } else if (theSGMRPB.GoldenShieldPower == true) {
            //Swaps the image for our image here

            

            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;

        }
	}
}
