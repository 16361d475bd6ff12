/*
 * Drives the radial bar from Level1PowerUpManager's countdowns: a timer of t seconds gives t*10
 * percent, so 10 s fills it and 5 s shows half. The x2-coin timer takes priority over the shield
 * timer, and with neither active the bar stays full.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1RPB : MonoBehaviour {

	public Transform LoadingBar;
	public Transform PowerUpImage;

	[SerializeField]
	public float currentAmount;

	[SerializeField]
	private float speed;


	public Level1PowerUpManager theLevel1PowerUpManager;





	public bool Coinx2Power;
	public bool ShieldPower;
	public bool goldenShieldPower;


	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (Coinx2Power == true) {
			currentAmount = (theLevel1PowerUpManager.x2CoinCountdown*10);
			currentAmount -= speed * Time.deltaTime;
		} else if (ShieldPower == true) {
			currentAmount = (theLevel1PowerUpManager.NormalShieldCountdown*10);
			currentAmount -= speed * Time.deltaTime;
		} else {
			currentAmount = 100;
		}


		// fillAmount expects 0 to 1, hence the division by 100.
		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount/100;

	}
}
