// One short test a job (../shared/JOBS.md), played through the scenes as the example host builds them.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;
using static Host;

public class MenuJobs
{
    /// <summary>
    /// Start cash is 13000 with the first car owned. The second car costs 10000, so buying it
    /// leaves 3000. After a relaunch on the same prefs file, both that cash and the new car on show
    /// remain.
    /// </summary>
    [Fact]
    public void FirstLaunch()
    {
        Launch();
        Assert.Equal(13000, Cash);
        Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
        Assert.Equal(3, PlayerPrefs.GetInt("Car2rv"));
        Assert.NotEqual("", PlayerPrefs.GetString("PlayDate"));
        Assert.Equal("13000", Text("mycashPlace"));
        Assert.True(On("Cars[0]") && On("usernameObj") && !On("CarPackWindow"));
        // The car pack offer appears only after a second, and by three seconds in all the name box
        // is gone.
        Do("wait 1");
        Assert.True(On("CarPackWindow"));
        Do("wait 2");
        Assert.False(On("usernameObj"));
        Do("Menutogarage", "garageRight", "CarBuyButton");
        Relaunch();
        Assert.Equal(3000, Cash);
        Assert.Equal("3000", Text("mycashPlace"));
        Assert.True(On("Cars[1]"));
    }

    [Fact]
    public void Navigate()
    {
        Launch();
        // Each row holds the opening command, the closing command and the window. Opening must
        // show the window and hide the main menu, and closing must reverse both.
        string[][] windows =
        {
            new[] { "MenuToMode", "ModeToMenu", "ModeScreen" }, new[] { "Menutogarage", "Garagetomenu", "GarageScreen" },
            new[] { "MenutoSettings", "SettingstoMenu", "SettingsWindow" }, new[] { "MenuToDailyReward", "DailyRewardToMenu", "DailyRewardWindow" },
            new[] { "MenuToQuit", "QuitToMenu", "QuitWindow" }, new[] { "MenuToStore", "StoreToMenu", "StoreWindow" },
            new[] { "RateUs", "RateUsBackCall", "RateUsScreen" }, new[] { "MenutoSuspension", "suspensiontomenu", "SuspensionScreen" },
            new[] { "MenutoPaint", "PainttoMenu", "PaintScreen" }, new[] { "MenutoWheel", "WheeltoMenu", "WheelScreen" },
        };
        foreach (string[] w in windows)
        {
            Do(w[0]);
            Assert.True(On(w[2]) && !On("MainmenuScreen"), w[0]);
            Do(w[1]);
            Assert.True(!On(w[2]) && On("MainmenuScreen"), w[1]);
        }
        // The camera moves to its time-screen spot over time, so after 6 s it must be within 1
        // unit of CamPos2.
        Do("MenuToMode", "MenutoTime", "wait 6");
        Assert.True(On("TimeScreen"));
        Assert.True((Menu.CameraTransform.position - Menu.CamPos2.position).magnitude < 1);
        Do("TimeClicked 120", "GaragetoBehave");
        Assert.True(On("BehaviourScreen"));
        // Going to the store from the behaviour step hides the garage and its continue button.
        Do("BehavetoGarage", "StoreOption2");
        Assert.True(On("StoreWindow") && !On("GarageScreen") && !On("ContinueButton"));
    }

