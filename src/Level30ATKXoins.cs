/*
 * Moves the object straight down every frame at fallingSpeed units per second, keeping its x and z
 * unchanged.
 */
using UnityEngine;

public class Level30ATKXoins : MonoBehaviour
{
	public Level30LevelManager theLevel30LevelManager;
	public int coinValue;

	public bool playerIsColliding;

	public Vector3 positionY;
	public float fallingSpeed;








	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		playerIsColliding = false;

		positionY = transform.position;
		// Scaling by deltaTime keeps the fall rate independent of frame rate.
		positionY.y -= fallingSpeed * Time.deltaTime;
		transform.position = new Vector3(transform.position.x, positionY.y, transform.position.z);

	}

	private void OnTriggerEnter2D(Collider2D other)
	{


		
	}


}
