/*
 * Pools attack-coin copies: Start must run first to create the list with pooledAmount inactive
 * copies, and the getter returns the first inactive copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level30CoinsATKPooling : MonoBehaviour
{
	public GameObject pooledLevel30CoinsATK;
	public int pooledAmount;

	private List<GameObject> pooledLevel30CoinsATKs;




	// Use this for initialization
	void Start ()
    {
		pooledLevel30CoinsATKs = new List<GameObject>();

		for (int i = 0; i < pooledAmount; i++)
		{
			GameObject obj = (GameObject)Instantiate(pooledLevel30CoinsATK);
			obj.SetActive(false);
			pooledLevel30CoinsATKs.Add(obj);
		}

	}


	public GameObject GetPooledpooledLevel30CoinsATK()
	{
		for (int i = 0; i < pooledLevel30CoinsATKs.Count; i++)
		{
			if (!pooledLevel30CoinsATKs[i].activeInHierarchy)
			{
				return pooledLevel30CoinsATKs[i];
			}
		}

		// When every copy is active the pool grows by one, so it has no upper size limit.
		GameObject obj = (GameObject)Instantiate(pooledLevel30CoinsATK);
		obj.SetActive(false);
		pooledLevel30CoinsATKs.Add(obj);
		return obj;
	}
}
