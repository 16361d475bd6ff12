/*
 * Checks that Level 1 places its pooled buildings and coin groups below the falling player, and
 * that deactivated ones are reused without any pool growing. Pooled reads CoinPooling's private
 * pooledCoins list through reflection. NewMap1Pooling and XoinPooling are passed to it, which the
 * language allows only because both convert to CoinPooling.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PoolingTests : GameTest
{
    static List<GameObject> Pooled(CoinPooling pool)
    {
        return (List<GameObject>)typeof(CoinPooling).GetField("pooledCoins", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pool);
    }

    [Fact]
    public void LevelGeneratorPlacesPooledPlatformsAndCoinsAheadOfTheFallingPlayerAndReusesInactiveOnes()
    {
        PlayerPrefs.SetInt("TutorialDone", 1);
        PlayerPrefs.SetInt("progressSlider", 1);
        Game.Start("Level 1");
        Game.Run(3f);

        var player = Find<Level1PlayerController>().transform;
        var pools = Object.FindObjectsOfType<NewMap1Pooling>();
        var placed = pools.SelectMany(Pooled).Where(b => b.activeSelf).ToList();
        Assert.NotEmpty(placed);
        // At least one building is more than 5 units below the player, that is, ahead of its fall.
        Assert.Contains(placed, b => b.transform.position.y < player.position.y - 5f);
        var coinGroups = GameObject.FindGameObjectsWithTag("Xoinny");
        Assert.NotEmpty(coinGroups);
        Assert.Contains(coinGroups, g => Object.FindObjectsOfType<XoinPooling>().Any(p => Pooled(p).Contains(g)));

        foreach (var building in placed) building.SetActive(false);
        // The pools' total size after every placed building is switched off.
        int made = pools.Sum(p => Pooled(p).Count);
        Game.Run(1.5f);
        // After 1.5 s the total is unchanged and an old building is active again below the player,
        // so it was reused rather than created.
        Assert.Equal(made, pools.Sum(p => Pooled(p).Count));
        Assert.Contains(placed, b => b.activeSelf && b.transform.position.y < player.position.y);
    }
}
