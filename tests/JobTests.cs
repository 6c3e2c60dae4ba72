/*
 * Tests the game scripts with xUnit by calling their Unity messages through reflection, then
 * reading PlayerPrefs and component flags. PlayerPrefs is one static store shared by every test,
 * so each test seeds the keys it reads, and parallel runs are turned off. The tests cover the ad
 * toggle, the reward listener, the three coin unlocks, and the character-two badge and label.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Finds public or private instance methods, so private Awake and Update can be called. The
    /// named method must exist, and args are passed straight through as its parameters.
    /// </summary>
    static void Send(object script, string message, params object[] args)
    {
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(script, args);
    }

    [Fact]
    public void ChangeAdsTurnsAdsOffOnce()
    {
        PlayerPrefs.SetInt("adControl", 0);
        var ads = new AdsButton { adImage = new Image(), On = new Sprite(), Off = new Sprite() };
        Send(ads, "Awake");
        Send(ads, "Update");
        Assert.Same(ads.On, ads.adImage.sprite);

        // A second ChangeAds must keep adControl at 1 and the Off sprite, so the toggle only ever
        // turns ads off.
        ads.ChangeAds();
        Send(ads, "Update");
        Assert.Equal(1, PlayerPrefs.GetInt("adControl"));
        Assert.Same(ads.Off, ads.adImage.sprite);

        ads.ChangeAds();
        Send(ads, "Update");
        Assert.Equal(1, PlayerPrefs.GetInt("adControl"));
        Assert.Same(ads.Off, ads.adImage.sprite);
    }

    [Fact]
    public void ApprovedRewardAddsFiftyCoinsEachTime()
    {
        PlayerPrefs.SetInt("Coins", 100);
        var listener = new AppLovinAdEventListener();
        // Two approved rewards on 100 coins must give 200, which is 50 each.
        Send(listener, "onAppLovinEventReceived", "REWARDAPPROVEDINFO");
        Send(listener, "onAppLovinEventReceived", "REWARDAPPROVEDINFO");
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
    }

    [Theory]
    [InlineData("LOADEDREWARDED", false)]
    [InlineData("LOADREWARDEDFAILED", false)]
    [InlineData("HIDDENREWARDED", true)]
    [InlineData("CLICKED", false)]
    public void OtherEventsLeaveCoinsAloneAndHiddenLoadsTheNextVideo(string ev, bool requested)
    {
        PlayerPrefs.SetInt("Coins", 100);
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Send(new AppLovinAdEventListener(), "onAppLovinEventReceived", ev);
        // The console is restored before the asserts, so later output goes back to the real
        // console.
        Console.SetOut(console);
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(requested, output.ToString().Contains("AppLovin: next rewarded video requested"));
    }

    static void Unlock(int level, int unlocked, int coins, Button button, Image image)
    {
        PlayerPrefs.SetInt($"level{level}Unlocked", unlocked);
        PlayerPrefs.SetInt("Coins", coins);
        // Any level other than 2 or 3 builds the level-4 script.
        MonoBehaviour script = level switch
        {
            2 => new level2CoinUnlock { level2Button = button, unlock2Image = image },
            3 => new Level3CoinUnlock { level3Button = button, unlock3Image = image },
            _ => new level4CoinUnlock { level4Button = button, unlock4Image = image },
        };
        // Awake runs before the unlock call and Update after it, the same order the harness uses.
        Send(script, "Awake");
        Send(script, $"unlockLevel{level}Coins");
        Send(script, "Update");
    }

    [Theory]
    [InlineData(2, 1500)]
    [InlineData(3, 3500)]
    [InlineData(4, 9000)]
    public void UnlockBuysTheLevel(int level, int cost)
    {
        var button = new Button();
        var image = new Image();
        // For example, level 3 starts with 4000 coins. Buying at 3500 must leave 500, set the
        // flag, and disable both the button and the image.
        Unlock(level, 0, cost + 500, button, image);
        Assert.Equal(1, PlayerPrefs.GetInt($"level{level}Unlocked"));
        Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
        Assert.False(button.enabled);
        Assert.False(image.enabled);
    }

    [Theory]
    [InlineData(2, 1500)]
    [InlineData(3, 3500)]
    [InlineData(4, 9000)]
    public void UnlockWithExactlyTheCostChangesNothing(int level, int cost)
    {
        var button = new Button();
        var image = new Image();
        // Having coins equal to the price must not buy the level, so a purchase needs strictly
        // more coins than the cost.
        Unlock(level, 0, cost, button, image);
        Assert.Equal(0, PlayerPrefs.GetInt($"level{level}Unlocked"));
        Assert.Equal(cost, PlayerPrefs.GetInt("Coins"));
        Assert.True(button.enabled);
        Assert.True(image.enabled);
    }

    [Theory]
    [InlineData(2, 1500)]
    [InlineData(3, 3500)]
    [InlineData(4, 9000)]
    public void UnlockAlreadySavedCostsNothing(int level, int cost)
    {
        // When the flag is already 1, the call must leave the coins untouched.
        Unlock(level, 1, cost + 500, new Button(), new Image());
        Assert.Equal(cost + 500, PlayerPrefs.GetInt("Coins"));
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(0, true)]
    public void CoinBadgeShowsUntilCharacterTwoIsBought(int purchased, bool shown)
    {
        // A flag of 1 hides the coin badge, and 0 shows it.
        PlayerPrefs.SetInt("player2Purchased", purchased);
        var badge = new characterPurchased { coin = new Image() };
        Send(badge, "Awake");
        Send(badge, "Update");
        Assert.Equal(shown, badge.coin.enabled);
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(0, true)]
    public void PriceLabelShowsUntilCharacterTwoIsBought(int purchased, bool shown)
    {
        PlayerPrefs.SetInt("player2Purchased", purchased);
        var label = new characterPurchased2Text { text = new Text() };
        Send(label, "Awake");
        Send(label, "Update");
        Assert.Equal(shown, label.text.enabled);
    }

    [Fact]
    public void PurchaseSavedAfterAwakeShowsAfterTheNextAwake()
    {
        PlayerPrefs.SetInt("player2Purchased", 0);
        var badge = new characterPurchased { coin = new Image() };
        var label = new characterPurchased2Text { text = new Text() };
        Send(badge, "Awake");
        Send(label, "Awake");
        // Saving the purchase after Awake must not hide anything on the next Update, which shows
        // the flag is read in Awake. Only the second Awake hides both.
        PlayerPrefs.SetInt("player2Purchased", 1);
        Send(badge, "Update");
        Send(label, "Update");
        Assert.True(badge.coin.enabled && label.text.enabled);

        Send(badge, "Awake");
        Send(label, "Awake");
        Send(badge, "Update");
        Send(label, "Update");
        Assert.False(badge.coin.enabled || label.text.enabled);
    }
}
