using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void MainMenuShowsBalancesAndItsStoreButtonOpensTheStore()
    {
        PlayerPrefs.SetInt("CoinHolder", 120);
        PlayerPrefs.SetInt("TokenHolder", 7);
        Game.Start("Main Menu 2");
        Game.Run(0.1f);
        var menu = Find<SceneLoader>();
        Assert.Equal("120", menu.Cointext.text);
        Assert.Equal("7", menu.Tokentext.text);

        menu.Store();
        Game.Run(0.1f);
        Assert.Equal("Store", Game.Scene);
    }
}
