/*
 * Moves this object straight down at fallingSpeed units per second, scaled by frame time, while x
 * and z stay fixed.
 */
using UnityEngine;

public class Level10ATKXoins : MonoBehaviour {
	public Level10LevelManager theLevel10LevelManager;
	public int coinValue;
	public bool playerIsColliding;
	public Vector3 positionY;
	public float fallingSpeed;
	public AudioSource bossATK;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Cleared every frame, and nothing in this class sets it true.
		playerIsColliding = false;
		positionY = transform.position;
		positionY.y -= fallingSpeed * Time.deltaTime;
		transform.position = new Vector3 (transform.position.x, positionY.y, transform.position.z);

	}
	void OnTriggerEnter2D(Collider2D other){

	} 
}
