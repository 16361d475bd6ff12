/*
 * Keeps a growing set of copies of one prefab. Start makes pooledAmount inactive copies, and the
 * getter hands out the first inactive copy. Callers activate the copy themselves and return it to
 * the pool by deactivating it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level20CoinsATKPooling : MonoBehaviour
{
    public GameObject pooledLevel20CoinsATK;
    public int pooledAmount;
    List<GameObject> pooledLevel20CoinsATKs;

    // Start is called before the first frame update
    void Start()
    {
        pooledLevel20CoinsATKs = new List<GameObject>();
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject obj = (GameObject)Instantiate(pooledLevel20CoinsATK);
            obj.SetActive(false);
            pooledLevel20CoinsATKs.Add(obj);
        }
    }

    

    /// <summary>
    /// The copy is returned still inactive, so two calls with no activation in between give the
    /// same instance.
    /// </summary>
    public GameObject GetPooledpooledLevel20CoinsATK()
    {
        for (int i = 0; i < pooledLevel20CoinsATKs.Count; i++)
        {
            if (!pooledLevel20CoinsATKs[i].activeInHierarchy)
            {
                return pooledLevel20CoinsATKs[i];
            }
        }

        // When every copy is in use, a new one is added for good; the list never shrinks.
        GameObject obj = (GameObject)Instantiate(pooledLevel20CoinsATK);
        obj.SetActive(false);
        pooledLevel20CoinsATKs.Add(obj);
        return obj;
    }

}
