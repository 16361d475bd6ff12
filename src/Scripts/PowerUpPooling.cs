/*
 * Returns the inherited GetPooledCoins result under the name GetPooledx2PowerUp.
 */
using UnityEngine;

public class PowerUpPooling : CoinPooling
{
    public GameObject GetPooledx2PowerUp()
    {
        return GetPooledCoins();
    }
}
