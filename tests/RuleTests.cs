// The rules the jobs rest on: ranges, costs and their free cases, the store's answers, offline panels,
// the daily reward, the time locks, the combo, the session's once-only offers and low memory.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

/// <summary>
/// Tests the game's menu and gameplay rules by driving the real scene through Host: Launch starts a
/// run, Do fires named button actions in order, and Text, On, Obj, Cash and PlayerPrefs read back
/// what the player would see and what was saved. Approve(true) lets store purchases succeed.
/// Without it they are expected to be declined. Relaunch with an optional setup step comes after
/// saved values are written, where a later check depends on them surviving a restart. Several tests
/// reach the store from an editing screen to check that unsaved edits are undone there.
/// </summary>
public class MenuRules
{
    [Fact]
    public void SuspensionAndPackRangesHoldAtTheirEnds()
    {
        Launch();
        // Pressing minus at the start checks the lower ends: camber stops at 0 and height at 1.
        // Twelve plus presses then go past the top, which must hold at 10, 10 and 5.
        Do("MenutoSuspension", "FCMinus", "RCMinus", "VHMinus");
        Assert.Equal(new[] { "0", "0", "1" }, new[] { Text("FrontCamberTextPlace"), Text("RearCamberTextPlace"), Text("vehicleheightTextPlace") });
        for (int i = 0; i < 12; i++)
            Do("FCPlus", "RCPlus", "VHPlus");
        Assert.Equal(new[] { "10", "10", "5" }, new[] { Text("FrontCamberTextPlace"), Text("RearCamberTextPlace"), Text("vehicleheightTextPlace") });
        // Seven left presses from the first pack cannot go below pack 0, and seven right presses
        // stop at pack 5, the last one.
        for (int i = 0; i < 7; i++)
            Do("PackLeft");
        Assert.True(On("CarPacks[0]") && On("PackPrices[0]") && !On("CarPacks[1]"));
        for (int i = 0; i < 7; i++)
            Do("PackRight");
        Assert.True(On("CarPacks[5]") && !On("CarPacks[4]"));
    }

    [Fact]
    public void EachCostNeedsTheCashAndNothingIsSavedWithout()
    {
        Launch();
        // Buying the second car and saving one camber step uses up the starting cash exactly, so
        // Cash reads 0 afterwards.
        Do("Menutogarage", "garageRight", "CarBuyButton", "Garagetomenu");
        Do("MenutoSuspension", "FCPlus", "SusPensionSave", "suspensiontomenu");
        Assert.Equal(0, Cash);
        // A second camber save with no cash must show NotEnoughCash and keep the saved value at 1
        // from the first save. The paint and wheel saves that follow must also keep their old
        // values, 4 and 2, and cost nothing.
        Do("MenutoSuspension", "FCPlus", "SusPensionSave");
        Assert.True(On("NotEnoughCash"));
        Do("suspensiontomenu");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2fcv"));
        Do("MenutoPaint", "Painttobody", "ColorClicked 1", "SpraySave", "PainttoMenu", "PainttoMenu");
        Assert.Equal(4, PlayerPrefs.GetInt("Car2bc"));
        Do("MenutoWheel", "WheeltypeButtonClicked 5", "wheelWithsave", "WheeltoMenu");
        Assert.Equal(2, PlayerPrefs.GetInt("Car2wv"));
        Assert.Equal(0, Cash);
    }

