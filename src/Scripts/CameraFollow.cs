/*
 * Each frame, while followTarget is on, moves this object to the target's height plus followBelow,
 * keeping its x and z.
 */
using UnityEngine;


public class CameraFollow : MonoBehaviour
{
	public GameObject target;

	public bool followTarget;

	public float followBelow;

	public float yVelocity;

	public float smoothTime;

	public bool goldenSurround;

	private void Start()
	{
		followTarget = true;
	}
	
	private void Update()
	{
		if(followTarget){
        	transform.position = new Vector3 (transform.position.x, target.transform.position.y + followBelow, transform.position.z);
		}

		if(goldenSurround){
			// Child index 2 must exist, or GetChild throws.
			Transform getGoldenEffect = transform.GetChild (2);
			getGoldenEffect.gameObject.SetActive (true);
		}
	}
}
