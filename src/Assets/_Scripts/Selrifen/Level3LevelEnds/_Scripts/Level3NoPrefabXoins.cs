using UnityEngine;

public class Level3NoPrefabXoins : MonoBehaviour {

	public Level3LevelManager theLevel3LevelManager;
	public int coinValue;
	public bool playerIsColliding;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		playerIsColliding = false;
	}
		
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "GodMood") {
			//player is colliding with the object! don't let it wreck me!
			if (playerIsColliding) {
				return;
			} else {//if the player isn't colliding
				playerIsColliding = true;
				theLevel3LevelManager.AddCoins(coinValue);
				gameObject.SetActive(false);
			}
		
		}
	}
}
