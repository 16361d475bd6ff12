/*
 * Keeps a reusable list of copies of pooledCoinsATK. Start creates pooledAmount inactive copies,
 * and GetPooledpooledCoinsATK hands back the first inactive one, adding a new copy when all are
 * active. Returned objects stay inactive until the caller activates them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoinsATKPooling : MonoBehaviour {
	public GameObject pooledCoinsATK;
	public int pooledAmount;

	List<GameObject> pooledCoinsATKs;
	void Start () {
		pooledCoinsATKs = new List<GameObject> ();
		for (int i = 0; i < pooledAmount; i++) {
			GameObject obj = (GameObject)Instantiate (pooledCoinsATK);
			obj.SetActive (false);
			pooledCoinsATKs.Add (obj);

		}
	}
	public GameObject GetPooledpooledCoinsATK(){
		for (int i = 0; i < pooledCoinsATKs.Count; i++) {
			if (!pooledCoinsATKs [i].activeInHierarchy) {

				return pooledCoinsATKs [i];}


		}
		GameObject obj = (GameObject)Instantiate (pooledCoinsATK);
		obj.SetActive (false);
		pooledCoinsATKs.Add (obj);
		return obj;

	}
}
