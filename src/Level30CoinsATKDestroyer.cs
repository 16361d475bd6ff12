using UnityEngine;

public class Level30CoinsATKDestroyer : MonoBehaviour
{
	public Transform PlayerDestroyPoint;


	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if (transform.position.y < PlayerDestroyPoint.position.y)
		{
				
			gameObject.SetActive(false);

		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "BOSS")
		{

			gameObject.SetActive(false);

		}
	}
}