    [Fact]
    public void FreeSuspensionWheelsAndPaintCostNothing()
    {
        Launch();
        Approve(true);
        // Buying the three free options turns all three cost labels to Free. After LangPlus the
        // label shows that language's word, so the label is tied to the language too.
        Do("CallfreeSus", "CallFreeWheels", "CallFreeColor");
        Assert.Equal(new[] { "Free", "Free", "Free" }, new[] { Text("SusCostPlace"), Text("WheelCostPlace"), Text("PaintCostPlace") });
        Do("LangPlus");
        Assert.Equal("自由", Text("SusCostPlace"));
        Do("MenutoSuspension", "VHPlus", "SusPensionSave", "suspensiontomenu");
        Do("MenutoPaint", "Painttobody", "ColorClicked 7", "SpraySave", "PainttoMenu", "PainttoMenu");
        Do("MenutoWheel", "WheeltypeButtonClicked 4", "wheelWithsave", "WheeltoMenu");
        // Height, paint and wheel changes all save under Car1 while the cash stays at the 13000
        // start.
        Assert.Equal(13000, Cash);
        Assert.Equal(new[] { 2, 7, 4 }, new[] { PlayerPrefs.GetInt("Car1hv"), PlayerPrefs.GetInt("Car1bc"), PlayerPrefs.GetInt("Car1wv") });
    }

    [Fact]
    public void LeavingForTheStoreRestoresUnsavedChanges()
    {
        Launch();
        MyMenu menu = Menu;
        // StoreOption2 leaves the suspension screen mid-edit, so the unsaved camber step must fall
        // back to 0. The paint and wheel steps below check the same for an unsaved colour and an
        // unsaved wheel.
        Do("MenutoSuspension", "FCPlus", "StoreOption2");
        Assert.Equal("0", Text("FrontCamberTextPlace"));
        Do("StoreToMenu", "MenutoPaint", "Painttobody", "ColorClicked 6", "StoreOption2");
        Assert.Equal(menu.BodyColors[0], menu.CarsBodyMaterial[0].color);
        Do("StoreToMenu", "MenutoWheel", "WheeltypeButtonClicked 0", "StoreOption2");
        Assert.True(On("otherWheels[0]") && On("StoreWindow") && !On("WheelScreen"));
        // Leaving the garage for the store must show the first car again and must not buy the one
        // browsed to.
        Do("StoreToMenu", "Menutogarage", "garageRight", "StoreOption2");
        Assert.True(On("Cars[0]") && !On("Cars[1]"));
        Assert.Equal(13000, Cash);
    }

    /// <summary>
    /// Every store action the game exposes. Each one must log a decline when purchases are not
    /// approved.
    /// </summary>
    static readonly string[] Products =
    {
        "Call50K", "Call150K", "Call350K", "CallCar", "CallfreeSus", "CallFreeWheels", "CallFreeColor", "CallRemoveads",
        "CallEveryThing", "CallBuyAllCars", "unlimitedTimeCall", "MainPackCaller",
    };

    [Fact]
    public void TheStoreDeclinesEachUnpaidPurchase()
    {
        Launch();
        Do("Menutogarage", "garageRight");
        Dictionary<string, string> before = Saved();
        foreach (string product in Products)
            Assert.Contains(Do(product), l => l.Contains("PaymentDeclined"));
        // Direct grant calls made after the declines must still leave every saved key as it was.
        Do("Give50K", "GiveAllCars", "TimeClicked2 -2", "GiveUnlimitedTime");
        Assert.Equal(before, Saved());
        // Car 2 is still locked and for sale, and free suspension was never granted.
        Assert.True(On("BuyButton") && On("Locks[1]"));
        Assert.NotEqual("Free", Text("SusCostPlace"));
    }

    /// <summary>
    /// Snapshots the store-related saved ints as strings. Range(2, 15) yields Car2 through Car16,
    /// so the snapshot holds 6 + 15 = 21 keys.
    /// </summary>
    static Dictionary<string, string> Saved()
    {
        string[] keys = { "mycash", "NoADS", "Time", "freesuspension", "freewheels", "freepaint" };
        return keys.Concat(Enumerable.Range(2, 15).Select(i => "Car" + i)).ToDictionary(k => k, k => PlayerPrefs.GetInt(k).ToString());
    }

