/*
 * Shows the icon for the same power-up priority order as Level123RPB, on this object's Image and
 * on the referenced image. With no flag set, the last sprite stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level123RadialPUImage : MonoBehaviour {

	public Sprite Scorex2;
    public Sprite SpeedUp;
    public Sprite LRFlip;
    public Sprite ship;

	public Level123RPB theLevel123RPB;

	public Image image;
	
	// Update is called once per frame
	void Update () {
			if (theLevel123RPB.scorex2Power) {
			GetComponent<Image>().sprite = Scorex2;
			image.sprite = Scorex2;
			}
			else if (theLevel123RPB.speedUpPower) {
			GetComponent<Image>().sprite = SpeedUp;
			image.sprite = SpeedUp;
			}

			else if (theLevel123RPB.LRFlipPower) {
			GetComponent<Image>().sprite = LRFlip;
			image.sprite = LRFlip;
			}

			else if (theLevel123RPB.shipPower) {
			GetComponent<Image>().sprite = ship;
			image.sprite = ship;
			}
	}

}