    /// <summary>
    /// One step right shows the second car's stats, a 10000 price and a reward button that needs
    /// three ads (3X).
    /// </summary>
    [Fact]
    public void BrowseCars()
    {
        Launch();
        Do("Menutogarage", "garageRight");
        Assert.True(On("Cars[1]") && On("CarsPower[1]") && On("CarsSpeed[1]") && On("CarsWeight[1]") && On("CarOriginalPrices[1]"));
        Assert.True(On("BuyButton") && On("CarRewardButton"));
        Assert.Equal("$10000", Text("PriceTagText"));
        Assert.Equal("3X", Text("CarRewardButtonText"));
        Assert.Equal(1, PlayerPrefs.GetInt("LastCar"));
        // Twenty steps right stop on Cars[15], the last of 16, and one more step prints no
        // indented line. Going left likewise stops on Cars[0], which shows no buy button since it
        // is owned.
        for (int i = 0; i < 20; i++)
            Do("garageRight");
        Assert.True(On("Cars[15]") && !On("Cars[14]"));
        Assert.DoesNotContain(Do("garageRight"), l => l.StartsWith("  "));
        for (int i = 0; i < 20; i++)
            Do("garageLeft");
        Assert.True(On("Cars[0]") && !On("BuyButton"));
        Assert.DoesNotContain(Do("garageLeft"), l => l.StartsWith("  "));
    }

    /// <summary>
    /// The bought car is stored as Car2, since keys count from 1, and becomes LastCar 2. The third
    /// car costs more than the 3000 left, so the error sound plays, NotEnoughCash shows, and
    /// nothing is spent or owned. The warning is gone within 5 s.
    /// </summary>
    [Fact]
    public void BuyCar()
    {
        Launch();
        Do("Menutogarage", "garageRight", "CarBuyButton");
        Assert.Equal(3000, Cash);
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.Equal(2, PlayerPrefs.GetInt("LastCar"));
        Assert.False(On("BuyButton"));
        var output = Do("garageRight", "CarBuyButton");
        Assert.Contains("sound: error", output);
        Assert.True(On("NotEnoughCash"));
        Assert.Equal(3000, Cash);
        Assert.Equal(0, PlayerPrefs.GetInt("Car3"));
        Do("wait 5");
        Assert.False(On("NotEnoughCash"));
    }

    /// <summary>
    /// The free cash video adds 5000 (13000 to 18000). The car reward counts down from 3X, and the
    /// third video watched gives the car and hides its button. Offline no ad is loaded, so Adnotava
    /// shows for under 2 s and no cash is given.
    /// </summary>
    [Fact]
    public void MenuRewardedAds()
    {
        Launch();
        Do("FreeCashRewardAdCall");
        Assert.Equal(18000, Cash);
        Assert.True(On("SuccessRewarded"));
        Do("Menutogarage", "garageRight", "CarRewardAdCall");
        Assert.Equal("2X", Text("CarRewardButtonText"));
        Do("CarRewardAdCall", "CarRewardAdCall");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.False(On("CarRewardButton"));
        Do("offline", "FreeCashRewardAdCall");
        Assert.True(On("Adnotava"));
        Assert.Equal(18000, Cash);
        Do("wait 2");
        Assert.False(On("Adnotava"));
    }

    /// <summary>
    /// Two front presses give camber 2, and one rear press gives camber 1. One height press shows 2
    /// and sets each wheel's suspension distance to 0.2. Saving costs 3000 (13000 to 10000) and
    /// stores Car1fcv, and an unsaved press is undone on leaving, back to 2 on both text and
    /// wheels.
    /// </summary>
    [Fact]
    public void Suspension()
    {
        Launch();
        Do("MenutoSuspension", "FCPlus", "FCPlus", "RCPlus", "VHPlus");
        Assert.Equal("2", Text("FrontCamberTextPlace"));
        Assert.Equal("1", Text("RearCamberTextPlace"));
        Assert.Equal("2", Text("vehicleheightTextPlace"));
        Assert.True(On("SaveButton"));
        RCC_CarControllerV3 car = Menu.Cars[0].GetComponent<RCC_CarControllerV3>();
        Assert.Equal(2, car.FrontLeftWheelCollider.camber);
        Assert.Equal(1, car.RearRightWheelCollider.camber);
        Assert.Equal(0.2f, car.RearLeftWheelCollider.wheelCollider.suspensionDistance, 3);
        Do("SusPensionSave");
        Assert.Equal(10000, Cash);
        Assert.Equal(2, PlayerPrefs.GetInt("Car1fcv"));
        Do("FCPlus", "suspensiontomenu");
        Assert.Equal("2", Text("FrontCamberTextPlace"));
        Assert.Equal(2, car.FrontRightWheelCollider.camber);
    }

