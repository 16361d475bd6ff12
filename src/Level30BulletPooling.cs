/*
 * Pools bullet copies: Start creates pooledAmount inactive ones, and the getter returns the first
 * inactive copy, or grows the list by one if every copy is active.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level30BulletPooling : MonoBehaviour
{
	public GameObject pooledLevel30Bullet;
	public int pooledAmount;

	private List<GameObject> pooledLevel30Bullets;





	// Use this for initialization
	void Start ()
    {
		pooledLevel30Bullets = new List<GameObject>();

		for (int i = 0; i < pooledAmount; i++)
		{
			GameObject obj = (GameObject)Instantiate(pooledLevel30Bullet);
			obj.SetActive(false);
			pooledLevel30Bullets.Add(obj);
		}

	}


	public GameObject GetPooledpooledLevel30Bullet()
	{
		for (int i = 0; i < pooledLevel30Bullets.Count; i++)
		{
			// The caller must activate the returned object, or the next call returns the same one.
			if (!pooledLevel30Bullets[i].activeInHierarchy)
			{
				return pooledLevel30Bullets[i];
			}
		}

		GameObject obj = (GameObject)Instantiate(pooledLevel30Bullet);
		obj.SetActive(false);
		pooledLevel30Bullets.Add(obj);
		return obj;
	}
}