    [Fact]
    public void EachApprovedPurchaseGivesWhatWasBought()
    {
        Launch();
        Approve(true);
        Do("Call50K", "Call150K", "Call350K");
        // 13000 + 50000 + 150000 + 350000 = 563000.
        Assert.Equal(563000, Cash);
        Do("Menutogarage", "garageRight", "CallCar");
        Assert.True(PlayerPrefs.GetInt("Car2") == 1 && PlayerPrefs.GetInt("Car3") == 0 && !On("BuyButton"));
        Do("unlimitedTimeCall");
        Assert.All(Menu.Locks, l => Assert.False(l.activeSelf));
        // Starting from pack 0, three purchases with a right step between them buy packs 0, 1 and
        // 2. Together they add 250000 cash and unlock cars 3 to 7, but not car 9.
        for (int i = 0; i < 7; i++)
            Do("PackLeft");
        Do("MainPackCaller", "PackRight", "MainPackCaller", "PackRight", "MainPackCaller");
        Assert.Equal(563000 + 250000, Cash);
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 0 }, new[] { 3, 4, 5, 6, 7, 9 }.Select(i => PlayerPrefs.GetInt("Car" + i)));
        Do("CallBuyAllCars");
        Assert.Equal(1, PlayerPrefs.GetInt("Car16"));
        Assert.Equal(1, PlayerPrefs.GetInt("NoADS"));
        // A fresh Launch checks that the everything bundle alone unlocks the last car and makes
        // wheels free.
        Launch();
        Approve(true);
        Do("CallEveryThing");
        Assert.Equal(1, PlayerPrefs.GetInt("Car16"));
        Assert.Equal("Free", Text("WheelCostPlace"));
    }

    [Fact]
    public void RemovedAdsShowNoInterstitialOrBanner()
    {
        Launch();
        Approve(true);
        Do("CallRemoveads");
        // The ad removal must carry over a Relaunch, and neither the banner nor the interstitial
        // shown on pause may appear.
        Relaunch();
        Assert.False(Traced("log: banner ad shown"));
        var output = Do("MenuToMode", "MenutoTime", "TimeClicked 120", "GaragetoBehave", "BehaveClicked 0", "PauseClicked");
        Assert.DoesNotContain("log: interstitial ad shown", output);
    }

    [Fact]
    public void RestoreHandsBackOwnedProductsOnApplePlatformsOnly()
    {
        Launch(() => Device.platform = RuntimePlatform.IPhonePlayer);
        Approve(true);
        // Restore on iPhone re-reports the owned free-wheels item but not the consumed cash pack.
        // Cash therefore stays at 13000 + 50000 = 63000, with nothing added twice.
        Do("Call50K", "CallFreeWheels");
        var restored = Do("Arestore");
        Assert.Contains("log: ProcessPurchase: PASS. Product: 'com.syrovex.free.wheels'", restored);
        Assert.DoesNotContain("log: ProcessPurchase: PASS. Product: 'com.syrovex.fifty.k.cash'", restored);
        Assert.Equal(63000, Cash);
        // On the default platform the same restore must log that it is unsupported.
        Launch();
        Approve(true);
        Do("CallFreeWheels");
        Assert.Contains("log: RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", Do("Arestore"));
    }

    [Fact]
    public void DailyRewardLightsOncePerDayAndEndsWithFreeThings()
    {
        Launch();
        // After one claim and a restart, the red sign is off and neither reward button can be
        // clicked again that day.
        Do("MenuToDailyReward", "ClaimClic 0");
        Relaunch();
        Assert.False(On("RedSignforDailyRewards"));
        Assert.Contains("DailyRewardButtons[0] is not clickable", Do("MenuToDailyReward", "ClaimClic 0"));
        Assert.Contains("DailyRewardButtons[1] is not clickable", Do("ClaimClic 1"));
        Relaunch(() =>
        {
            // With ClaimValue 4 and PlayDate two days back, button 5 can be claimed, which grants
            // free suspension. Cash then stands 2000 above the 13000 start.
            PlayerPrefs.SetInt("ClaimValue", 4);
            PlayerPrefs.SetString("PlayDate", Convert.ToString(DateTime.Now.AddDays(-2)));
        });
        Do("MenuToDailyReward", "ClaimClic 5");
        Assert.Equal(1, PlayerPrefs.GetInt("freesuspension"));
        Assert.Equal("Free", Text("SusCostPlace"));
        Assert.Equal(15000, Cash);
    }

    [Fact]
    public void TheCarPackOfferAndTheNameShowOnceASession()
    {
        Launch();
        // The pack offer appears after 3 seconds at the first menu. After a full game and a return
        // to the menu, neither it nor the name prompt may show again.
        Do("wait 3");
        Assert.True(On("CarPackWindow"));
        Do("MenuToMode", "MenutoTime", "TimeClicked 120", "GaragetoBehave", "BehaveClicked 0", "Gotomenu", "wait 3");
        Assert.False(On("CarPackWindow") || On("usernameObj"));
    }

    [Fact]
    public void LowMemorySwitchesTheListedThings()
    {
        // At 1024 MB the listed objects are switched, light shadows are turned off and the inner
        // camera's far clip drops to 160. At 2048 MB the particles stay on and the far clip is
        // 180.
        Launch(() => Device.memorySize = 1024);
        Assert.True(!On("PArticlees") && !On("ThingstoTurnoff[0]") && On("ThingstoturnOn[1]"));
        ToGameplay();
        Assert.Equal(LightShadows.None, Obj("Dirextion").GetComponent<Light>().shadows);
        Assert.Equal(160, Obj("InnerCamera").GetComponent<UnityEngine.Camera>().farClipPlane);
        Launch(() => Device.memorySize = 2048);
        Assert.True(On("PArticlees"));
        ToGameplay();
        Assert.Equal(180, Obj("InnerCamera").GetComponent<UnityEngine.Camera>().farClipPlane);
    }
}

