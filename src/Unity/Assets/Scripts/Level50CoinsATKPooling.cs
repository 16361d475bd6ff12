using System.Collections.Generic;
using UnityEngine;
//-------------------------------
//This class is for level 50/60 for Pooling of the coin bullets that are homage to IoSTD
//-------------------------------
public class Level50CoinsATKPooling : MonoBehaviour
{
    //Code for generating each Pooled ATKcoin
    public GameObject pooledLevel50CoinsATK;
    public int pooledAmount;
    List<GameObject> pooledLevel50CoinsATKs;

    // Use this for initialization
    void Start()
    {
        pooledLevel50CoinsATKs = new List<GameObject>();
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject obj = (GameObject)Instantiate(pooledLevel50CoinsATK);
            obj.SetActive(false);
            pooledLevel50CoinsATKs.Add(obj);
        }
    }

    public GameObject GetPooledpooledLevel50CoinsATK()
    {
        for (int i = 0; i< pooledLevel50CoinsATKs.Count; i++)
        {
            if (!pooledLevel50CoinsATKs[i].activeInHierarchy)
            {
                return pooledLevel50CoinsATKs[i];
            }

        }
        GameObject obj = (GameObject)Instantiate(pooledLevel50CoinsATK);
        obj.SetActive(false);
        pooledLevel50CoinsATKs.Add(obj);
        return obj;
    }
}
