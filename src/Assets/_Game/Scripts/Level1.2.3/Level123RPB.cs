/*
 * Fills the radial bar from the active power-up's countdown every frame. Only one flag counts,
 * checked in the order scorex2, speedUp, LRFlip, ship, and the chosen branch clears the other
 * three. Remaining seconds times 10, divided by 100, give the fill. For example, 10 s gives full
 * and 4 s gives 0.4, minus speed*deltaTime/100. With no flag set, the last currentAmount and
 * division are kept.
 */
using UnityEngine; 
using UnityEngine.UI;

public class Level123RPB : MonoBehaviour {

	public Transform LoadingBar;
	public Transform PowerUpImage;
	[SerializeField]
	public float currentAmount;
	[SerializeField]
	private float speed;
	public int division;

	public Level123PowerUpManager theLevel123PowerUpManager;
	public bool scorex2Power;
	public bool speedUpPower;
	public bool LRFlipPower;
	public bool shipPower;
	
	// Update is called once per frame
	void Update () {
			if (scorex2Power) {speedUpPower = false; LRFlipPower = false; shipPower = false;
				currentAmount = theLevel123PowerUpManager.scorex2CountDown * 10;
				currentAmount -= speed * Time.deltaTime;
				division = 100;
			}

			else if (speedUpPower) {scorex2Power = false; LRFlipPower = false; shipPower = false;
				currentAmount = theLevel123PowerUpManager.speedUpCountDown * 10;
				currentAmount -= speed * Time.deltaTime;
				division = 100;
			}

			else if (LRFlipPower) {speedUpPower = false; scorex2Power = false; shipPower = false;
				currentAmount = theLevel123PowerUpManager.LRFlipCountDown * 10;
				currentAmount -= speed * Time.deltaTime;
				division = 100;
			}

			else if (shipPower) {speedUpPower = false; LRFlipPower = false; scorex2Power = false;
				currentAmount = theLevel123PowerUpManager.shipCountDown * 10;
				currentAmount -= speed * Time.deltaTime;
				division = 100;
			}

		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount / division;
	}
}
