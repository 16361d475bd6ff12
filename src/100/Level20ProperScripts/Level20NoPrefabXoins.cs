/*
 * Collects a coin when a Player, GodMood or BlueShieldMode collider enters the trigger, adds
 * coinValue to the level manager, then deactivates itself.
 */
using UnityEngine;

public class Level20NoPrefabXoins : MonoBehaviour {

	public Level20LevelManager theLevel20LevelManager;
	public int coinValue;
	public bool playerIsColliding;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Reset each frame, so the flag only blocks extra trigger hits within the same frame.
		playerIsColliding = false;

	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
		{
			if (playerIsColliding)
				return;
			else
			{
				playerIsColliding = true;
				theLevel20LevelManager.AddCoins(coinValue);
				gameObject.SetActive(false);
			}
		}

	}



}
