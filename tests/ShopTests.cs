/*
 * Checks the menu, the coin display, the earn and subscribe rewards, and the weapon and character
 * shops. Each test boots fresh through Play with a saved balance, taps buttons by name, and reads
 * back saved prefs, texts and whether buttons are interactable. Some tests continue the same run
 * with Game.Run after death, restart or menu taps, to show what survives a scene rebuild.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu, coins and both shops.</summary>
public class ShopTests
{
    /// <summary>
    /// Shop buttons are interactable only while the balance covers their price and the item is not
    /// already equipped or owned.
    /// </summary>
    static bool On(string button) => Play.Get<Button>(button).interactable;

    [Fact]
    public void PlayShowsLoadingAndLoadsTheGameAfterThreeSeconds()
    {
        Play.Run();
        Assert.Equal("", Play.Get<Text>("LoadingText").text);
        // The clock times here are 0 and 1 for the two taps, then 2.8. The scene is still Menu at
        // 2.8 and becomes Game by 3.1, three seconds after the first tap, so the second tap does
        // not restart the countdown.
        Play.Run("tap Play", "wait 1", "tap Play", "wait 1.8");
        Assert.Equal("Menu", Engine.sceneName);
        var loading = Play.Get<Text>("LoadingText");
        // The alpha read now must differ a tenth of a second later, which shows the loading text
        // fades while it waits.
        float alpha = loading.color.a;
        Game.Run("wait 0.1");
        Assert.Equal("Loading...", loading.text);
        Assert.NotEqual(alpha, loading.color.a);
        Game.Run("wait 0.2");
        Assert.Equal("Game", Engine.sceneName);
    }

    [Fact]
    public void CoinBalanceIsShown()
    {
        Play.InGame(1234, "wait 0.04");
        Assert.Equal("$1234", Play.Get<Text>("Money").text);
        Assert.Equal("$1234", Play.Get<Text>("Coins").text);
    }

    [Fact]
    public void EarnButtonShowsTheAdAndPaysOncePerScene()
    {
        // Earning adds 100 to the 1400, giving 1500, and then disables the button. At 1500 the
        // AK47 is already affordable.
        string output = Play.InGame(1400, "tap EarnBtn");
        Assert.Contains("Interstitial ad shown", output);
        Assert.Equal(1500, Play.Pref("coinsPlayer"));
        Assert.False(On("EarnBtn"));
        Assert.True(On("AK47_btn"));
        // The restart rebuilds the scene, so the earn button is enabled again even at 0 coins.
        Play.InGame(0, Play.TwoHits.Append("tap RestartBtn").Append("wait 0.04").ToArray());
        Assert.True(On("EarnBtn"));
    }

    [Fact]
    public void SubscribeRewardsOnceAndTheButtonGoes()
    {
        // Subscribing pays 1000 coins, saves 15 under Aboneol and removes the button.
        string output = Play.Run("tap Subscribe", "wait 0.04");
        Assert.Contains("OpenURL http://www.youtube.com/c/examplechannel", output);
        Assert.Equal(1000, Play.Pref("coinsPlayer"));
        Assert.Equal(15, Play.Pref("Aboneol"));
        Assert.Null(GameObject.Find("Subscribe"));
        // After a game, a death and the way back to the menu, the button stays gone and tapping
        // its name pays nothing more.
        foreach (string command in new[] { "tap Play", "wait 3.1" }.Concat(Play.TwoHits).Append("tap MenuBtn").Append("tap Subscribe"))
        {
            Game.Run(command);
        }
        Assert.Equal("Menu", Engine.sceneName);
        Assert.Null(GameObject.Find("Subscribe"));
        Assert.Equal(1000, Play.Pref("coinsPlayer"));
    }

    [Fact]
    public void WeaponShopSellsWhatTheBalanceCovers()
    {
        // At 6000 coins the four cheaper weapons are on and the three dearer ones off. Buying the
        // M4A1 for 2500 leaves 3500, which no longer covers the double barrel.
        Play.InGame(6000);
        Assert.True(On("Pistol_btn") && On("AK47_btn") && On("M4A1_btn") && On("DoubleBarrelS_btn"));
        Assert.False(On("Flamethrower_btn") || On("Sniper_btn") || On("Minigun_btn"));
        Assert.False(Play.Get<Image>("M4A1BUY").enabled);
        Game.Run("tap M4A1_btn");
        Assert.Equal(3500, Play.Pref("coinsPlayer"));
        Assert.Equal(10, Play.Pref("M4A1"));
        Assert.True(Play.Get<Image>("M4A1BUY").enabled);
        Assert.False(On("M4A1_btn") || On("DoubleBarrelS_btn"));
        var shoot = Play.Get<PlayerShoot>("Player");
        Assert.True(shoot.m4a1.activeSelf && !shoot.pistol.activeSelf && !shoot.ak47.activeSelf);
        Game.Run("wait 0.02");
        Assert.Equal("35", Play.Get<Text>("Ammo").text);
        Assert.Equal(8, shoot.currentWeapon.fireRate);
        // Switching back to the pistol costs nothing and turns its own button off while it is
        // equipped.
        Game.Run("tap Pistol_btn");
        Assert.True(shoot.pistol.activeSelf && !shoot.m4a1.activeSelf);
        Assert.Equal(11, shoot.currentWeapon.ammo);
        Assert.Equal(3500, Play.Pref("coinsPlayer"));
        Assert.False(On("Pistol_btn"));
    }

    [Fact]
    public void PriceThresholdsAreInclusive()
    {
        // At exactly 2500 the M4A1 is on, so the price check includes equality; at 2499 it is off.
        // After the AK47 is bought, the balance falls below the M4A1's price.
        Play.InGame(2500);
        Assert.True(On("AK47_btn") && On("M4A1_btn"));
        Assert.False(On("DoubleBarrelS_btn"));
        Game.Run("tap AK47_btn");
        Assert.False(On("M4A1_btn"));
        Play.InGame(2499);
        Assert.False(On("M4A1_btn"));
        Assert.True(On("AK47_btn"));
    }

    [Fact]
    public void RestartKeepsCoinsAndBoughtWeaponsAndTheMenuButtonLeaves()
    {
        string[] buyAndDie = new[] { "tap M4A1_btn" }.Concat(Play.TwoHits).Append("tap RestartBtn").Append("wait 0.04").ToArray();
        // After death and restart the coins stay 0, but the M4A1 is unequipped and its image
        // hidden. Tapping it again charges nothing and moves the pref from 10 to 20.
        Play.InGame(2500, buyAndDie);
        var shoot = Play.Get<PlayerShoot>("Player");
        Assert.False(shoot.m4a1.activeSelf || shoot.pistol.activeSelf);
        Assert.False(Play.Get<Image>("M4A1BUY").enabled);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Play.Pref("coinsPlayer"));
        Game.Run("tap M4A1_btn");
        Assert.Equal(0, Play.Pref("coinsPlayer"));
        Assert.Equal(20, Play.Pref("M4A1"));
        foreach (string command in Play.TwoHits.Append("tap MenuBtn").Append("wait 0.02"))
        {
            Game.Run(command);
        }
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Fact]
    public void CharacterShopShowsBuysOnceAndApplies()
    {
        Play.InGame(5000);
        var shop = Play.Get<KarakterManager>("KarakterManager");
        // Buy and Close start disabled. Picking Farmer shows only its model and enables both.
        Assert.False(shop.BuyBtn.interactable || shop.CloseBtn.interactable);
        Game.Run("tap FarmerBtn");
        Assert.True(shop.Farmer.activeSelf && !shop.Boss.activeSelf && !shop.Sheriff.activeSelf);
        Assert.True(shop.BuyBtn.interactable && shop.CloseBtn.interactable);
        // The Farmer costs 1500 (5000 to 3500) and is saved as 10 under FarmerPrefs.
        Game.Run("tap BuyBtn");
        Assert.Equal(3500, Play.Pref("coinsPlayer"));
        Assert.Equal(10, Play.Pref("FarmerPrefs"));
        // Selecting another character and then the owned Farmer again applies speed 5 and damage
        // 10. A second Buy does not charge again.
        Game.Run("tap PrisonerBtn");
        Game.Run("tap FarmerBtn");
        var player = Play.Get<PlayerController>("Player");
        Assert.Equal((5f, 10), (player.speed, player.damage));
        Game.Run("tap BuyBtn");
        Assert.Equal(3500, Play.Pref("coinsPlayer"));
        // The Sheriff is not affordable at 5000. After the AK47 purchase from 2500, the Farmer's
        // 1500 is not covered either.
        Play.InGame(5000, "tap SheriffBtn");
        Assert.False(Play.Get<KarakterManager>("KarakterManager").BuyBtn.interactable);
        Assert.Equal(0, Play.Pref("SheriffPrefs"));
        Play.InGame(2500, "tap AK47_btn", "tap FarmerBtn");
        Assert.False(Play.Get<KarakterManager>("KarakterManager").BuyBtn.interactable);
    }
}
