/*
 * Turns this object about the z axis toward 90° while "v" is held or 180° while "c" is held, and
 * while it is within 2° of either angle, moves the matching arrow upward each frame.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	public GameObject Arrow1;
	public GameObject Arrow2;
	public float arrowSpeed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed every frame from frame time, so the arrows move about 10 units per second.
		arrowSpeed = Time.deltaTime * 10;
		Quaternion originalRotation = Quaternion.AngleAxis (90, Vector3.forward);
		Quaternion secondRotation = Quaternion.AngleAxis (180, Vector3.forward);
		
		if(Input.GetKey("v"))
		{
			// Slerp with 0.2 covers a fifth of the remaining angle per frame, so the key must be
			// held for several frames to reach the 2° window.
			transform.rotation = Quaternion.Slerp (transform.rotation, originalRotation, 0.2f);
			
		}
		
		if(Quaternion.Angle(originalRotation, transform.rotation)<= 2)
		{
			Arrow1.transform.position += Vector3.up * arrowSpeed;
		}
		
		if(Input.GetKey("c"))
		{
			transform.rotation = Quaternion.Slerp (transform.rotation, secondRotation, 0.2f);
			
		}
		
		if(Quaternion.Angle(secondRotation, transform.rotation)<= 2)
		{
			Arrow2.transform.position += Vector3.up * arrowSpeed;
		}
	}
}
