/*
 * Scene-placed coin that, on trigger entry by a player-tagged collider, adds coinValue through the
 * level manager once and deactivates itself.
 */
using UnityEngine;

public class SEMNoPrefabXoins : MonoBehaviour {

	public SEMLevelManager theSEMLevelManager;

	public int coinValue;
	public bool playerIsColliding;

	void Update () {
		playerIsColliding = false;
	}

	private void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode") {

			if (playerIsColliding) {
				return;
			}
			// Set before adding, so a second trigger this frame returns early.
			playerIsColliding = true;
			theSEMLevelManager.AddCoins (coinValue);

			gameObject.SetActive (false); //false = make it invisible. where ever it is
		}
		
	}
}
