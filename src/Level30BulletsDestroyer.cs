using UnityEngine;

public class Level30BulletsDestroyer : MonoBehaviour
{
	public Transform BulletDestroyPoint;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if (transform.position.y > BulletDestroyPoint.position.y)
		{
			gameObject.SetActive(false);
		}
	}
}