/// <summary>
/// Covers time unlocking, the double-cash panel when no ad is available, and resetting an upright
/// car.
/// </summary>
public class GameplayRules
{
    [Fact]
    public void EachTimeCompletedUnlocksTheNextUpToUnlimited()
    {
        Launch();
        // On a fresh save only the first time button can be clicked.
        Assert.Equal(new[] { true, false }, new[] { 0, 1 }.Select(i => Obj("TimeButtons[" + i + "]").GetComponent<Button>().interactable));
        Relaunch(() => PlayerPrefs.SetInt("Time", 6));
        // With Time at 6, the unlimited button (index 7) is still locked. Finishing the 480-second
        // run, with the wait running 2 seconds past it, raises Time to 7 and shows the rate
        // prompt.
        Assert.Contains("TimeButtons[7] is not clickable", Do("MenuToMode", "MenutoTime", "TimeClicked -2"));
        Do("TimeClicked 480", "GaragetoBehave", "BehaveClicked 0", "wait 482");
        Assert.True(On("CompletePanel") && On("RateusMain"));
        Assert.Equal(7, PlayerPrefs.GetInt("Time"));
        // Unlimited time then plays without a complete panel after 10 seconds.
        Do("Next", "TimeClicked -2", "GaragetoBehave", "BehaveClicked 0", "wait 10");
        Assert.False(On("CompletePanel") || On("TimeParent"));
    }

    [Fact]
    public void WithoutAnAdNothingIsDoubled()
    {
        Launch();
        ToGameplay();
        // Without an ad, asking to double shows Adnotava and keeps the 300 earned. Cash becomes
        // 13000 + 300 = 13300, and the notice hides again after 2 seconds.
        Do("crash 30", "wait 122", "offline", "DoublecashCaller");
        Assert.True(On("Adnotava"));
        Assert.Equal("300", Text("EarnedScorePlace"));
        Assert.Equal(13300, Cash);
        Do("wait 2");
        Assert.False(On("Adnotava"));
    }

    [Fact]
    public void AnUprightCarNeedsNoResetAndShowsNoAd()
    {
        Launch();
        ToGameplay();
        Do("wait 2");
        // The reset animator stays off for a car still on its wheels, and ResetCar shows no
        // interstitial.
        Assert.False(Obj("ResetAnim").GetComponent<Animator>().enabled);
        Assert.DoesNotContain("log: interstitial ad shown", Do("ResetCar"));
    }
}
