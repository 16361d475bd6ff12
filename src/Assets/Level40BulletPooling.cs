/*
 * Keeps a growing list of bullet copies. Start makes pooledAmount inactive instances.
 * GetPooledpooledLevel40Bullet returns the first inactive one, or makes a new one when all are
 * active, so it never returns null.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level40BulletPooling : MonoBehaviour
{
    public GameObject pooledLevel40Bullet;
    public int pooledAmount;
    List<GameObject> pooledLevel40Bullets;

    // Start is called before the first frame update
    void Start()
    {
        pooledLevel40Bullets = new List<GameObject>();
        for(int i=0; i < pooledAmount; i++)
        {
            GameObject obj = (GameObject)Instantiate(pooledLevel40Bullet);
            obj.SetActive(false);
            pooledLevel40Bullets.Add(obj);
        }
    }

    

    /// <summary>
    /// The object comes back inactive; the caller places it and activates it. Any object inactive
    /// in the hierarchy counts as free.
    /// </summary>
    public GameObject GetPooledpooledLevel40Bullet()
    {
        for(int i = 0; i < pooledLevel40Bullets.Count; i++)
        {
            if(!pooledLevel40Bullets[i].activeInHierarchy)
            {
                return pooledLevel40Bullets[i];
            }
        }
        GameObject obj = (GameObject)Instantiate(pooledLevel40Bullet);
        obj.SetActive(false);
        pooledLevel40Bullets.Add(obj);
        return obj;
    }

}
