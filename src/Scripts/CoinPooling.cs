/*
 * Builds pooledAmt inactive copies of pooledCoin in Start and hands out the first copy that is not
 * active in the hierarchy. Callers activate the copy, and deactivating it returns it to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoinPooling : MonoBehaviour
{
    public GameObject pooledCoin;
    public int pooledAmt;
    List<GameObject> pooledCoins;

    // Start is called before the first frame update
    void Start()
    {
        pooledCoins = new List<GameObject>();
        for (int i = 0; i < pooledAmt; i++)
        {
            GameObject obj = (GameObject)Instantiate(pooledCoin);
            obj.SetActive(false);
            pooledCoins.Add(obj);
        }
    }

    public GameObject GetPooledCoins()
    {
        for (int i = 0; i < pooledCoins.Count; i++)
        {
            if (!pooledCoins[i].activeInHierarchy)
            {
                return pooledCoins[i];
            }
        }

        // When no coin is free, the pool grows by one, so this never returns null.
        GameObject obj = (GameObject)Instantiate(pooledCoin);
        obj.SetActive(false);
        pooledCoins.Add(obj);
        return obj;
    }
}
