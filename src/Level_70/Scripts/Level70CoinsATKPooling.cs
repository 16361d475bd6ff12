/*
 * Keeps a growable pool of attack-coin copies. Start creates pooledAmount inactive instances, and
 * the getter returns the first inactive one.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level70CoinsATKPooling : MonoBehaviour
{
    public GameObject pooledLevel70CoinsATK;
    public int pooledAmount;
    List<GameObject> pooledLevel70CoinsATKs;

    // Start is called before the first frame update
    void Start()
    {
        pooledLevel70CoinsATKs = new List<GameObject>();
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject obj = Instantiate(pooledLevel70CoinsATK);
            obj.SetActive(false);
            pooledLevel70CoinsATKs.Add(obj);
        }
    }

    /// <summary>
    /// If every pooled object is active, a new inactive copy is created and kept, so the pool grows
    /// instead of failing. Callers must activate what they receive.
    /// </summary>
    public GameObject GetPooledpooledLevel70CoinsATK(){
        for (int i = 0; i < pooledLevel70CoinsATKs.Count; i++)
        {
            if(!pooledLevel70CoinsATKs[i].activeInHierarchy)
            {
                return pooledLevel70CoinsATKs[i];
            }
        }

        GameObject obj = Instantiate(pooledLevel70CoinsATK);
        obj.SetActive(false);
        pooledLevel70CoinsATKs.Add(obj);
        return obj;
    }
}
