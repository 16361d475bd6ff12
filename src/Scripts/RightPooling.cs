/*
 * Returns the inherited GetPooledCoins result under the name GetPooledObject.
 */
using UnityEngine;

public class RightPooling : CoinPooling
{
    public GameObject GetPooledObject()
    {
        return GetPooledCoins();
    }
}
