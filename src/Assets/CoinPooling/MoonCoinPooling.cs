/*
 * Keeps a list of reusable copies of one prefab, with pooledAmt inactive copies made at Start.
 * GetPooledMoonCoins returns the first inactive copy, and the caller must activate it or the same
 * object is returned again on the next call.
 */
using System.Collections.Generic;
using UnityEngine;

public class MoonCoinPooling : MonoBehaviour
{
    public GameObject pooledMoonCoin;
    public int pooledAmt;

    private List<GameObject> pooledMoonCoins;

   
    // Start is called before the first frame update
    void Start()
    {
        pooledMoonCoins = new List<GameObject>();

        for (int i = 0; i < pooledAmt; i++)
        {
            GameObject moonCoin = (GameObject)Instantiate(pooledMoonCoin);
            moonCoin.SetActive(false);
            pooledMoonCoins.Add(moonCoin);
        }


    }

   

    public GameObject GetPooledMoonCoins()
    {
        for (int i = 0; i<pooledMoonCoins.Count; i++)
        {
            if (!pooledMoonCoins[i].activeInHierarchy)
            {

                return pooledMoonCoins[i];
            }
        }

        // When every copy is active, the pool grows by one copy rather than failing.
        GameObject moonCoin = (GameObject)Instantiate(pooledMoonCoin);
        moonCoin.SetActive(false);
        pooledMoonCoins.Add(moonCoin);


        return moonCoin;

    }


    
}
