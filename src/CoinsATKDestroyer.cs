/*
 * Deactivates this object once it drops below PlayerDestroyPoint or enters a trigger with a
 * collider tagged BOSS.
 */
using UnityEngine;

public class CoinsATKDestroyer : MonoBehaviour {

	public Transform PlayerDestroyPoint;

	void Start () {
		
	}
	
	void Update () {
		if (transform.position.y < PlayerDestroyPoint.position.y) {
			gameObject.SetActive (false);
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "BOSS") {
			gameObject.SetActive (false);
		}
	}
}
