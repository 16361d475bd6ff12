using UnityEngine;

public class TTMNoPrefabXoins : MonoBehaviour {

	//doesn't work without levelManager, there is specificity

	public TTMLevelManager theTTMLevelManager;

	public TTMScoreManager theTTMScoreManager;

	public int coinValue; //only for coins, don't touch it

	public bool playerIsColliding; //basically you need this to avoid collecting more than once if you collect it IMMEDIATELY...

	void Update () {

		playerIsColliding = false;

		theTTMScoreManager.Looting = false;
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode") 
		{

			if (playerIsColliding)

			{

				return;

			}

			playerIsColliding = true;

			theTTMLevelManager.AddCoins(coinValue);

			theTTMScoreManager.Looting = true; //to switch off 'loot' animation

			gameObject.SetActive (false);

		}

	}

}
