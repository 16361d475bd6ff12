/*
 * Returns the inherited GetPooledCoins result under the name GetPooledXoins.
 */
using UnityEngine;

public class XoinPooling : CoinPooling
{
    public GameObject GetPooledXoins()
    {
        return GetPooledCoins();
    }
}
