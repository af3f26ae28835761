// The example host's part of Unity: it starts the game, turns typed commands into button clicks, physics
// events and device changes, runs the frames, and tells what changed on screen after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Snapshot taken by SceneBuilt once a builder has made a scene. After a command that loads a
    /// scene, Changes compares against it, so the builder's setup is not reported but the scripts'
    /// later changes are.
    /// </summary>
    static Dictionary<string, string> sceneStart;
    /// <summary>
    /// The snapshot last reported; Launch takes it before the menu loads and each Changes call
    /// replaces it.
    /// </summary>
    static Dictionary<string, string> shown;
    /// <summary>
    /// How many PlayerLoop.Traces entries Changes has printed so far.
    /// </summary>
    static int traced;

    // The store's price list for INAPP's products (the store's data, not the game's).
    static decimal Price(string product)
    {
        // The first matching test wins: an id containing ".car." that also ends in p1 gets 1.99,
        // not 3.99.
        if (product.Contains(".car.")) return 1.99m;
        if (product.Contains("fifty")) return 0.99m;
        if (product.Contains("onehundfif")) return 2.99m;
        if (product.Contains("threefif")) return 4.99m;
        if (product.Contains("every")) return 9.99m;
        if (product.Contains("all.cars")) return 7.99m;
        if (product.EndsWith("p1") || product.EndsWith("p2")) return 3.99m;
        return 0.99m;
    }

    // The first scene's objects that live across scenes, the store's prices (where none is set), then the menu scene.
    public static void Launch()
    {
        Scenes.Register();
        traced = 0;
        // Only public static string fields whose names don't start with kProductID count as
        // products, and a price set before Launch is kept.
        foreach (FieldInfo f in typeof(INAPP).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            string product = f.GetValue(null) as string;
            if (product != null && !f.Name.StartsWith("kProductID") && !StoreService.HasPrice(product))
                StoreService.SetPrice(product, Price(product));
        }
        new GameObject("INAPP").AddComponent<INAPP>();
        new GameObject("GoogleMobileAdsDemoScript").AddComponent<GoogleMobileAdsDemoScript>();
        shown = Snapshot();
        SceneManager.LoadScene(1);
        Frames(2);
    }

    // The frame that handles the input (if any), then count more.
    static void Frames(int count, Action input = null)
    {
        // The input gets its own frame that count does not include, so Frames(1, input) runs two
        // frames.
        if (input != null)
            PlayerLoop.Frame(input);
        for (int i = 0; i < count; i++)
            PlayerLoop.Frame();
    }

    // Called by each scene's builder: the scene as made, before its scripts' Awake and Start.
    public static void SceneBuilt()
    {
        sceneStart = Snapshot();
    }

    public static GameObject PlayerCar
    {
        // Null when no object tagged Player is found; crash and flip then fail with an exception
        // that Run prints.
        get { return GameObject.FindGameObjectWithTag("Player"); }
    }

    // Runs one typed command and returns what it printed and what changed.
    public static List<string> Run(string line)
    {
        List<string> output = new List<string>();
        // Only the first space splits: "ColorClicked 3" gives the name and "3", and any further
        // words stay in the argument.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return output;
        string arg = words.Length > 1 ? words[1].Trim() : null;
        int loads = PlayerLoop.ScenesLoaded;
        try
        {
            output.AddRange(Command(words[0], arg));
        }
        catch (Exception e)
        {
            // A failing command still reaches Changes, so whatever it altered before failing is
            // reported.
            output.Add("exception: " + e.GetType().Name + ": " + e.Message);
        }
        output.AddRange(Changes(loads != PlayerLoop.ScenesLoaded));
        return output;
    }

    static IEnumerable<string> Command(string name, string arg)
    {
        float number;
        // Seconds become whole frames: with a frame time of 0.02 s, "wait 1.5" runs 75. A negative
        // number runs none, and an unparsable one falls through to Click.
        if (name == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            Frames((int)Math.Round(number / PlayerLoop.FrameTime));
        else if (name == "crash" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            PlayerLoop.SendCollision(PlayerCar, new Collision(new Vector3(0, 0, number)));
            Frames(1);
        }
        else if (name == "flip")
        {
            // Rolls the car onto its side (z = 90) while keeping its heading, which is inside the
            // 60 to 300 degree band RCC_CarControllerV3.ResetCar treats as overturned.
            PlayerCar.transform.eulerAngles = new Vector3(0, PlayerCar.transform.eulerAngles.y, 90);
            PlayerCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
            Frames(1);
        }
        else if (name == "offline" || name == "online")
        {
            Device.network = name == "online" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
            Frames(1);
        }
        else
            return Click(name, arg);
        return new string[0];
    }

    // A button click: the public method of the scene's script (else INAPP's, else the ads script's).
    static IEnumerable<string> Click(string name, string arg)
    {
        // The first script in this order that is in the scene and has the method handles the
        // click, so a MyMenu method hides a same-named INAPP one.
        Type[] scripts = { typeof(MyMenu), typeof(MyGameManager), typeof(INAPP), typeof(GoogleMobileAdsDemoScript) };
        foreach (Type type in scripts)
        {
            UnityEngine.Object target = UnityEngine.Object.FindObjectOfType(type);
            MethodInfo method = type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (target == null || method == null)
                continue;
            ParameterInfo[] parameters = method.GetParameters();
            // A parameterless method counts unless its name starts with Give or is listed in
            // Scenes.NotButtons. One with a parameter counts only for the values Scenes.Values
            // lists, so "ColorClicked 17" is refused because Range(17) stops at 16.
            bool button = parameters.Length == 0 ? !name.StartsWith("Give") && !Scenes.NotButtons.Contains(name)
                : Scenes.Values.TryGetValue(name, out string[] values) && values.Contains(arg);
            if (!button)
                return new[] { "no button calls " + name + (arg == null ? "" : " " + arg) };
            string key = arg == null ? name : name + " " + arg;
            // Only handlers registered in Scenes.Buttons are checked; any other click passes as
            // clickable.
            if (Scenes.Buttons.TryGetValue(key, out GameObject clicked) && !Scenes.Clickable(clicked))
                return new[] { clicked.name + " is not clickable" };
            object[] arguments = new object[parameters.Length];
            if (parameters.Length == 0)
                EventSystem.current.SetSelectedGameObject(arg == null ? null : PlayerLoop.Objects.FirstOrDefault(o => o.name == arg && o.activeInHierarchy));
            else
                arguments[0] = Convert.ChangeType(arg, parameters[0].ParameterType, CultureInfo.InvariantCulture);
            Exception failure = null;
            Frames(1, () =>
            {
                try
                {
                    method.Invoke(target, arguments);
                    // Runs in the same frame, right after the first handler, and only if that
                    // handler did not throw.
                    if (Scenes.AlsoCalls.TryGetValue(key, out Action also))
                        also();
                }
                catch (TargetInvocationException e)
                {
                    // Reflection wraps the handler's exception. The inner one is rethrown after
                    // the frames with its own stack, so Run names its type, not
                    // TargetInvocationException.
                    failure = e.InnerException;
                }
            });
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            return new string[0];
        }
        // No listed script is both in the scene and declares a public method of this name.
        return new[] { "unknown command: " + name };
    }

    static void Add(Dictionary<string, string> state, string key, object value)
    {
        // Floats keep at most two decimals (0.456 gives "0.46", 2 gives "2"), so tiny drifts don't
        // show as changes. A null value becomes an empty string.
        state[key] = value is float f ? f.ToString("0.##", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    static string PathOf(Transform t)
    {
        // Paths run from the root, e.g. "Cars[0]/StockWheels[0]/FL". Objects sharing a path share
        // one key, and the last one listed sets it.
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }

    // What a player could see: objects on or off, texts, colours, clickable buttons, enabled components,
    // the cars and camera, the materials' colours.
    public static Dictionary<string, string> Snapshot()
    {
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (GameObject go in PlayerLoop.Objects)
        {
            string path = PathOf(go.transform);
            // activeSelf, so a child of a hidden parent still reads on.
            Add(state, path, go.activeSelf ? "on" : "off");
            if (go.transform.parent == null)
                Add(state, path + " position", go.transform.position + " " + go.transform.eulerAngles);
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Behaviour b && !(c is MonoBehaviour))
                    Add(state, path + " " + c.GetType().Name, b.enabled ? "enabled" : "disabled");
                if (c is Text t) Add(state, path + " text", t.text);
                if (c is Graphic g) Add(state, path + " colour", g.color);
                if (c is Image i) Add(state, path + " fill", i.fillAmount);
                if (c is Button btn) Add(state, path + " button", btn.interactable ? "clickable" : "not clickable");
                if (c is MeshFilter m) Add(state, path + " mesh", m.mesh);
                if (c is ParticleSystem p) Add(state, path + " smoke colour", p.startColor);
                if (c is WheelCollider w) Add(state, path + " suspension", w.suspensionDistance);
                if (c is RCC_WheelCollider r) Add(state, path + " camber", r.camber);
                if (c is Rigidbody rb) Add(state, path + " constraints", rb.constraints);
                if (c is Light l) Add(state, path + " shadows", l.shadows);
                if (c is Camera cam) Add(state, path + " view distance", cam.farClipPlane);
                if (c is RCC_CarControllerV3 car)
                    Add(state, path + " engine", (car.engineRunning ? "running, " : "off, ") + car.behaviorType + (car.semiAutomaticGear ? ", semi-automatic" : ", automatic"));
            }
        }
        foreach (Material m in Scenes.Materials)
            Add(state, m.name + " colour", m.color);
        Add(state, "time scale", Time.timeScale);
        Add(state, "sound", AudioListener.pause ? "paused" : "on");
        return state;
    }

    // The new traces, then each value that differs from before the command (or, after a scene load,
    // from how the builder made the scene).
    public static List<string> Changes(bool sceneLoaded)
    {
        List<string> lines = new List<string>();
        for (; traced < PlayerLoop.Traces.Count; traced++)
            lines.Add(PlayerLoop.Traces[traced]);
        // Before any scene has been built sceneStart is null, and the last shown snapshot is used
        // even after a load.
        Dictionary<string, string> before = sceneLoaded && sceneStart != null ? sceneStart : shown;
        Dictionary<string, string> now = Snapshot();
        foreach (KeyValuePair<string, string> kv in now)
            if (before.TryGetValue(kv.Key, out string old) && old != kv.Value)
                lines.Add("  " + kv.Key + ": " + kv.Value);
        shown = now;
        return lines;
    }
}
