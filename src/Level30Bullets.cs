using UnityEngine;

public class Level30Bullets : MonoBehaviour
{
	public Level30LevelManager theLevel30LevelManager;
	public int coinValue;

	public Vector3 positionY;
	public float risingSpeed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		positionY = transform.position;
		positionY.y += risingSpeed * Time.deltaTime ;
		transform.position = new Vector3(transform.position.x , positionY.y, transform.position.z);
    }

	private void OnTriggerEnter2D(Collider2D other)
	{
		
	}
}