    /// <summary>
    /// Colour 5 is applied to the body at once, and saving costs 4000 (13000 to 9000). A wheel
    /// colour left unsaved falls back to BodyColors[9] on leaving. Smoke colour 2 goes to every
    /// particle system under the car, and the smoke screen holds the gas button down.
    /// </summary>
    [Fact]
    public void Paint()
    {
        Launch();
        MyMenu menu = Menu;
        Do("MenutoPaint", "Painttobody", "ColorClicked 5");
        Assert.Equal(menu.BodyColors[5], menu.CarsBodyMaterial[0].color);
        Do("SpraySave");
        Assert.Equal(9000, Cash);
        Assert.Equal(5, PlayerPrefs.GetInt("Car1bc"));
        Do("PainttoMenu", "PainttoWheel", "ColorClicked 3");
        Assert.Equal(menu.BodyColors[3], menu.CarsWheelMaterial[0].color);
        Do("PainttoMenu");
        Assert.Equal(menu.BodyColors[9], menu.CarsWheelMaterial[0].color);
        Do("PainttoSmoke", "ColorClicked 2");
        Assert.All(menu.Cars[0].transform.GetComponentsInChildren<ParticleSystem>(), p => Assert.Equal(menu.BodyColors[2], p.startColor));
        Assert.True(Menu.RccuiObjGas.pressing);
    }

    /// <summary>
    /// Type 3 shows the other wheels, with WheelMeshes[2] on every Car1 mesh, and the car's front
    /// left wheel transform is that mesh's transform. Saving costs 5000 (13000 to 8000) and stores
    /// Car1wv 3, and previewing stock type 0 is undone on leaving.
    /// </summary>
    [Fact]
    public void Wheels()
    {
        Launch();
        MyMenu menu = Menu;
        Do("MenutoWheel", "WheeltypeButtonClicked 3");
        Assert.True(On("otherWheels[0]") && !On("StockWheels[0]") && On("WheelSaveButton"));
        Assert.All(menu.Car1Meshes, m => Assert.Same(menu.WheelMeshes[2], m.mesh));
        Assert.Same(menu.Car1Meshes[0].transform, menu.Cars[0].GetComponent<RCC_CarControllerV3>().FrontLeftWheelTransform);
        Do("wheelWithsave");
        Assert.Equal(8000, Cash);
        Assert.Equal(3, PlayerPrefs.GetInt("Car1wv"));
        Do("WheeltypeButtonClicked 0");
        Assert.True(On("StockWheels[0]") && !On("otherWheels[0]"));
        Do("WheeltoMenu");
        Assert.True(On("otherWheels[0]"));
    }

