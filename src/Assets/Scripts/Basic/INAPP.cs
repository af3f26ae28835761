/*
 * Wraps Unity Purchasing for the game: it registers a fixed catalog of cash, car, unlock and pack
 * products, shows their localized prices, starts purchases and hands the rewards to the game. A
 * single persistent instance survives scene loads, and the store controller lives in static
 * fields, so that state is shared across scenes. A screen links itself through GarageLinker (menu,
 * decvalue 1) or GameplayLinker (gameplay, decvalue 2), and that value decides which object gets
 * prices, the offline prompt and some rewards. Update polls network reachability every frame and
 * starts store initialization the first time a connection appears, after which OnInitialized
 * pushes prices. Buy buttons go through BuyProductID, and the store answers later in
 * ProcessPurchase or OnPurchaseFailed.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

/// <summary>
/// Implements IStoreListener so that UnityPurchasing.Initialize can call back into this component;
/// the listener methods at the end of the class are the only places where store results arrive.
/// </summary>
public class INAPP : MonoBehaviour, IStoreListener
{
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // use these dnt change!
    public static string kProductIDConsumable = "consumable";
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";

    /// <summary>
    /// Store product identifiers, each used three ways: registered in InitializePurchasing, priced
    /// in GettingPrices and compared in ProcessPurchase. Changing one string changes all three uses
    /// together, and the value has to equal the id configured in the store for the purchase to
    /// resolve.
    /// </summary>
    public static string fivezerok = "com.syrovex.fifty.k.cash";
    public static string onefivezerok = "com.syrovex.onehundfif.k.cash";
    public static string threefivezerok = "com.syrovex.threefif.k.cash";
    public static string Car2 = "com.syrovex.car.1";
    public static string Car3 = "com.syrovex.car.2";
    public static string Car4 = "com.syrovex.car.3";
    public static string Car5 = "com.syrovex.car.4";
    public static string Car6 = "com.syrovex.car.5";
    public static string Car7 = "com.syrovex.car.7";
    public static string Car8 = "com.syrovex.car.8";
    public static string Car9 = "com.syrovex.car.9";
    public static string Car10 = "com.syrovex.car.10";
    public static string Car11 = "com.syrovex.car.11";
    public static string Car12 = "com.syrovex.car.12";
    public static string Car13 = "com.syrovex.car.13";
    public static string Car14 = "com.syrovex.car.14";
    public static string Car15 = "com.syrovex.car.15";
    public static string Car16 = "com.syrovex.car.16";
    public static string freesus = "com.syrovex.free.suspension";
    public static string freecolor = "com.syrovex.free.color";
    public static string freewheel = "com.syrovex.free.wheels";
    public static string NOADS = "com.syrovex.no.ads";
    public static string Allvehicles = "com.syrovex.unlock.all.cars";
    public static string everything = "com.syrovex.unlock.every.thing";
    public static string UnlimitedTime = "com.syrovex.ut";
    public static string StarterPack1 = "com.syrovex.stp1";
    public static string StarterPack2 = "com.syrovex.stp2";
    public static string premiumPack1 = "com.syrovex.pp1";
    public static string premiumPack2 = "com.syrovex.pp2";
    public static string superPack1 = "com.syrovex.sp1";
    public static string superPack2 = "com.syrovex.sp2";

    //members
    public int decvalue;
    /// <summary>
    /// Menu-scene object found by GarageLinker; it receives prices when decvalue is 1, the offline
    /// prompt, and most purchase rewards in ProcessPurchase.
    /// </summary>
    MyMenu mmobj;
    /// <summary>
    /// Gameplay-scene object found by GameplayLinker; used only when decvalue is 2, for four price
    /// slots, the offline prompt, and the all-cars and everything rewards.
    /// </summary>
    MyGameManager gmobj;

    /// <summary>
    /// Backing field for Instance, set by the first Awake or by the lazy lookup; Awake compares
    /// against it to recognise duplicate copies.
    /// </summary>
    private static INAPP _instance;
    /// <summary>
    /// Only Update writes this, so it keeps its default false until the first frame has run, and it
    /// then mirrors reachability on every frame.
    /// </summary>
    bool isInternet;

    /// <summary>
    /// Copies each product's localized price string from the store into the linked screen's price
    /// slots. It does nothing until three conditions hold together: a screen is linked (decvalue 1
    /// or 2), the device is online, and the store controller exists. Both the linkers and
    /// OnInitialized call it, so whichever happens last fills the prices; for example, if the menu
    /// links before initialization finishes, this first call skips and OnInitialized repeats it
    /// once the controller arrives.
    /// </summary>
    public void GettingPrices() {
        if (decvalue==1 && isInternet && m_StoreController!=null)
        {
            // Menu slots follow the catalog order: 0 to 2 are the three cash packs, 3 to 17 the
            // fifteen cars Car2 to Car16, 18 to 20 the free suspension, colour and wheels, 21
            // no-ads, 22 all cars, 23 everything, 24 unlimited time, and 25 to 30 the six packs.
            // Reordering products means renumbering these calls consistently.
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(fivezerok).metadata.localizedPriceString, 0);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(onefivezerok).metadata.localizedPriceString, 1);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(threefivezerok).metadata.localizedPriceString, 2);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car2).metadata.localizedPriceString, 3);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car3).metadata.localizedPriceString, 4);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car4).metadata.localizedPriceString, 5);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car5).metadata.localizedPriceString, 6);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car6).metadata.localizedPriceString, 7);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car7).metadata.localizedPriceString, 8);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car8).metadata.localizedPriceString, 9);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car9).metadata.localizedPriceString, 10);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car10).metadata.localizedPriceString, 11);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car11).metadata.localizedPriceString, 12);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car12).metadata.localizedPriceString, 13);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car13).metadata.localizedPriceString, 14);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car14).metadata.localizedPriceString, 15);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car15).metadata.localizedPriceString, 16);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Car16).metadata.localizedPriceString, 17);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(freesus).metadata.localizedPriceString, 18);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(freecolor).metadata.localizedPriceString, 19);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(freewheel).metadata.localizedPriceString, 20);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(NOADS).metadata.localizedPriceString, 21);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Allvehicles).metadata.localizedPriceString, 22);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(everything).metadata.localizedPriceString, 23);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(UnlimitedTime).metadata.localizedPriceString, 24);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(StarterPack1).metadata.localizedPriceString, 25);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(StarterPack2).metadata.localizedPriceString, 26);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(premiumPack1).metadata.localizedPriceString, 27);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(premiumPack2).metadata.localizedPriceString, 28);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(superPack1).metadata.localizedPriceString, 29);
            mmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(superPack2).metadata.localizedPriceString, 30);
        }
        else if (decvalue == 2 && isInternet && m_StoreController != null)
        {
            // The gameplay screen gets four slots: 0 and 1 both receive the no-ads price, 2 gets
            // the all-cars price and 3 gets the everything price.
            gmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(NOADS).metadata.localizedPriceString, 0);
            gmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(NOADS).metadata.localizedPriceString, 1);
            gmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(Allvehicles).metadata.localizedPriceString, 2);
            gmobj.SetLocalPrices(m_StoreController.products.WithStoreSpecificID(everything).metadata.localizedPriceString, 3);
        }
    }

    /// <summary>
    /// Returns the persistent instance. When none has registered yet, it searches the loaded scene
    /// with FindObjectOfType and marks the found object to survive scene loads.
    /// </summary>
    public static INAPP Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<INAPP>();
                // Keeps the found object alive across later scene loads, the same treatment Awake
                // gives to the first instance.
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }

    /// <summary>
    /// Keeps the first instance for the whole session and destroys any copy that a later scene load
    /// brings in, so only one listener and one set of linked screens exist.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            // Keeps this instance, which is also the listener passed to
            // UnityPurchasing.Initialize, alive when scenes change.
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            // Destroying the whole GameObject, not just this component, removes the duplicate from
            // the newly loaded scene.
            Destroy(gameObject);
        }

    }

    /// <summary>
    /// Registers the menu: it finds the MyMenu object, switches routing to the menu (decvalue 1)
    /// and immediately tries to fill prices. Each call repeats the lookup, so the reference follows
    /// whichever MyMenu is loaded at that moment.
    /// </summary>
    public void GarageLinker() {
        mmobj = (MyMenu)FindObjectOfType(typeof(MyMenu));
        decvalue = 1;
        GettingPrices();
    }

    /// <summary>
    /// Registers gameplay the same way: it finds MyGameManager, switches routing to decvalue 2, and
    /// fills the four gameplay price slots if the store is ready and the device is online.
    /// </summary>
    public void GameplayLinker() {
        gmobj = (MyGameManager)FindObjectOfType(typeof(MyGameManager));
        decvalue = 2;
        GettingPrices();
    }

    // Start is called before the first frame update
    void Start()
    {
        if (m_StoreController == null && isInternet)
        {
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Starts initialization only while the controller is still missing; InitializePurchasing also
    /// returns early when both references are set, so repeated calls do not register the catalog a
    /// second time.
    /// </summary>
    void ChecKintializeAgain() {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Limits Update to a single initialization attempt per instance. It is cleared after the first
    /// online frame, and later connectivity changes only update isInternet.
    /// </summary>
    bool once=true;
    /// <summary>
    /// Runs every frame. The reachability result feeds isInternet, which gates GettingPrices and
    /// every Buy method.
    /// </summary>
    void Update() {
        // NotReachable is the only state treated as offline; carrier or local-area reachability
        // both count as online, although reachability alone does not guarantee that the store
        // responds.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            isInternet = false;
        }
        else {
            isInternet = true;
        }

        // The first frame that sees a connection triggers initialization; if the game starts
        // offline, the attempt waits until connectivity appears.
        if (isInternet && once) {
            ChecKintializeAgain();
            once = false;
        }
        
    }

    /// <summary>
    /// Builds the product catalog and starts asynchronous store initialization with this object as
    /// the listener. An id that is not added here cannot be bought, because WithID in BuyProductID
    /// will not find it and only a failure is logged.
    /// </summary>
    public void InitializePurchasing() {
        // Returns early once the controller and extension provider are both set, so a second call
        // after a successful initialization cannot start another one.
        if (IsInitialized())
        {
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier

        builder.AddProduct(fivezerok, ProductType.Consumable);
        // The three cash products are Consumable, so the store lets them be bought repeatedly, and
        // each purchase reaches ProcessPurchase again.
        builder.AddProduct(onefivezerok, ProductType.Consumable);
        builder.AddProduct(threefivezerok, ProductType.Consumable);
        // From here on every product is NonConsumable: the store records ownership, so each can be
        // bought once and can be restored later.
        builder.AddProduct(Car2, ProductType.NonConsumable);
        builder.AddProduct(Car3, ProductType.NonConsumable);
        builder.AddProduct(Car4, ProductType.NonConsumable);
        builder.AddProduct(Car5, ProductType.NonConsumable);
        builder.AddProduct(Car6, ProductType.NonConsumable);
        builder.AddProduct(Car7, ProductType.NonConsumable);
        builder.AddProduct(Car8, ProductType.NonConsumable);
        builder.AddProduct(Car9, ProductType.NonConsumable);
        builder.AddProduct(Car10, ProductType.NonConsumable);
        builder.AddProduct(Car11, ProductType.NonConsumable);
        builder.AddProduct(Car12, ProductType.NonConsumable);
        builder.AddProduct(Car13, ProductType.NonConsumable);
        builder.AddProduct(Car14, ProductType.NonConsumable);
        builder.AddProduct(Car15, ProductType.NonConsumable);
        builder.AddProduct(Car16, ProductType.NonConsumable);
        builder.AddProduct(freesus, ProductType.NonConsumable);
        builder.AddProduct(freewheel, ProductType.NonConsumable);
        builder.AddProduct(freecolor, ProductType.NonConsumable);
        builder.AddProduct(Allvehicles, ProductType.NonConsumable);
        builder.AddProduct(everything, ProductType.NonConsumable);
        builder.AddProduct(UnlimitedTime, ProductType.NonConsumable);
        builder.AddProduct(NOADS, ProductType.NonConsumable);
        builder.AddProduct(StarterPack1, ProductType.NonConsumable);
        builder.AddProduct(StarterPack2, ProductType.NonConsumable);
        builder.AddProduct(premiumPack1, ProductType.NonConsumable);
        builder.AddProduct(premiumPack2, ProductType.NonConsumable);
        builder.AddProduct(superPack1, ProductType.NonConsumable);
        builder.AddProduct(superPack2, ProductType.NonConsumable);
        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// OnInitialized writes both references together, so in practice they are either both set or
    /// both null.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    //Defining all buttons here
    public void Buyfivezerok()
    {
        // All Buy methods share this shape. Online, they start the purchase for their product id.
        // Offline, they ask the linked screen to show its connectivity prompt, choosing MyMenu or
        // MyGameManager by decvalue. With any other decvalue, such as 0 before either linker has
        // run, an offline tap does nothing.
        if (isInternet)
        {
            BuyProductID(fivezerok);
        }
        else {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2) {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buyonefivezerok()
    {
        if (isInternet)
        {
            BuyProductID(onefivezerok);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buythreefivezerok()
    {
        if (isInternet)
        {
            BuyProductID(threefivezerok);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// Each car has its own Buy method and product id, while ProcessPurchase grants every car
    /// through the same GiveCar call.
    /// </summary>
    public void BuyCar2()
    {
        if (isInternet)
        {
            BuyProductID(Car2);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar3()
    {
        if (isInternet)
        {
            BuyProductID(Car3);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar4()
    {
        if (isInternet)
        {
            BuyProductID(Car4);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar5()
    {
        if (isInternet)
        {
            BuyProductID(Car5);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar6()
    {
        if (isInternet)
        {
            BuyProductID(Car6);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar7()
    {
        if (isInternet)
        {
            BuyProductID(Car7);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar8()
    {
        if (isInternet)
        {
            BuyProductID(Car8);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar9()
    {
        if (isInternet)
        {
            BuyProductID(Car9);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar10()
    {
        if (isInternet)
        {
            BuyProductID(Car10);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar11()
    {
        if (isInternet)
        {
            BuyProductID(Car11);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar12()
    {
        if (isInternet)
        {
            BuyProductID(Car12);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar13()
    {
        if (isInternet)
        {
            BuyProductID(Car13);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar14()
    {
        if (isInternet)
        {
            BuyProductID(Car14);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar15()
    {
        if (isInternet)
        {
            BuyProductID(Car15);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void BuyCar16()
    {
        if (isInternet)
        {
            BuyProductID(Car16);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// The three free-item unlocks for suspension, wheels and colour are non-consumable, and each
    /// is rewarded through its own MyMenu Give method.
    /// </summary>
    public void Buyfreesus()
    {
        if (isInternet)
        {
            BuyProductID(freesus);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buyfreewheel()
    {
        if (isInternet)
        {
            BuyProductID(freewheel);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }

    }
    public void Buyfreecolor()
    {
        if (isInternet)
        {
            BuyProductID(freecolor);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// The no-ads reward involves no call into either screen; ProcessPurchase only writes the NoADS
    /// preference.
    /// </summary>
    public void Buynoads()
    {
        if (isInternet)
        {
            BuyProductID(NOADS);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// The everything unlock is one of the two rewards that ProcessPurchase routes by decvalue
    /// instead of always sending to the menu.
    /// </summary>
    public void Buyeverything()
    {
        if (isInternet)
        {
            BuyProductID(everything);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// Unlimited time is registered as NonConsumable and is granted through
    /// mmobj.GiveUnlimitedTime.
    /// </summary>
    public void BuyUnlimitedTime()
    {
        if (isInternet)
        {
            BuyProductID(UnlimitedTime);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// Buys the all-vehicles unlock; as with everything, the reward goes to whichever screen
    /// decvalue selects.
    /// </summary>
    public void Buycars()
    {
        if (isInternet)
        {
            BuyProductID(Allvehicles);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    /// <summary>
    /// Starter, premium and super packs each have their own Buy method and are rewarded by a
    /// matching Give call on the menu object.
    /// </summary>
    public void Buystarter1()
    {
        if (isInternet)
        {
            BuyProductID(StarterPack1);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buystarter2()
    {
        if (isInternet)
        {
            BuyProductID(StarterPack2);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buypremium1()
    {
        if (isInternet)
        {
            BuyProductID(premiumPack1);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buypremium2()
    {
        if (isInternet)
        {
            BuyProductID(premiumPack2);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buysuper1()
    {
        if (isInternet)
        {
            BuyProductID(superPack1);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }
    public void Buysuper2()
    {
        if (isInternet)
        {
            BuyProductID(superPack2);
        }
        else
        {
            if (decvalue == 1)
            {
                mmobj.CheckInternetfunc();
            }
            else if (decvalue == 2)
            {
                gmobj.CheckInternetfunc();
            }
        }
    }

    //Buying complete


    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));                  // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                // InitiatePurchase returns at once and grants nothing itself; rewards are applied
                // only when the store later calls ProcessPurchase.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

        // Prices are pushed as soon as the store is ready. If no screen has linked yet (decvalue
        // 0), this call does nothing, and the next linker call fills the prices instead.
        GettingPrices();
    }


    /// <summary>
    /// Only logs the reason. The controller stays null, so IsInitialized stays false, and
    /// BuyProductID and RestorePurchases refuse to run.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check InitializationFailureReason for explanation.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// The store calls this for each completed purchase, including transactions restored on Apple
    /// devices. It matches the product id with an ordinal comparison, using one branch per catalog
    /// field. Cash, cars, free items, unlimited time and packs always go to the menu object mmobj,
    /// whatever decvalue holds; only all cars and everything follow decvalue, and no-ads writes a
    /// preference directly. Every path returns Complete, which tells Unity Purchasing the
    /// transaction is finished, so it is not delivered again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, fivezerok, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Example: buying fivezerok runs this branch and calls Give50K once; because the
            // product is Consumable, a later second purchase runs the branch again.
            mmobj.Give50K();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, onefivezerok, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.Give150K();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, threefivezerok, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.Give350K();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Every car id reaches the same parameterless GiveCar, so the purchased car's id is
            // not passed on from here.
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car5, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car6, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car7, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car8, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car9, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car10, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car11, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car12, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car13, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car14, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car15, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Car16, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveCar();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, freesus, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveFreeSus();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, freecolor, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveFreeColor();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, freewheel, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveFreeWheel();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Allvehicles, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // With decvalue 1 the menu grants all cars, and with 2 the gameplay manager does; with
            // any other value neither branch runs.
            if (decvalue == 1)
            {
                mmobj.GiveAllCars();
            }
            else if (decvalue == 2) {
                gmobj.GiveAllCars();
            }
        }
        else if (String.Equals(args.purchasedProduct.definition.id, everything, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            if (decvalue == 1)
            {
                mmobj.GiveEverything();
            }
            else if (decvalue == 2) {
                gmobj.GiveEverything();
            }
        }
        else if (String.Equals(args.purchasedProduct.definition.id, NOADS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // No-ads is recorded only as the PlayerPrefs integer NoADS set to 1, whichever screen
            // is linked, and PlayerPrefs keeps it across launches.
            PlayerPrefs.SetInt("NoADS", 1);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, UnlimitedTime, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveUnlimitedTime();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, StarterPack1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveStarter1();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, StarterPack2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveStarter2();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, premiumPack1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GivePremium1();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, premiumPack2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GivePremium2();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, superPack1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveSuper1();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, superPack2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            mmobj.GiveSuper2();
        }
        else
        {
            // Unknown ids are only logged, and execution still reaches the Complete return below.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Only logs the product's store-specific id and the failure reason; neither linked screen is
    /// notified here.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

}
