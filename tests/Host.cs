// Plays the game as the example host does: a fresh launch, typed commands, and what the player sees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Host
{
    /// <summary>
    /// Shared by Launch and Relaunch: Launch picks a new file name, and Relaunch keeps it so saved
    /// values carry over.
    /// </summary>
    static string prefsFile;

    // A new process: no objects, empty PlayerPrefs, the scripts' static fields as at their start.
    public static void Launch(Action device = null)
    {
        // A unique temporary file per launch keeps tests from seeing each other's prefs.
        prefsFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".txt");
        Start(device);
    }

    static void Start(Action device)
    {
        // Order matters: prefs and statics are reset before the device hook runs, and the hook
        // runs before Game.Launch. That way the platform, store prices or edited prefs are in
        // place when the game starts.
        PlayerLoop.Reset();
        PlayerPrefs.Load(prefsFile);
        SetStatic(typeof(INAPP), "m_StoreController", null);
        SetStatic(typeof(INAPP), "m_StoreExtensionProvider", null);
        SetStatic(typeof(INAPP), "_instance", null);
        SetStatic(typeof(GoogleMobileAdsDemoScript), "_instance", null);
        foreach (string flag in new[] { "isusername", "isnewSeesion", "FirstAd" })
            SetStatic(typeof(MyMenu), flag, true);
        SetStatic(typeof(MyMenu), "LoginBool", false);
        if (device != null)
            device();
        Game.Launch();
    }

    // The game ended and started again on the same device, keeping what was saved.
    public static void Relaunch(Action change = null)
    {
        // Start reloads prefs from the file, so without this save the values changed in this run
        // would be lost.
        PlayerPrefs.Save();
        Start(change);
    }

    static void SetStatic(Type type, string field, object value)
    {
        // GetField gives null for a name it can't find, so a renamed field makes SetValue throw
        // and the launch fails.
        type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, value);
    }

    public static List<string> Do(params string[] commands)
    {
        List<string> output = new List<string>();
        // Commands run in order and their output lines are joined into one list.
        foreach (string c in commands)
            output.AddRange(Game.Run(c));
        return output;
    }

    public static void ToGameplay(string time = "120", string behave = "0")
    {
        Do("MenuToMode", "MenutoTime", "TimeClicked " + time, "GaragetoBehave", "BehaveClicked " + behave);
        Assert.Equal(2, PlayerLoop.SceneIndex);
    }

    public static GameObject Obj(string name)
    {
        // Takes the first object with that name and throws if none has it.
        return PlayerLoop.Objects.First(o => o.name == name);
    }

    public static bool On(string name)
    {
        return Obj(name).activeSelf;
    }

    public static string Text(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    public static int Cash
    {
        get { return PlayerPrefs.GetInt("mycash"); }
    }

    public static RCC_CarControllerV3 Car
    {
        get { return Game.PlayerCar.GetComponent<RCC_CarControllerV3>(); }
    }

    public static MyMenu Menu
    {
        get { return UnityEngine.Object.FindObjectOfType<MyMenu>(); }
    }

    public static bool Traced(string line)
    {
        return PlayerLoop.Traces.Contains(line);
    }

    public static void Approve(bool approve)
    {
        UnityEngine.Purchasing.StoreService.ApprovePurchases(approve);
    }
}
