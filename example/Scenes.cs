// The two scenes as the Unity editor would hold them (the scene files themselves are not part of this project):
// each builder makes the objects a scene holds and fills MyMenu's or MyGameManager's fields as the inspector would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Buttons whose click a handler stands for, as "Handler" or "Handler argument": a hidden button or one that is
    // not interactable can't be clicked.
    public static readonly Dictionary<string, GameObject> Buttons = new Dictionary<string, GameObject>();
    /// <summary>
    /// The eight time buttons' values in order. Values turns them into invariant strings, so the
    /// button keys run from "TimeClicked 120" to "TimeClicked -2".
    /// </summary>
    public static readonly float[] Times = { 120, 180, 240, 300, 360, 420, 480, -2 };

    // The values the scenes' buttons pass to a handler with a parameter; no button passes any other.
    public static readonly Dictionary<string, string[]> Values = new Dictionary<string, string[]>
    {
        { "TimeClicked", Array.ConvertAll(Times, t => t.ToString(System.Globalization.CultureInfo.InvariantCulture)) },
        { "IsFreemode", new[] { "1", "2" } }, { "BehaveClicked", Range(4) }, { "ClaimClic", Range(8) },
        { "RateStarsClicked", Range(5) }, { "ColorClicked", Range(17) }, { "GraphicsQualityFunction", Range(3) },
        { "ControlsFucntion", Range(3) }, { "GearBoxFunction", Range(2) },
    };

    // Public methods that answer the store, the ads or the game itself, not a button.
    public static readonly HashSet<string> NotButtons = new HashSet<string>
    {
        "Completed", "DoublecashGiver", "CashAdjustment", "ModeToGarage", "TimeToGarage",
    };

    // Buttons that call a second handler after the first, as the scene wires them.
    public static readonly Dictionary<string, Action> AlsoCalls = new Dictionary<string, Action>
    {
        { "IsFreemode 2", () => UnityEngine.Object.FindObjectOfType<MyMenu>().TimeClicked2(-2) },
    };

    /// <summary>
    /// "0" up to count - 1: Range(4) gives 0, 1, 2 and 3.
    /// </summary>
    static string[] Range(int count)
    {
        string[] values = new string[count];
        for (int i = 0; i < count; i++)
            values[i] = i.ToString();
        return values;
    }

    /// <summary>
    /// Every Material that Make creates, for Snapshot's colour lines. Only BuildMenu clears it, so
    /// after the gameplay scene loads the menu's materials are still listed.
    /// </summary>
    public static readonly List<Material> Materials = new List<Material>();
    /// <summary>
    /// The order matches the GetChild(0) to GetChild(3) wheel transforms that BuildMenu hands the
    /// car controller.
    /// </summary>
    static readonly string[] WheelTags = { "FL", "FR", "RL", "RR" };

    /// <summary>
    /// Array lengths by field name; Fill makes 16 for any other array except localpricesPlaces.
    /// </summary>
    static readonly Dictionary<string, int> Sizes = new Dictionary<string, int>
    {
        { "BodyColors", 17 }, { "SelectedWheelobject", 15 }, { "WheelMeshes", 14 }, { "Flags", 7 },
        { "GraphicsSelected", 3 }, { "ControlsSelected", 3 }, { "GearBoxSelected", 2 }, { "StarsButton", 5 },
        { "DailyRewardButtons", 8 }, { "Locks", 8 }, { "TimeButtons", 8 }, { "ThingstoturnOn", 2 },
        { "ThingstoTurnoff", 2 }, { "CarPacks", 6 }, { "PackPrices", 6 }, { "translationtext", 1 },
    };

    /// <summary>
    /// Fields named here always get a one-item array holding the language's own name, even when
    /// already set.
    /// </summary>
    static readonly Dictionary<string, string> LanguageNames = new Dictionary<string, string>
    {
        { "EnglishS", "English" }, { "ChinaS", "中文" }, { "FranceS", "Français" }, { "GermanyS", "Deutsch" },
        { "SpainS", "Español" }, { "RussianS", "Русский" }, { "JapanS", "日本語" },
    };

    // The objects a player first sees switched on; every other window, panel, note and optional button starts off.
    static readonly HashSet<string> OnAtStart = new HashSet<string>
    {
        "MainmenuScreen", "Cashobject", "Locks", "PArticlees", "ThingstoTurnoff", "BodyPanel", "FullStarsPanel",
        "ControlButtons", "TimeParent", "CashParent", "RateusInner",
    };

    /// <summary>
    /// Component fields named here start inactive, and every other component Make creates starts
    /// active, the reverse of plain GameObject fields.
    /// </summary>
    static readonly HashSet<string> NotesOffAtStart = new HashSet<string> { "ScoreAnim", "ScoreTimes" };

    /// <summary>
    /// Each builder is followed by Game.SceneBuilt, so the baseline snapshot sees the scene exactly
    /// as built.
    /// </summary>
    public static void Register()
    {
        PlayerLoop.RegisterScene(1, () => { BuildMenu(); Game.SceneBuilt(); });
        PlayerLoop.RegisterScene(2, () => { BuildGameplay(); Game.SceneBuilt(); });
    }

    public static void BuildMenu()
    {
        // Cleared so no key from the previous scene points at that scene's objects.
        Buttons.Clear();
        Materials.Clear();
        MyMenu menu = new GameObject("MyMenu").AddComponent<MyMenu>();
        GameObject[] cars = new GameObject[16];
        GameObject[] stock = new GameObject[16];
        GameObject[] other = new GameObject[16];
        // Each car is tagged Player and left inactive, with a stock wheel set and a hidden second
        // set whose rims go to MyMenu.
        for (int i = 0; i < 16; i++)
        {
            cars[i] = new GameObject("Cars[" + i + "]", typeof(Rigidbody));
            cars[i].tag = "Player";
            stock[i] = WheelSet("StockWheels[" + i + "]", cars[i], null);
            // Car i's rims go to the field Car(i+1)Meshes, so MyMenu needs public fields
            // Car1Meshes to Car16Meshes. A missing one makes GetField return null and the build
            // throw.
            other[i] = WheelSet("otherWheels[" + i + "]", cars[i], menu, i + 1);
            other[i].SetActive(false);
            RCC_CarControllerV3 controller = cars[i].AddComponent<RCC_CarControllerV3>();
            controller.FrontLeftWheelTransform = stock[i].transform.GetChild(0);
            controller.FrontRightWheelTransform = stock[i].transform.GetChild(1);
            controller.RearLeftWheelTransform = stock[i].transform.GetChild(2);
            controller.RearRightWheelTransform = stock[i].transform.GetChild(3);
            foreach (string part in new[] { "h1", "h2", "Driver" })
                Child(part, part, cars[i], new Vector3(0, 1, 0));
            cars[i].SetActive(false);
        }
        menu.Cars = cars;
        menu.StockWheels = stock;
        menu.otherWheels = other;
        int[] prices = new int[16];
        // Car i costs i × 10000: car 0 is free, car 3 costs 30000.
        for (int i = 0; i < 16; i++)
            prices[i] = i * 10000;
        menu.CarPrices = prices;
        // Runs after the hand-made arrays are set, and Fill leaves non-null fields alone, so Cars,
        // StockWheels, otherWheels and CarPrices survive; 31 price texts.
        Fill(menu, 31);
        menu.CamPos1.position = new Vector3(0, 2, -6);
        menu.CamPos2.position = new Vector3(6, 2, 0);
        menu.CamPos3.position = new Vector3(0, 3, 6);
        menu.CamPos4.position = new Vector3(-6, 2, 0);
        menu.CameraTransform.position = menu.CamPos1.position;
        menu.RateColor = new Color(1, 0.8f, 0);
        for (int i = 0; i < 8; i++)
        {
            // All eight start not interactable, so every TimeClicked click is refused as not
            // clickable until a script enables its button.
            menu.TimeButtons[i].interactable = false;
            Buttons["TimeClicked " + Values["TimeClicked"][i]] = menu.TimeButtons[i].gameObject;
            Buttons["ClaimClic " + i] = menu.DailyRewardButtons[i].gameObject;
        }
        // These choices are tied to screen objects with no Button, so Clickable allows them
        // whenever that screen is active in the hierarchy.
        for (int i = 0; i < 4; i++)
            Buttons["BehaveClicked " + i] = menu.BehaviourScreen;
        Buttons["IsFreemode 1"] = menu.ModeScreen;
        Buttons["IsFreemode 2"] = menu.ModeScreen;
        Buttons["GaragetoBehave"] = menu.ContinueButton;
        Buttons["CarBuyButton"] = menu.BuyButton;
        Buttons["CarRewardAdCall"] = menu.CarRewardButton;
        Buttons["CallCar"] = menu.PurchaseButton;
        Buttons["SusPensionSave"] = menu.SaveButton;
        Buttons["SpraySave"] = menu.PaintButton;
        Buttons["wheelWithsave"] = menu.WheelSaveButton;
        // Fifteen Button children named 0 to 14; a parameterless click's argument can select one
        // of them by name.
        for (int i = 0; i < 15; i++)
            Child(i.ToString(), "Untagged", menu.WheelScreen, Vector3.zero).AddComponent<Button>();
    }

    public static void BuildGameplay()
    {
        Buttons.Clear();
        MyGameManager game = new GameObject("MyGameManager").AddComponent<MyGameManager>();
        Fill(game, 4);
        game.PlaceofCar.position = new Vector3(0, 0.5f, 100);
        game.PlaceofCar.eulerAngles = new Vector3(0, 90, 0);
        // false keeps the inner camera's zero local position and rotation, so it sits at the car
        // camera's origin.
        game.InnerCamera.SetParent(game.CarCamera.transform, false);
        game.InnerCamera.gameObject.AddComponent<Camera>();
        game.ResetAnim.enabled = false;
        Buttons["SaveScore"] = game.SaveQuit;
    }

    public static bool Clickable(GameObject button)
    {
        Button b = button.GetComponent<Button>();
        // A hidden object is never clickable; a visible one is, unless it has a Button that is not
        // interactable.
        return button.activeInHierarchy && (b == null || b.interactable);
    }

    static GameObject Child(string name, string tag, GameObject parent, Vector3 localPosition)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = localPosition;
        return go;
    }

    // Four wheels tagged FL, FR, RL and RR; the other set's wheels carry the car's rim MeshFilters.
    static GameObject WheelSet(string name, GameObject car, MyMenu menu, int carNumber = 0)
    {
        GameObject set = Child(name, "Untagged", car, Vector3.zero);
        MeshFilter[] rims = new MeshFilter[4];
        for (int w = 0; w < 4; w++)
        {
            GameObject wheel = Child(WheelTags[w], WheelTags[w], set, new Vector3(w % 2 == 0 ? -0.8f : 0.8f, 0.3f, w < 2 ? 1.3f : -1.3f));
            rims[w] = wheel.AddComponent<MeshFilter>();
        }
        if (menu != null)
            typeof(MyMenu).GetField("Car" + carNumber + "Meshes").SetValue(menu, rims);
        return set;
    }

    // Fills every public or [SerializeField] reference field still empty: each its own object named after the
    // field (array items Name[i]), with the component its type asks for. Arrays not in Sizes are per car (16);
    // the price texts number prices.
    static void Fill(MonoBehaviour script, int prices)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                continue;
            Type type = field.FieldType;
            if (LanguageNames.TryGetValue(field.Name, out string language))
                field.SetValue(script, new[] { language });
            else if (field.GetValue(script) != null)
                continue;
            else if (type.IsArray)
            {
                // localpricesPlaces gets the caller's count (31 in the menu, 4 in gameplay), a
                // listed name its Sizes entry, and any other 16.
                int size = field.Name == "localpricesPlaces" ? prices : Sizes.TryGetValue(field.Name, out int n) ? n : 16;
                Array items = Array.CreateInstance(type.GetElementType(), size);
                for (int i = 0; i < size; i++)
                    items.SetValue(Make(type.GetElementType(), field.Name, field.Name + "[" + i + "]", i), i);
                field.SetValue(script, items);
            }
            else if (type.IsClass)
                field.SetValue(script, Make(type, field.Name, field.Name, 0));
        }
    }

    static object Make(Type type, string field, string name, int index)
    {
        if (type == typeof(int))
            return 0;
        if (type == typeof(Color))
            return new Color((index * 37 % 17) / 16f, (index * 11 % 17) / 16f, (index * 5 % 17) / 16f);
        if (type == typeof(GameObject))
        {
            GameObject go = new GameObject(name);
            // Off unless the field is in OnAtStart, so all items of an array share one setting.
            go.SetActive(OnAtStart.Contains(field));
            return go;
        }
        if (type == typeof(Transform))
            return new GameObject(name).transform;
        if (type == typeof(RectTransform))
            return new GameObject(name, typeof(RectTransform), typeof(Button), typeof(Image)).transform;
        if (typeof(Component).IsAssignableFrom(type))
        {
            GameObject go = new GameObject(name);
            Component c = go.AddComponent(type);
            // Both get an Image alongside, so Snapshot reports a colour for them.
            if (type == typeof(Button) || type == typeof(Animator))
                go.AddComponent<Image>();
            go.SetActive(!NotesOffAtStart.Contains(field));
            return c;
        }
        // Anything else, such as a Material, is built with its parameterless constructor and must
        // be a UnityEngine.Object, or the cast throws.
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        if (asset is Material material)
            Materials.Add(material);
        return asset;
    }
}