    /// <summary>
    /// Language 1 shows Chinese and the matching flag. Two steps down from 1 end on the Japanese
    /// entry, so stepping below 0 does not stop at 0. Graphics choice 2 sets quality level 5, and
    /// the graphics, controls and gearbox choices are each saved.
    /// </summary>
    [Fact]
    public void Settings()
    {
        Launch();
        Do("MenutoSettings", "LangPlus");
        Assert.Equal("中文", Text("translationtext[0]"));
        Assert.True(On("Flags[1]") && !On("Flags[0]"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lang"));
        Do("LangMinus", "LangMinus");
        Assert.Equal("日本語", Text("translationtext[0]"));
        Do("GraphicsQualityFunction 2", "ControlsFucntion 1", "GearBoxFunction 0");
        Assert.True(On("GraphicsSelected[2]") && On("ControlsSelected[1]") && On("GearBoxSelected[0]") && !On("GearBoxSelected[1]"));
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.Equal(new[] { 2, 1, 0 }, new[] { PlayerPrefs.GetInt("Gquality"), PlayerPrefs.GetInt("Controls"), PlayerPrefs.GetInt("GBox") });
    }

    /// <summary>
    /// PlayDate is stored as culture-formatted text, so the Thai-culture relaunch checks that a
    /// date written under US culture is still read as today. Day 0 pays 2000 (13000 to 15000) and
    /// can't be claimed twice. Backdating PlayDate by a day in the relaunch hook brings the sign
    /// back, and day 1 then pays 4000 (15000 to 19000).
    /// </summary>
    [Fact]
    public void DailyReward()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        Launch();
        Assert.True(On("RedSignforDailyRewards"));
        Do("MenuToDailyReward", "ClaimClic 0");
        Assert.Equal(15000, Cash);
        Assert.False(On("RedSignforDailyRewards"));
        Assert.Contains("DailyRewardButtons[0] is not clickable", Do("ClaimClic 0"));
        Assert.Equal(15000, Cash);
        CultureInfo.CurrentCulture = new CultureInfo("th-TH");
        Relaunch();
        Assert.False(On("RedSignforDailyRewards"));
        Relaunch(() => PlayerPrefs.SetString("PlayDate", Convert.ToString(DateTime.Now.AddDays(-1))));
        Assert.True(On("RedSignforDailyRewards"));
        Do("MenuToDailyReward", "ClaimClic 1");
        Assert.Equal(19000, Cash);
    }

    /// <summary>
    /// Picking star 2 colours the stars up to it, leaves star 3 white and opens the store page.
    /// After 2 s the player is thanked and Rated 1 is stored, and opening rating again shows
    /// AlreadyFeeded.
    /// </summary>
    [Fact]
    public void RateUs()
    {
        Launch();
        Do("RateUs", "RateStarsClicked 2");
        Assert.Equal(Menu.RateColor, Menu.StarsButton[2].GetComponent<UnityEngine.UI.Image>().color);
        Assert.Equal(Color.white, Menu.StarsButton[3].GetComponent<UnityEngine.UI.Image>().color);
        Assert.True(Traced("open: market://details?id=com.ralrevel.car.crashstunts"));
        Do("wait 2");
        Assert.True(On("ThankyouForFeedback") && !On("FullStarsPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));
        Do("RateUsBackCall", "RateUs");
        Assert.True(On("AlreadyFeeded"));
    }

    /// <summary>
    /// The store declines until Approve(true). After that, 50K adds 50000 (13000 to 63000) and
    /// remove ads sets NoADS 1. Offline, a purchase shows CheckInternet and grants no car.
    /// </summary>
    [Fact]
    public void MenuPurchases()
    {
        Launch();
        var output = Do("Call50K");
        Assert.Contains(output, l => l.Contains("PaymentDeclined"));
        Assert.Equal(13000, Cash);
        Approve(true);
        Do("Call50K", "CallRemoveads");
        Assert.Equal(63000, Cash);
        Assert.Equal(1, PlayerPrefs.GetInt("NoADS"));
        Do("offline", "CallEveryThing");
        Assert.True(On("CheckInternet"));
        Assert.Equal(0, PlayerPrefs.GetInt("Car16"));
    }

    [Fact]
    public void MenuPrices()
    {
        // Product ids are INAPP's public static strings whose names don't start with kProductID.
        // Before launch, the 31 of them get prices from 0.49 to 30.49 in field order, and the menu
        // must show them in that order, each text set to best fit.
        string[] products = typeof(INAPP).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Where(f => f.FieldType == typeof(string) && !f.Name.StartsWith("kProductID"))
            .Select(f => (string)f.GetValue(null)).ToArray();
        Launch(() =>
        {
            for (int i = 0; i < products.Length; i++)
                UnityEngine.Purchasing.StoreService.SetPrice(products[i], i + 0.49m);
        });
        Assert.Equal(31, products.Length);
        Assert.Equal(Enumerable.Range(0, 31).Select(i => "$" + i + ".49"), Menu.localpricesPlaces.Select(t => t.text));
        Assert.All(Menu.localpricesPlaces, t => Assert.True(t.resizeTextForBestFit));
    }

    /// <summary>
    /// On a fresh save the 180 s time is locked, and an unowned car blocks both the continue button
    /// and the behaviour choice. Starting with car 0 saves time 120 and behaviour 2, loads scene 2,
    /// shows an interstitial and hides the banner. Free mode 2 saves playtime -2 and shows no
    /// interstitial.
    /// </summary>
    [Fact]
    public void Play()
    {
        Launch();
        Do("MenuToMode", "MenutoTime");
        Assert.Contains("TimeButtons[1] is not clickable", Do("TimeClicked 180"));
        Do("TimeClicked 120", "garageRight");
        Assert.Contains("ContinueButton is not clickable", Do("GaragetoBehave"));
        Assert.Contains("BehaviourScreen is not clickable", Do("BehaveClicked 2"));
        Do("garageLeft", "GaragetoBehave");
        var output = Do("BehaveClicked 2");
        Assert.Equal(2, PlayerLoop.SceneIndex);
        Assert.Equal("Cars[0]", Game.PlayerCar.name);
        Assert.Equal(120f, PlayerPrefs.GetFloat("Gplaytime"));
        Assert.Equal(2, PlayerPrefs.GetInt("Behave"));
        Assert.Contains("log: interstitial ad shown", output);
        Assert.Contains("log: banner ad hidden", output);
        Do("Gotomenu");
        Assert.DoesNotContain("log: interstitial ad shown", Do("MenuToMode", "IsFreemode 2", "GaragetoBehave", "BehaveClicked 0"));
        Assert.Equal(-2f, PlayerPrefs.GetFloat("Gplaytime"));
        Assert.Equal(2, PlayerPrefs.GetInt("ISFreeMode"));
    }

    /// <summary>
    /// The platform set in the launch hook picks the social service: Android activates Play Games
    /// and iPhone uses Game Center. Either one is signed in at launch.
    /// </summary>
    [Fact]
    public void Leaderboard()
    {
        Launch(() => Device.platform = RuntimePlatform.Android);
        Assert.IsType<GooglePlayGames.PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
        Do("ShowLeaderBoardBtn_Click", "ShowAchievementBtn_Click");
        Assert.True(Traced("log: Play Games leaderboard shown") && Traced("log: Play Games achievements shown"));
        Launch(() => Device.platform = RuntimePlatform.IPhonePlayer);
        Assert.True(Social.localUser.authenticated);
        Do("ShowLeaderBoardBtn_Click");
        Assert.True(Traced("log: Game Center leaderboard shown"));
    }

    /// <summary>
    /// Liking opens the page and pays 10000 only 2 s later (13000 to 23000), and a second like pays
    /// nothing.
    /// </summary>
    [Fact]
    public void FacebookLike()
    {
        Launch();
        Do("FacebookPageLike");
        Assert.True(Traced("open: https://www.facebook.com/RalreVelGame/"));
        Assert.Equal(13000, Cash);
        Do("wait 2");
        Assert.Equal(23000, Cash);
        Do("FacebookPageLike", "wait 2");
        Assert.Equal(23000, Cash);
    }

    /// <summary>
    /// QuitYes asks the loop to quit, the same flag that ends the example host's command loop.
    /// </summary>
    [Fact]
    public void Quit()
    {
        Launch();
        Do("MenuToQuit", "QuitYes");
        Assert.True(PlayerLoop.QuitRequested);
        Assert.True(Traced("quit"));
    }
}

public class GameplayJobs
{
    /// <summary>
    /// Menu choices carry into the run. Controls 1 selects steering-wheel steering, gearbox 0 gives
    /// no semi-automatic gear and hides the gear box, behaviour 3 maps to Fun, and the language
    /// stays Chinese. A timed run shows the timer and cash, while free mode shows neither, nor the
    /// save button.
    /// </summary>
    [Fact]
    public void StartRun()
    {
        Launch();
        Do("MenutoSettings", "ControlsFucntion 1", "GearBoxFunction 0", "SettingstoMenu", "LangPlus");
        ToGameplay("120", "3");
        MyGameManager game = UnityEngine.Object.FindObjectOfType<MyGameManager>();
        // The car is placed at PlaceofCar and turned to yaw 90, with its engine running and the
        // idle clip set.
        Assert.Equal(game.PlaceofCar.position.z, Game.PlayerCar.transform.position.z, 3);
        Assert.Equal(90, Game.PlayerCar.transform.eulerAngles.y, 2);
        Assert.True(Car.engineRunning);
        Assert.Same(game.EngineIdle, Car.engineSoundIdle.clip);
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering && !RCC_Settings.instance.useAccelerometerForSteering);
        Assert.False(Car.semiAutomaticGear || On("GearBox"));
        Assert.Equal(RCC_Settings.BehaviorType.Fun, Car.behaviorType);
        Assert.NotNull(Game.PlayerCar.GetComponent<Detectors>());
        Assert.Equal("中文", Text("translationtext[0]"));
        Assert.True(On("TimeParent") && !On("SaveQuit") && On("CashParent"));
        Assert.Equal(200, game.InnerCamera.GetComponent<UnityEngine.Camera>().farClipPlane);
        Do("Gotomenu", "MenuToMode", "IsFreemode 2", "GaragetoBehave", "BehaveClicked 0");
        Assert.True(!On("TimeParent") && !On("SaveQuit") && !On("CashParent"));
    }

    /// <summary>
    /// From 120 s, the timer shows 01:59 after 1.5 s and 00:09 in red after 111.5 s. At zero the
    /// complete panel shows and the car's body is frozen on every axis.
    /// </summary>
    [Fact]
    public void Timer()
    {
        Launch();
        ToGameplay();
        Do("wait 1.5");
        Assert.Equal("01:59", Text("TextTimer"));
        Do("wait 110");
        Assert.Equal("00:09", Text("TextTimer"));
        Assert.Equal(Color.red, Obj("TextTimer").GetComponent<UnityEngine.UI.Text>().color);
        Assert.False(On("CompletePanel"));
        Do("wait 10");
        Assert.Equal("00:00", Text("TextTimer"));
        Assert.True(On("CompletePanel"));
        Assert.Equal(RigidbodyConstraints.FreezeAll, Game.PlayerCar.GetComponent<Rigidbody>().constraints);
    }

    /// <summary>
    /// A 35 m/s crash scores floor(35 / 10) × 100 = 300, which is added on completion (13000 to
    /// 13300). Completing shows an interstitial and the rate prompt, unlocks the next time (Time
    /// 1), sets the achievement to 100 and reports the total cash of 13300 to the leaderboard.
    /// </summary>
    [Fact]
    public void Complete()
    {
        Launch(() => Device.platform = RuntimePlatform.IPhonePlayer);
        ToGameplay();
        Assert.Contains("log: interstitial ad shown", Do("crash 35", "wait 122"));
        Assert.True(On("CompletePanel") && On("RateusMain") && !On("ControlButtons"));
        Assert.Equal("300", Text("EarnedScorePlace"));
        Assert.Equal(13300, Cash);
        Assert.Equal(1, PlayerPrefs.GetInt("Time"));
        SocialService center = (SocialService)Social.Active;
        Assert.Equal(100, center.Progress["com.syrovex.crash.ach1"]);
        Assert.Equal(13300, center.Scores["com.syrovex.earned.cash"]);
        Do("Next");
        Assert.True(Obj("TimeButtons[1]").GetComponent<UnityEngine.UI.Button>().interactable && !On("Locks[1]") && On("Locks[2]"));
    }

    /// <summary>
    /// Each crash pays 100 per whole 10 m/s, so hits of 25, 29 and 20 each give 200. Quick hits
    /// raise the counter to 2x and then 3x without multiplying cash. A 9.9 hit scores 0 and prints
    /// nothing. After 2 s the popup hides and the counter resets, so the fourth 200 shows no
    /// multiplier, for a total of 4 × 200 = 800.
    /// </summary>
    [Fact]
    public void CrashScoring()
    {
        Launch();
        ToGameplay();
        Do("crash 25");
        Assert.Equal("200", Text("CurrentCashPlace"));
        Assert.Equal("+200", Text("ScoreAnim"));
        Assert.False(On("ScoreTimes"));
        Do("crash 29");
        Assert.Equal("2x", Text("ScoreTimes"));
        Do("crash 20");
        Assert.Equal("3x", Text("ScoreTimes"));
        Assert.Empty(Do("crash 9.9"));
        Do("wait 2");
        Assert.False(On("ScoreAnim"));
        Do("crash 20");
        Assert.False(On("ScoreTimes"));
        Assert.Equal("800", Text("CurrentCashPlace"));
    }

    /// <summary>
    /// A 30 m/s crash earns 300, and the double cash video (reward code 17) makes it 600, so cash
    /// ends at 13600.
    /// </summary>
    [Fact]
    public void DoubleCash()
    {
        Launch();
        ToGameplay();
        Do("crash 30", "wait 122", "DoublecashCaller");
        Assert.Equal("600", Text("EarnedScorePlace"));
        Assert.Equal(13600, Cash);
        Assert.True(On("SuccessRewarded"));
    }

    /// <summary>
    /// Pausing shows an interstitial, pauses audio and sets time scale to 0, so 5 s of waiting
    /// leave the timer unchanged until Resume.
    /// </summary>
    [Fact]
    public void Pause()
    {
        Launch();
        ToGameplay();
        Assert.Contains("log: interstitial ad shown", Do("wait 2", "PauseClicked"));
        Assert.True(On("PausePanel") && !On("ControlButtons") && On("GearBox"));
        Assert.True(AudioListener.pause);
        Assert.Equal(0, Time.timeScale);
        string shown = Text("TextTimer");
        Do("wait 5");
        Assert.Equal(shown, Text("TextTimer"));
        Do("Resume", "wait 2");
        Assert.True(!On("PausePanel") && On("ControlButtons") && !AudioListener.pause);
        Assert.NotEqual(shown, Text("TextTimer"));
    }

    /// <summary>
    /// Restart reloads scene 2 with the bought car (Cars[1]), adds no second Detectors and clears
    /// the cash text. Next goes back to the time screen with that car shown, and Gotomenu from a
    /// run returns to the main menu.
    /// </summary>
    [Fact]
    public void LeaveRun()
    {
        Launch();
        Do("Menutogarage", "garageRight", "CarBuyButton", "Garagetomenu");
        ToGameplay();
        Do("crash 30", "Restart");
        Assert.Equal(2, PlayerLoop.SceneIndex);
        Assert.Equal("Cars[1]", Game.PlayerCar.name);
        Assert.Single(Game.PlayerCar.GetComponents<Detectors>());
        Assert.Equal("", Text("CurrentCashPlace"));
        Do("Next");
        Assert.True(On("TimeScreen") && !On("MainmenuScreen") && On("Cars[1]"));
        Do("TimeClicked 120", "GaragetoBehave", "BehaveClicked 0", "Gotomenu");
        Assert.True(On("MainmenuScreen") && !On("TimeScreen"));
    }

    /// <summary>
    /// Three clicks cycle the view: first inside, with the driver, h1 and h2 hidden at z 0, then z
    /// -3, then back with the driver shown.
    /// </summary>
    [Fact]
    public void Camera()
    {
        Launch();
        ToGameplay();
        MyGameManager game = UnityEngine.Object.FindObjectOfType<MyGameManager>();
        Do("CamClick");
        Assert.False(On("Driver") || On("h1") || On("h2"));
        Assert.Equal(0, game.InnerCamera.localPosition.z);
        Do("CamClick");
        Assert.Equal(-3, game.InnerCamera.localPosition.z);
        Do("CamClick");
        Assert.True(On("Driver"));
    }

    /// <summary>
    /// The reset prompt appears more than 0.5 s and at most 1.1 s after a flip. ResetCar shows an
    /// interstitial, stands the car upright and hides the prompt. RepairFunc sets repairNow, which
    /// the car's Update clears and logs before Game.Run returns.
    /// </summary>
    [Fact]
    public void FlippedCar()
    {
        Launch();
        ToGameplay();
        Do("flip", "wait 0.5");
        Assert.False(Obj("ResetAnim").GetComponent<Animator>().enabled);
        Do("wait 0.6");
        Assert.True(Obj("ResetAnim").GetComponent<Animator>().enabled);
        PlayerLoop.Traces.Clear();
        Do("ResetCar");
        Assert.True(Traced("log: interstitial ad shown"));
        Assert.Equal(0, Game.PlayerCar.transform.eulerAngles.z, 2);
        Assert.False(Obj("ResetAnim").GetComponent<Animator>().enabled);
        Game.Run("RepairFunc");
        Assert.False(Car.repairNow);
        Assert.True(Traced("log: Cars[0] repaired"));
    }

    /// <summary>
    /// Idle is 800 rpm, a fill of 800 / 7000. At 30 m/s the car does 108 km/h, so RPM = 800 + 6200
    /// × 108 / 220 ≈ 3844, which is above 3000, and the text shows it floored.
    /// </summary>
    [Fact]
    public void Rpm()
    {
        Launch();
        ToGameplay();
        Assert.Equal("800", Text("RpmValue"));
        Assert.Equal(800f / 7000, Obj("FillingRpm").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
        Game.PlayerCar.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 30);
        Do("wait 0.1");
        Assert.Equal(Mathf.FloorToInt(Car.engineRPM).ToString(), Text("RpmValue"));
        Assert.True(Car.engineRPM > 3000);
    }

    /// <summary>
    /// Bought unlimited time runs with time -2 and shows save-and-quit instead of the timer. Saving
    /// after a 40 m/s crash adds 400 (13000 to 13400) and resets the run's cash to 0.
    /// </summary>
    [Fact]
    public void SaveAndQuit()
    {
        Launch();
        Approve(true);
        Do("unlimitedTimeCall");
        ToGameplay("-2");
        Assert.True(On("SaveQuit") && !On("TimeParent"));
        Do("crash 40", "SaveScore");
        Assert.Equal(13400, Cash);
        Assert.Equal("0", Text("CurrentCashPlace"));
    }

    /// <summary>
    /// Buying all cars is declined until Approve(true), after which it owns Car2 to Car16 and sets
    /// NoADS. Offline, a purchase shows CheckInternet.
    /// </summary>
    [Fact]
    public void GamePurchases()
    {
        Launch();
        ToGameplay();
        Assert.Equal(new[] { "$0.99", "$0.99", "$7.99", "$9.99" }, UnityEngine.Object.FindObjectOfType<MyGameManager>().localpricesPlaces.Select(t => t.text));
        Do("CallBuyAllCars");
        Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
        Approve(true);
        Do("CallBuyAllCars");
        Assert.All(Enumerable.Range(2, 15), i => Assert.Equal(1, PlayerPrefs.GetInt("Car" + i)));
        Assert.Equal(1, PlayerPrefs.GetInt("NoADS"));
        Do("offline", "CallNoads");
        Assert.True(On("CheckInternet"));
    }

    /// <summary>
    /// The in-game rate button opens the same store page as the menu does.
    /// </summary>
    [Fact]
    public void RateFromGame()
    {
        Launch();
        ToGameplay();
        Do("RateClicked");
        Assert.True(Traced("open: market://details?id=com.ralrevel.car.crashstunts"));
    }
}
