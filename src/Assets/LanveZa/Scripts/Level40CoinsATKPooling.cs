/*
 * Keeps a reusable set of inactive copies of one prefab: Start creates pooledAmount of them, and
 * each request hands back the first inactive copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level40CoinsATKPooling : MonoBehaviour
{
    public GameObject pooledLevel40CoinsATK;
    public int pooledAmount;

    List<GameObject> pooledLevel40CoinsATKs;

    // Start is called before the first frame update
    void Start()
    {
        pooledLevel40CoinsATKs = new List <GameObject>();
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject pooledCarObject = Instantiate(pooledLevel40CoinsATK);
            pooledCarObject.SetActive(false);
            pooledLevel40CoinsATKs.Add(pooledCarObject);
        }
    }

    public GameObject GetPooledpooledLevel40CoinsATK()
    {
        for (int i = 0; i < pooledLevel40CoinsATKs.Count; i++)
        {
            if (!pooledLevel40CoinsATKs[i].activeInHierarchy)
            {
                return pooledLevel40CoinsATKs[i];
            }
        }

        // When every copy is active, the pool grows by one; the new copy stays inactive until the
        // caller activates it.
        GameObject nextLevel40CoinsATK = Instantiate(pooledLevel40CoinsATK);
        nextLevel40CoinsATK.SetActive(false);
        pooledLevel40CoinsATKs.Add(nextLevel40CoinsATK);
        return nextLevel40CoinsATK;
    }
}
