/*
 * Returns the inherited GetPooledCoins result under the name GetPooledpooledNewMap1.
 */
using UnityEngine;

public class NewMap1Pooling : CoinPooling
{
    public GameObject GetPooledpooledNewMap1()
    {
        return GetPooledCoins();
    }
}
