using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System;
using System.Globalization;

#if UNITY_ANDROID
using GooglePlayGames;
#elif UNITY_IOS
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
#endif


public class MyMenu : MonoBehaviour
{
    [Header("Vehilces Variables")]
    public GameObject[] Cars;
    public GameObject[] CarsPower;
    public GameObject[] CarsSpeed;
    public GameObject[] CarsWeight;
    public GameObject[] CarOriginalPrices;

    public int[] CarOpeningValues;
    public int[] CarPrices;
    public int[] CarRewardTimes;
    [SerializeField] int carValue;
    int TempCarValue;
    RCC_CarControllerV3 CarScriptVar;

    bool isGas;
    public RCC_UIController RccuiObjRight;
    public RCC_UIController RccuiObjGas;
    bool isRightTurn = true;
    public GameObject PurchaseButton;

    #region Cash
    [Space]
    [Header("CashVariables")]
    public Text mycashPlace;
    [SerializeField]
    int myCash;
    public GameObject Cashobject;
    #endregion

    #region Audio
    [Space]
    [Header("AudioClips")]
    public AudioClip error;
    public AudioClip nextsound;
    public AudioClip backsound;
    public AudioClip MoneyDeduct;
    public AudioClip Hydraulic;

    [Space]
    [Header("AudioSources")]
    public AudioSource MenuAudioSource;
    #endregion

    #region screens
    [Space]
    [Header("Screens")]
    public GameObject MainmenuScreen;
    public GameObject GarageScreen;
    public GameObject SuspensionScreen;
    public GameObject PaintScreen;
    public GameObject WheelScreen;

    public GameObject BodyPanel;
    public GameObject ColorPanel;

    public GameObject SettingsWindow;
    public GameObject NotEnoughCash;
    public GameObject DailyRewardWindow;
    public GameObject QuitWindow;
    public GameObject StoreWindow;
    public GameObject RateUsScreen;
    public GameObject TimeScreen;
    public GameObject ModeScreen;
    public GameObject BehaviourScreen;
    #endregion

    #region Buttons & Texts
    [Space]
    [Header("Buttons & Texts")]
    public GameObject BuyButton;
    public GameObject PriceTag;
    public Text PriceTagText;

    public GameObject FreeCashButton;
    public GameObject CarRewardButton;
    public Text CarRewardButtonText;

    public GameObject SpecialOffersWindow0;
    public GameObject SpecialOffersWindow1;
    public GameObject SpecialOffersWindow2;
    public GameObject SpecialOffersWindow3;

    public Text FrontCamberTextPlace;
    public Text RearCamberTextPlace;
    public Text vehicleheightTextPlace;

    public GameObject ContinueButton;

    #endregion
    #region SuspensionVariables
    [Space]
    [Header("SuspensionVariables")]
    [SerializeField]
    int FrontCamberValue;
    [SerializeField]
    int RearCamberValue;
    [SerializeField]
    int Heightvalue;

    public GameObject SaveButton;

    [SerializeField]
    int TempFCamberVal;
    [SerializeField]
    int TempRCamberVal;
    [SerializeField]
    int TempHVal;

    int SuspensionCost = 3000;
    public Text SusCostPlace;
    #endregion
    #region PaintVariables
    [Space]
    [Header("PaintVariables")]
    public Color[] BodyColors;
    int PaintBackValue;
    [SerializeField]
    int bodyColorValue;
    [SerializeField]
    int wheelColorValue;
    [SerializeField]
    int SmokeColorValue;
    [SerializeField]
    int TempBcolorValue;
    [SerializeField]
    int TempWcolorValue;
    [SerializeField]
    int TempScolorValue;
    public GameObject PaintButton;
    public Material[] CarsBodyMaterial;
    public Material[] CarsWheelMaterial;
    public Material GenericWheelMaterial;

    int ColorCost = 4000;
    public Text PaintCostPlace;
    #endregion
    #region wheelsVariable
    [Space]
    [Header("WheelsVariable")]
    public GameObject WheelSaveButton;
    [SerializeField]
    int WheelValue;
    [SerializeField]
    int TempWheelValue;

    public GameObject[] SelectedWheelobject;
    public GameObject[] StockWheels;
    public GameObject[] otherWheels;
   

    public MeshFilter[] Car1Meshes;
    public MeshFilter[] Car2Meshes;
    public MeshFilter[] Car3Meshes;
    public MeshFilter[] Car4Meshes;
    public MeshFilter[] Car5Meshes;
    public MeshFilter[] Car6Meshes;
    public MeshFilter[] Car7Meshes;
    public MeshFilter[] Car8Meshes;
    public MeshFilter[] Car9Meshes;
    public MeshFilter[] Car10Meshes;
    public MeshFilter[] Car11Meshes;
    public MeshFilter[] Car12Meshes;
    public MeshFilter[] Car13Meshes;
    public MeshFilter[] Car14Meshes;
    public MeshFilter[] Car15Meshes;
    public MeshFilter[] Car16Meshes;

    public Mesh[] WheelMeshes;

    int WheelCost = 5000;
    public Text WheelCostPlace;
    #endregion
    public void SetLocalPrices(string price, int val)
    {
            localpricesPlaces[val].text = price;
        
        localpricesPlaces[val].resizeTextForBestFit = true;
        localpricesPlaces[val].resizeTextMaxSize = localpricesPlaces[val].fontSize;
    }   

    #region Cameras
    [Space]
    [Header("CameraPositionControllers")]
    public Transform CamPos1;
    public Transform CamPos2;
    public Transform CamPos3;
    public Transform CamPos4;
    public Transform CameraTransform;
    public float CamChangeSpeed = 1f;
    public float CamChangeSpeed2 = 1f;

    bool CamPos1bool;
    bool CamPos2bool;
    bool CamPos3bool;
    bool CamPos4bool;
    #endregion

    #region LanguageVariables
    [Space]
    [Header("Settingsvariable")]
    public GameObject[] Flags;
    int LangVal;
    public GameObject[] GraphicsSelected;
    int Gquality;


    public GameObject[] ControlsSelected;
    int ControlsVal;

    public GameObject[] GearBoxSelected;
    int GearBoxValue;
    #endregion
    #region RateStuff
    [Space]
    [Header("RateUsVariables")]
    public Button[] StarsButton;
    public Color RateColor;
    public GameObject RateSubmitBtn;
    int starsvalue;
    public GameObject FullStarsPanel;
    public GameObject ThankyouForFeedback;

    public GameObject AlreadyFeeded;
    #endregion

    #region StoreOptions
    [Space]
    [Header("StoreVariables")]
    [SerializeField]
    int PathtoStore;
    #endregion

    #region DailyRewards
    [Space]
    [Header("DailyRewards")]

    [SerializeField]
    int ClaimValue;
    public RectTransform[] DailyRewardButtons;
    public GameObject RedSignforDailyRewards;

    #endregion
    public GameObject Loading;
    #region Languages
    [Space]
    [Header("Language Variables")]
    [SerializeField]
    public Text[] translationtext;
    public string[] EnglishS;
    public string[] ChinaS;
    public string[] FranceS;
    public string[] GermanyS;
    public string[] SpainS;
    public string[] RussianS;
    public string[] JapanS;
    #endregion
    #region Timevariables

    [Space]
    [Header("Time Variables")]
    public GameObject[] Locks;
    public Button[] TimeButtons;
    bool Timetogarage;

    bool Modetogarage;
    #endregion

    #region otherVariables
    [Space]
    [Header("ad Variables")]
    public GameObject Adnotava;
    GoogleMobileAdsDemoScript adobj;
    public GameObject SuccessRewarded;
    INAPP InappObj;
    #endregion

    public GameObject usernameObj;
    static bool isusername = true;
    static bool isnewSeesion = true;
    public Text UserName;
    public GameObject BottomLine;
    static bool ShowBanner;
    void Awake()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("FT") == 0)
        {
            PlayerPrefs.SetInt("Car1", 1);
            PlayerPrefs.SetInt("mycash", 13000);
            PlayerPrefs.SetInt("LastCar", 1);

            PlayerPrefs.SetInt("Car2rv", 3);
            PlayerPrefs.SetInt("Car3rv", 5);
            PlayerPrefs.SetInt("Car4rv", 6);
            PlayerPrefs.SetInt("Car5rv", 7);
            PlayerPrefs.SetInt("Car6rv", 10);
            PlayerPrefs.SetInt("Car7rv", 5);
            PlayerPrefs.SetInt("Car8rv", 7);
            PlayerPrefs.SetInt("Car9rv", 8);
            PlayerPrefs.SetInt("Car10rv", 9);
            PlayerPrefs.SetInt("Car11rv", 10);
            PlayerPrefs.SetInt("Car12rv", 11);
            PlayerPrefs.SetInt("Car13rv", 12);
            PlayerPrefs.SetInt("Car14rv", 13);
            PlayerPrefs.SetInt("Car15rv", 14);
            PlayerPrefs.SetInt("Car16rv", 15);

            PlayerPrefs.SetInt("Car1hv", 1);
            PlayerPrefs.SetInt("Car2hv", 1);
            PlayerPrefs.SetInt("Car3hv", 1);
            PlayerPrefs.SetInt("Car4hv", 1);
            PlayerPrefs.SetInt("Car5hv", 1);
            PlayerPrefs.SetInt("Car6hv", 1);
            PlayerPrefs.SetInt("Car7hv", 1);
            PlayerPrefs.SetInt("Car8hv", 1);
            PlayerPrefs.SetInt("Car9hv", 1);
            PlayerPrefs.SetInt("Car10hv", 1);
            PlayerPrefs.SetInt("Car11hv", 1);
            PlayerPrefs.SetInt("Car12hv", 1);
            PlayerPrefs.SetInt("Car13hv", 1);
            PlayerPrefs.SetInt("Car14hv", 1);
            PlayerPrefs.SetInt("Car15hv", 1);
            PlayerPrefs.SetInt("Car16hv", 1);

            PlayerPrefs.SetInt("Car1bc", 0);
            PlayerPrefs.SetInt("Car2bc", 4);
            PlayerPrefs.SetInt("Car3bc", 6);
            PlayerPrefs.SetInt("Car4bc", 2);
            PlayerPrefs.SetInt("Car5bc", 9);
            PlayerPrefs.SetInt("Car6bc", 6);
            PlayerPrefs.SetInt("Car7bc", 4);
            PlayerPrefs.SetInt("Car8bc", 1);
            PlayerPrefs.SetInt("Car9bc", 16);
            PlayerPrefs.SetInt("Car10bc", 0);
            PlayerPrefs.SetInt("Car11bc", 3);
            PlayerPrefs.SetInt("Car12bc", 4);
            PlayerPrefs.SetInt("Car13bc", 13);
            PlayerPrefs.SetInt("Car14bc", 9);
            PlayerPrefs.SetInt("Car15bc", 5);
            PlayerPrefs.SetInt("Car16bc", 7);

            PlayerPrefs.SetInt("Car1wc", 9);
            PlayerPrefs.SetInt("Car2wc", 9);
            PlayerPrefs.SetInt("Car4wc", 9);
            PlayerPrefs.SetInt("Car5wc", 9);

            PlayerPrefs.SetInt("Car3wc", 1);
            PlayerPrefs.SetInt("Car6wc", 1);
            PlayerPrefs.SetInt("Car7wc", 3);
            PlayerPrefs.SetInt("Car8wc", 9);
            PlayerPrefs.SetInt("Car9wc", 9);
            PlayerPrefs.SetInt("Car10wc", 9);
            PlayerPrefs.SetInt("Car11wc", 9);

            PlayerPrefs.SetInt("Car12wc", 1);
            PlayerPrefs.SetInt("Car13wc", 9);
            PlayerPrefs.SetInt("Car14wc", 1);
            PlayerPrefs.SetInt("Car15wc", 9);
            PlayerPrefs.SetInt("Car16wc", 9);

            PlayerPrefs.SetInt("SmokeC", 9);

            PlayerPrefs.SetInt("Car1wv", 1);
            PlayerPrefs.SetInt("Car2wv", 2);
            PlayerPrefs.SetInt("Car3wv", 0);
            PlayerPrefs.SetInt("Car4wv", 9);
            PlayerPrefs.SetInt("Car5wv", 0);
            PlayerPrefs.SetInt("Car6wv", 14);
            PlayerPrefs.SetInt("Car7wv", 0);
            PlayerPrefs.SetInt("Car8wv", 0);
            PlayerPrefs.SetInt("Car9wv", 0);
            PlayerPrefs.SetInt("Car10wv", 0);
            PlayerPrefs.SetInt("Car11wv", 0);
            PlayerPrefs.SetInt("Car12wv", 0);
            PlayerPrefs.SetInt("Car13wv", 0);
            PlayerPrefs.SetInt("Car14wv", 0);
            PlayerPrefs.SetInt("Car15wv", 0);
            PlayerPrefs.SetInt("Car16wv", 0);
            PlayerPrefs.SetInt("Gquality", 0);
            PlayerPrefs.SetInt("Controls", 0);
            PlayerPrefs.SetInt("GBox", 1);
            PlayerPrefs.SetInt("Time", 0);
            PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString("o"));
            PlayerPrefs.SetInt("ClaimValue", 0);
            RedSignforDailyRewards.SetActive(true);
            PlayerPrefs.SetInt("FT", 1);
        }


        adobj = FindObjectOfType(typeof(GoogleMobileAdsDemoScript)) as GoogleMobileAdsDemoScript;

        adobj.GarageLinker();
        InappObj = FindObjectOfType(typeof(INAPP)) as INAPP;


        InappObj.GarageLinker();
    }
    void CarPackCaller()
    {
        packvalue = UnityEngine.Random.Range(0, 6);
        if (packvalue > 5)
        {
            CarPackCaller();
        }
        else
        {
            CarpackFunc();
            CarPackWindow.SetActive(true);

        }
    }
    void Start()
    { if (isnewSeesion)
        {
                Invoke("CarPackCaller", 1);

            isnewSeesion = false;
        }

        myCash = PlayerPrefs.GetInt("mycash");
        mycashPlace.text = myCash.ToString();

        carValue = PlayerPrefs.GetInt("LastCar");
        TempCarValue = carValue;
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarRewardTimes[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString() + "rv");
        }
        CarDeciderFunc();

        //Smoke Color
        SmokeColorValue = PlayerPrefs.GetInt("SmokeC");
        TempScolorValue = SmokeColorValue;
        AppleSmokeColor();

        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].resizeTextForBestFit = true;
            translationtext[a].resizeTextMaxSize = translationtext[a].fontSize;
        }
        LangVal = PlayerPrefs.GetInt("Lang");
        Language();

        Gquality = PlayerPrefs.GetInt("Gquality");
        GraphicsQualityFunction(Gquality);

        ControlsVal = PlayerPrefs.GetInt("Controls");
        ControlsFucntion(ControlsVal);

        GearBoxValue = PlayerPrefs.GetInt("GBox");
        GearBoxFunction(GearBoxValue);

        ClaimValue = PlayerPrefs.GetInt("ClaimValue");

        StartTimeCheck();

        DailyrewardDecider();

        threeThingsOpened();

        TimeCheck();

        if (PlayerPrefs.GetInt("Contin") == 1)
        {
            ContinuetoTime();
            PlayerPrefs.SetInt("Contin", 0);
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            LeaderboardManager.AuthenticateToGameCenter();
        }
        if (Application.platform == RuntimePlatform.Android)
        {

            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
            GooglePlayGames.PlayGamesPlatform.Activate();
            if(!LoginBool)
                Social.localUser.Authenticate((bool success) =>
                {
                    // handle success or failure
                    if (success)
                    {
                        LoginBool = true;
                        Debug.Log("Login Sucess");
                    }
                    else
                    {
                        Debug.Log("Login failed");
                    }
                });
        }
        if (isusername)
        {
            UserName.text = PlayerPrefs.GetString("PlayerName");
            usernameObj.SetActive(true);
            Invoke("OffUsername", 3);

            isusername = false;
        }
        if(SystemInfo.systemMemorySize <= 1700)
        {
            PArticlees.SetActive(false);
            for(int a = 0; a<ThingstoTurnoff.Length;a++)
            { ThingstoTurnoff[a].SetActive(false);
            }
            for (int a = 0; a < ThingstoturnOn.Length; a++)
            {
                ThingstoturnOn[a].SetActive(true);
            }
        }


    }
    void OffUsername()
    {
        usernameObj.SetActive(false);
    }
    void TimeCheck()
    {
        for (int a = 0; a <= PlayerPrefs.GetInt("Time"); a++)
        {
            Locks[a].SetActive(false);
            TimeButtons[a].interactable = true;
        }
    }
    public void StartTimeCheck()
    {
        string playDate = PlayerPrefs.GetString("PlayDate");
        DateTime oldDate;
        if (!DateTime.TryParseExact(playDate, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out oldDate))
        {
            DateTime.TryParse(playDate, out oldDate);
        }
        DateTime newDate = DateTime.Now;

        if (newDate.Subtract(oldDate).Days >= 1)
        {
            PlayerPrefs.SetString("PlayDate", newDate.ToString("o"));
            PlayerPrefs.SetInt("ClaimValue", PlayerPrefs.GetInt("ClaimValue") + 1);
            ClaimValue = PlayerPrefs.GetInt("ClaimValue");
            if ((PlayerPrefs.GetInt("ClaimValue") <= 7) && (PlayerPrefs.GetInt("Claimed"+PlayerPrefs.GetInt("ClaimValue")) == 0))
            { RedSignforDailyRewards.SetActive(true); }
        }
    }

    public void DailyrewardDecider()
    {
        for (int a = 0; a < DailyRewardButtons.Length; a++)
        {
            if ((a == ClaimValue) && (PlayerPrefs.GetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue")) == 0))
            {
                Vector3 temp = DailyRewardButtons[a].localScale;
                temp.x = 1.1f;
                temp.y = 1.1f;
                temp.z = 1.1f;
                DailyRewardButtons[a].localScale = temp;
                DailyRewardButtons[a].GetComponent<Button>().interactable = true;
            }
            else
            {
                Vector3 temp = DailyRewardButtons[a].localScale;
                temp.x = 1f;
                temp.y = 1f;
                temp.z = 1f;
                DailyRewardButtons[a].localScale = temp;
                DailyRewardButtons[a].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void ClaimClic(int claimButtonVal)
    {
        nextSoundFunc();
        if (claimButtonVal == 0)
        {
            myCash = myCash + 2000;
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;

            RedSignforDailyRewards.SetActive(false);
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            CashAdjustment();

        }
        else if (claimButtonVal == 1)
        {
            myCash = myCash + 4000;
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            CashAdjustment();
            RedSignforDailyRewards.SetActive(false);
        }
        else if (claimButtonVal == 2)
        {
            RedSignforDailyRewards.SetActive(false);
            myCash = myCash + 8000;
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            CashAdjustment();

        }
        else if (claimButtonVal == 3)
        {
            myCash = myCash + 16000;
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            CashAdjustment();
            RedSignforDailyRewards.SetActive(false);
        }
        else if (claimButtonVal == 4)
        {
            myCash = myCash + 32000;
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            CashAdjustment();
            RedSignforDailyRewards.SetActive(false);
        }
        else if (claimButtonVal == 5)
        {
            PlayerPrefs.SetInt("freesuspension", 1);

            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            RedSignforDailyRewards.SetActive(false);
            threeThingsOpened();
        }
        else if (claimButtonVal == 6)
        {
            PlayerPrefs.SetInt("freewheels", 1);
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            RedSignforDailyRewards.SetActive(false);
            threeThingsOpened();
        }
        else if (claimButtonVal == 7)
        {
            PlayerPrefs.SetInt("freepaint", 1);
            Vector3 temp = DailyRewardButtons[claimButtonVal].localScale;
            temp.x = 1f;
            temp.y = 1f;
            temp.z = 1f;
            DailyRewardButtons[claimButtonVal].localScale = temp;
            DailyRewardButtons[claimButtonVal].GetComponent<Button>().interactable = false;
            PlayerPrefs.SetInt("Claimed" + PlayerPrefs.GetInt("ClaimValue"), 1);
            RedSignforDailyRewards.SetActive(false);
            threeThingsOpened();
        }



    }

    public void threeThingsOpened()
    {
        SusCostPlace.resizeTextForBestFit = true;
        SusCostPlace.resizeTextMaxSize = 22;

        PaintCostPlace.resizeTextForBestFit = true;
        PaintCostPlace.resizeTextMaxSize = 22;

        WheelCostPlace.resizeTextForBestFit = true;
        WheelCostPlace.resizeTextMaxSize = 22;

        if (PlayerPrefs.GetInt("freesuspension") == 1)
        {
            SuspensionCost = 0;
            if (LangVal == 0)
            {
                SusCostPlace.text = "Free";
            }
            else if (LangVal == 1)
            {
                SusCostPlace.text = "自由";
            }
            else if (LangVal == 2)
            {
                SusCostPlace.text = "Gratuit";
            }
            else if (LangVal == 3)
            {
                SusCostPlace.text = "Frei";
            }
            else if (LangVal == 4)
            {
                SusCostPlace.text = "Gratis";
            }
            else if (LangVal == 5)
            {
                SusCostPlace.text = "свободно";
            }
            else if (LangVal == 6)
            {
                SusCostPlace.text = "無料";
            }

        }
        if (PlayerPrefs.GetInt("freepaint") == 1)
        {
            ColorCost = 0;
            if (LangVal == 0)
            {
                PaintCostPlace.text = "Free";
            }
            else if (LangVal == 1)
            {
                PaintCostPlace.text = "自由";
            }
            else if (LangVal == 2)
            {
                PaintCostPlace.text = "Gratuit";
            }
            else if (LangVal == 3)
            {
                PaintCostPlace.text = "Frei";
            }
            else if (LangVal == 4)
            {
                PaintCostPlace.text = "Gratis";
            }
            else if (LangVal == 5)
            {
                PaintCostPlace.text = "свободно";
            }
            else if (LangVal == 6)
            {
                PaintCostPlace.text = "無料";
            }

        }
        if (PlayerPrefs.GetInt("freewheels") == 1)
        {
            WheelCost = 0;
            if (LangVal == 0)
            {
                WheelCostPlace.text = "Free";
            }
            else if (LangVal == 1)
            {
                WheelCostPlace.text = "自由";
            }
            else if (LangVal == 2)
            {
                WheelCostPlace.text = "Gratuit";
            }
            else if (LangVal == 3)
            {
                WheelCostPlace.text = "Frei";
            }
            else if (LangVal == 4)
            {
                WheelCostPlace.text = "Gratis";
            }
            else if (LangVal == 5)
            {
                WheelCostPlace.text = "свободно";
            }
            else if (LangVal == 6)
            {
                WheelCostPlace.text = "無料";
            }
        }

    }
    public void RateStarsClicked(int val)
    {
        for (int a = 0; a < StarsButton.Length; a++)
        {
            StarsButton[a].GetComponent<Image>().color = Color.white;
        }
        for (int a = 0; a <= val; a++)
        {
            StarsButton[a].GetComponent<Image>().color = RateColor;
        }
        starsvalue = val;
        StartCoroutine(RateSubmitFunc());

    }

    IEnumerator RateSubmitFunc()
    {
        if (starsvalue >= 2)
        {
            Application.OpenURL("market://details?id=com.ralrevel.car.crashstunts");
            yield return new WaitForSeconds(2);
            FullStarsPanel.SetActive(false);
            RateSubmitBtn.SetActive(false);
            ThankyouForFeedback.SetActive(true);
            PlayerPrefs.SetInt("Rated", 1);
        }
        else
        {
            FullStarsPanel.SetActive(false);
            RateSubmitBtn.SetActive(false);
            ThankyouForFeedback.SetActive(true);
            PlayerPrefs.SetInt("Rated", 1);
        }
    }
    public void RateUSFuncCall()
    {
        MainmenuScreen.SetActive(false);
        RateUsScreen.SetActive(true);
        Cashobject.SetActive(false);
        CamPos4Func();

        if(PlayerPrefs.GetInt("Rated")!= 0)
        {
            FullStarsPanel.SetActive(false);
            AlreadyFeeded.SetActive(true);
        }
    }

    public void RateUsBackCall()
    {
        backsoundFunc();
        MainmenuScreen.SetActive(true);
        RateUsScreen.SetActive(false);
        Cashobject.SetActive(true);
        CamPos1Func();

        for (int a = 0; a < StarsButton.Length; a++)
        {
            StarsButton[a].GetComponent<Image>().color = Color.white;
        }
        RateSubmitBtn.SetActive(false);
        starsvalue = 0;
        ThankyouForFeedback.SetActive(false);
        FullStarsPanel.SetActive(true);
        AlreadyFeeded.SetActive(false);
    }
    public void GraphicsQualityFunction(int value)
    {
        for (int a = 0; a < GraphicsSelected.Length; a++)
        {
            if (a == value)
            {
                GraphicsSelected[a].SetActive(true);
            }
            else
            {
                GraphicsSelected[a].SetActive(false);
            }
        }

        if (value == 0)
        {
            QualitySettings.SetQualityLevel(0);
            PlayerPrefs.SetInt("Gquality", value);
        }
        else if (value == 1)
        {
            QualitySettings.SetQualityLevel(2);
            PlayerPrefs.SetInt("Gquality", value);
        }
        else if (value == 2)
        {
            QualitySettings.SetQualityLevel(5);
            PlayerPrefs.SetInt("Gquality", value);
        }
    }
    public void ControlsFucntion(int value)
    {
        for (int a = 0; a < ControlsSelected.Length; a++)
        {
            if (a == value)
            {
                ControlsSelected[a].SetActive(true);
            }
            else
            {
                ControlsSelected[a].SetActive(false);
            }
        }

        if (value == 0)
        {

            PlayerPrefs.SetInt("Controls", value);
        }
        else if (value == 1)
        {
            PlayerPrefs.SetInt("Controls", value);
        }
        else if (value == 2)
        {
            PlayerPrefs.SetInt("Controls", value);
        }
    }
    public void GearBoxFunction(int value)
    {
        for (int a = 0; a < GearBoxSelected.Length; a++)
        {
            if (a == value)
            {
                GearBoxSelected[a].SetActive(true);
            }
            else
            {
                GearBoxSelected[a].SetActive(false);
            }
        }

        if (value == 0)
        {

            PlayerPrefs.SetInt("GBox", value);
        }
        else if (value == 1)
        {
            PlayerPrefs.SetInt("GBox", value);
        }

    }

    public void Language()
    {
        for (int a = 0; a < Flags.Length; a++)
        {
            if (a == LangVal)
            {
                Flags[a].SetActive(true);
            }
            else
            {
                Flags[a].SetActive(false);
            }
        }
        if (LangVal == 0)
        {
            English();
        }
        else if (LangVal == 1)
        {
            China();
        }
        else if (LangVal == 2)
        {
            France();
        }
        else if (LangVal == 3)
        {
            German();
        }
        else if (LangVal == 4)
        {
            Spain();
        }
        else if (LangVal == 5)
        {
            Russia();
        }
        else if (LangVal == 6)
        {
            Japan();
        }

    }

    public void English()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = EnglishS[a];
        }


    }

    public void China()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = ChinaS[a];
        }
    }

    public void France()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = FranceS[a];
        }
    }

    public void German()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = GermanyS[a];
        }
    }

    public void Spain()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = SpainS[a];
        }
    }

    public void Russia()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = RussianS[a];
        }
    }

    public void Japan()
    {
        PlayerPrefs.SetInt("Lang", LangVal);
        for (int a = 0; a < translationtext.Length; a++)
        {
            translationtext[a].text = JapanS[a];
        }
    }
    public void LangPlus()
    {
        nextSoundFunc();
        LangVal++;
        if (LangVal > 6)
        {
            LangVal = 0;
        }
        Language();
        threeThingsOpened();
    }

    public void LangMinus()
    {
        nextSoundFunc();
        LangVal--;
        if (LangVal < 0)
        {
            LangVal = 6;
        }
        Language();
        threeThingsOpened();
    }

    // Update is called once per frame
    void Update()
    {
        if (CamPos1bool)
        {
            Vector3 TempVect = CameraTransform.position;
            TempVect.x = Mathf.Lerp(TempVect.x, CamPos1.position.x, Time.deltaTime * CamChangeSpeed);
            TempVect.y = Mathf.Lerp(TempVect.y, CamPos1.position.y, Time.deltaTime * CamChangeSpeed);
            TempVect.z = Mathf.Lerp(TempVect.z, CamPos1.position.z, Time.deltaTime * CamChangeSpeed);
            CameraTransform.position = TempVect;

            Quaternion TempQuat = CameraTransform.rotation;
            TempQuat.x = Mathf.Lerp(TempQuat.x, CamPos1.rotation.x, Time.deltaTime * CamChangeSpeed);
            TempQuat.y = Mathf.Lerp(TempQuat.y, CamPos1.rotation.y, Time.deltaTime * CamChangeSpeed);
            TempQuat.z = Mathf.Lerp(TempQuat.z, CamPos1.rotation.z, Time.deltaTime * CamChangeSpeed);
            TempQuat.w = Mathf.Lerp(TempQuat.w, CamPos1.rotation.w, Time.deltaTime * CamChangeSpeed);
            CameraTransform.rotation = TempQuat;

        }
        else if (CamPos2bool)
        {
            Vector3 TempVect = CameraTransform.position;
            TempVect.x = Mathf.Lerp(TempVect.x, CamPos2.position.x, Time.deltaTime * CamChangeSpeed);
            TempVect.y = Mathf.Lerp(TempVect.y, CamPos2.position.y, Time.deltaTime * CamChangeSpeed);
            TempVect.z = Mathf.Lerp(TempVect.z, CamPos2.position.z, Time.deltaTime * CamChangeSpeed);
            CameraTransform.position = TempVect;

            Quaternion TempQuat = CameraTransform.rotation;
            TempQuat.x = Mathf.Lerp(TempQuat.x, CamPos2.rotation.x, Time.deltaTime * CamChangeSpeed);
            TempQuat.y = Mathf.Lerp(TempQuat.y, CamPos2.rotation.y, Time.deltaTime * CamChangeSpeed);
            TempQuat.z = Mathf.Lerp(TempQuat.z, CamPos2.rotation.z, Time.deltaTime * CamChangeSpeed);
            CameraTransform.rotation = TempQuat;
        }
        else if (CamPos3bool)
        {
            Vector3 TempVect = CameraTransform.position;
            TempVect.x = Mathf.Lerp(TempVect.x, CamPos3.position.x, Time.deltaTime * CamChangeSpeed2);
            TempVect.y = Mathf.Lerp(TempVect.y, CamPos3.position.y, Time.deltaTime * CamChangeSpeed2);
            TempVect.z = Mathf.Lerp(TempVect.z, CamPos3.position.z, Time.deltaTime * CamChangeSpeed2);
            CameraTransform.position = TempVect;

            Quaternion TempQuat = CameraTransform.rotation;
            TempQuat.x = Mathf.Lerp(TempQuat.x, CamPos3.rotation.x, Time.deltaTime * CamChangeSpeed2);
            TempQuat.y = Mathf.Lerp(TempQuat.y, CamPos3.rotation.y, Time.deltaTime * CamChangeSpeed2);
            TempQuat.z = Mathf.Lerp(TempQuat.z, CamPos3.rotation.z, Time.deltaTime * CamChangeSpeed2);
            CameraTransform.rotation = TempQuat;
        }
        else if (CamPos4bool)
        {
            Vector3 TempVect = CameraTransform.position;
            TempVect.x = Mathf.Lerp(TempVect.x, CamPos4.position.x, Time.deltaTime * CamChangeSpeed2);
            TempVect.y = Mathf.Lerp(TempVect.y, CamPos4.position.y, Time.deltaTime * CamChangeSpeed2);
            TempVect.z = Mathf.Lerp(TempVect.z, CamPos4.position.z, Time.deltaTime * CamChangeSpeed2);
            CameraTransform.position = TempVect;

            Quaternion TempQuat = CameraTransform.rotation;
            TempQuat.x = Mathf.Lerp(TempQuat.x, CamPos4.rotation.x, Time.deltaTime * CamChangeSpeed2);
            TempQuat.y = Mathf.Lerp(TempQuat.y, CamPos4.rotation.y, Time.deltaTime * CamChangeSpeed2);
            TempQuat.z = Mathf.Lerp(TempQuat.z, CamPos4.rotation.z, Time.deltaTime * CamChangeSpeed2);
            CameraTransform.rotation = TempQuat;
        }

        //Car Controll stuff
        if (isRightTurn)
        {
            RccuiObjRight.pressing = true;
        }
        else
        {
            RccuiObjRight.pressing = false;
        }

        if (isGas)
        {
            RccuiObjGas.pressing = true;
        }
        else
        {
            RccuiObjGas.pressing = false;
        }

        //suspension shifting stuff

        ShiftSuspensionValuesToCarFC();
        ShiftSuspensionValuesToCarRC();
        ShiftSuspensionValuesToCarH();
    }
    public void CamPos1Func()
    {
        CamPos1bool = true;
        CamPos2bool = false;
        CamPos3bool = false;
        CamPos4bool = false;
    }
    public void CamPos2Func()
    {
        CamPos1bool = false;
        CamPos2bool = true;
        CamPos3bool = false;
        CamPos4bool = false;
    }
    public void CamPos3Func()
    {
        CamPos1bool = false;
        CamPos2bool = false;
        CamPos3bool = true;
        CamPos4bool = false;
    }
    public void CamPos4Func()
    {
        CamPos1bool = false;
        CamPos2bool = false;
        CamPos3bool = false;
        CamPos4bool = true;
    }


    public void TurnTyre()
    {
        isRightTurn = true;
    }
    public void returnTyre()
    {
        isRightTurn = false;
    }


    #region Audiofunctions
    public void nextSoundFunc()
    {
        MenuAudioSource.PlayOneShot(nextsound);
    }
    public void backsoundFunc()
    {
        MenuAudioSource.PlayOneShot(backsound);
    }
    public void errorSoundFunc()
    {
        MenuAudioSource.PlayOneShot(error);
    }

    public void MoneyDeductSoundFunc()
    {
        MenuAudioSource.PlayOneShot(MoneyDeduct);
    }
    public void HydraulicSoundFunc()
    {
        MenuAudioSource.PlayOneShot(Hydraulic);
    }
    #endregion

    #region screenNavigation
    public void GaragetoBehave()
    {
        nextSoundFunc();
        CamPos3Func();
        GarageScreen.SetActive(false);
        BehaviourScreen.SetActive(true);
        SpecialOffersWindow1.SetActive(false);
        FreeCashButton.SetActive(false);
    }
    public void BehavetoGarage()
    {
        backsoundFunc();
        CamPos1Func();
        GarageScreen.SetActive(true);
        BehaviourScreen.SetActive(false);
        SpecialOffersWindow1.SetActive(true);
        FreeCashButton.SetActive(true);

    }
    public void BehaveClicked(int value)
    {
        PlayerPrefs.SetInt("Behave", value);
        PlayFunc();
    }

    public void MenuToMode()
    {
        nextSoundFunc();
        CamPos2Func();
        MainmenuScreen.SetActive(false);
        ModeScreen.SetActive(true);

    }
    public void ModeToMenu()
    {
        backsoundFunc();
        CamPos1Func();
        MainmenuScreen.SetActive(true);
        ModeScreen.SetActive(false);

    }
    public void IsFreemode(int val)
    {
        PlayerPrefs.SetInt("ISFreeMode", val);
    }
    public void ContinuetoTime()
    {
        CamPos2Func();
        MainmenuScreen.SetActive(false);
        TimeScreen.SetActive(true);
        PlayerPrefs.SetInt("ISFreeMode", 1);
    }

    public void MenutoTime()
    {
        nextSoundFunc();
        CamPos2Func();
        ModeScreen.SetActive(false);
        TimeScreen.SetActive(true);
    }
    public void TimetoMenu()
    {
        backsoundFunc();
        ModeScreen.SetActive(true);
        TimeScreen.SetActive(false);
    }

    //settings Window Navigation
    public void MenutoSettings()
    {
        nextSoundFunc();
        CamPos4Func();
        MainmenuScreen.SetActive(false);
        SettingsWindow.SetActive(true);
        Cashobject.SetActive(false);
    }
    public void SettingstoMenu()
    {
        backsoundFunc();
        CamPos1Func();
        MainmenuScreen.SetActive(true);
        SettingsWindow.SetActive(false);
        Cashobject.SetActive(true);
    }


    //Garage screen navigation
    public void Menutogarage()
    {
        nextSoundFunc();
        MainmenuScreen.SetActive(false);
        GarageScreen.SetActive(true);
        FreeCashButton.SetActive(true);
        SpecialOffersWindow1.SetActive(true);
        PathtoStore = 1;
    }
    public void Garagetomenu()
    {
        backsoundFunc();
        if ((!Timetogarage) && (!Modetogarage))
        {
            MainmenuScreen.SetActive(true);
        }
        else if (Timetogarage)
        {
            TimeScreen.SetActive(true);
            CamPos2Func();
            Timetogarage = false;
            ContinueButton.SetActive(false);
        }else if(Modetogarage)
        {
            ModeScreen.SetActive(true);
            CamPos2Func();
            Modetogarage = false;
            ContinueButton.SetActive(false);
        }
        GarageScreen.SetActive(false);
        FreeCashButton.SetActive(false);
        SpecialOffersWindow1.SetActive(false);
        carValue = TempCarValue;
        CarDeciderFunc();
        PathtoStore = 0;

    }

    public void TimeClicked(float howmuchtime)
    {
        PlayerPrefs.SetFloat("Gplaytime", howmuchtime);
        TimeToGarage();
    }
    public void TimeClicked2(float howmuchtime)
    {
        PlayerPrefs.SetFloat("Gplaytime", howmuchtime);
        ModeToGarage();
    }
    public void ModeToGarage()
    {
        nextSoundFunc();
        CamPos1Func();
        ModeScreen.SetActive(false);
        GarageScreen.SetActive(true);
        FreeCashButton.SetActive(true);
        SpecialOffersWindow1.SetActive(true);
        PathtoStore = 1;
        Modetogarage = true;
        ContinueButton.SetActive(true);
    }
    public void TimeToGarage()
    {
        nextSoundFunc();
        CamPos1Func();
        TimeScreen.SetActive(false);
        GarageScreen.SetActive(true);
        FreeCashButton.SetActive(true);
        SpecialOffersWindow1.SetActive(true);
        PathtoStore = 1;
        Timetogarage = true;
        ContinueButton.SetActive(true);
    }
    //suspension navigation
    public void MenutoSuspension()
    {
        nextSoundFunc();
        MainmenuScreen.SetActive(false);
        SuspensionScreen.SetActive(true);
        FreeCashButton.SetActive(true);
        SpecialOffersWindow0.SetActive(true);
        PathtoStore = 2;
    }
    public void suspensiontomenu()
    {
        backsoundFunc();
        MainmenuScreen.SetActive(true);
        SuspensionScreen.SetActive(false);
        FreeCashButton.SetActive(false);
        SpecialOffersWindow0.SetActive(false);
        SuspensionBackWithoutSave();
        PathtoStore = 0;
    }

    //Paint options
    public void MenutoPaint()
    {
        nextSoundFunc();
        MainmenuScreen.SetActive(false);
        PaintScreen.SetActive(true);
        FreeCashButton.SetActive(true);
        SpecialOffersWindow2.SetActive(true);
        CancelInvoke();
        PathtoStore = 4;
        if(!CarScriptVar.engineRunning)
        {
            CarScriptVar.StartEngine();
        }
    }

    public void PainttoWheel()
    {
        nextSoundFunc();
        PaintBackValue = 1;
        BodyPanel.SetActive(false);
        ColorPanel.SetActive(true);
    }
    public void Painttobody()
    {
        nextSoundFunc();
        PaintBackValue = 2;
        BodyPanel.SetActive(false);
        ColorPanel.SetActive(true);
    }
    public void PainttoSmoke()
    {
        nextSoundFunc();
        PaintBackValue = 3;
        BodyPanel.SetActive(false);
        ColorPanel.SetActive(true);
        PreviewSmoke();
    }
    public void PainttoMenu()
    {
        backsoundFunc();
        if (PaintBackValue != 0)
        {
            SprayWithoutSave();
            BodyPanel.SetActive(true);
            ColorPanel.SetActive(false);
            PaintBackValue = 0;
            NotPreviewSmoke();
            TurnTyre();
        }
        else
        {
            MainmenuScreen.SetActive(true);
            PaintScreen.SetActive(false);
            FreeCashButton.SetActive(false);
            SpecialOffersWindow2.SetActive(false);
            PathtoStore = 0;
        }
    }

    public void MenutoWheel()
    {
        nextSoundFunc();
        MainmenuScreen.SetActive(false);
        WheelScreen.SetActive(true);
        FreeCashButton.SetActive(true);
        SpecialOffersWindow3.SetActive(true);
        PathtoStore = 3;
    }
    public void WheeltoMenu()
    {
        backsoundFunc();
        MainmenuScreen.SetActive(true);
        WheelScreen.SetActive(false);
        FreeCashButton.SetActive(false);
        SpecialOffersWindow3.SetActive(false);
        wheelWithoutSave();
        PathtoStore = 0;
    }


    //Daily Reward Window Navigation
    public void MenuToDailyReward()
    {
        nextSoundFunc();
        MainmenuScreen.SetActive(false);
        DailyRewardWindow.SetActive(true);
        Cashobject.SetActive(false);
        CamPos4Func();
    }
    public void DailyRewardToMenu()
    {
        backsoundFunc();
        MainmenuScreen.SetActive(true);
        DailyRewardWindow.SetActive(false);
        Cashobject.SetActive(true);
        CamPos1Func();
    }

    //Quit Window
    public void MenuToQuit()
    {
        nextSoundFunc();
        MainmenuScreen.SetActive(false);
        QuitWindow.SetActive(true);
        Cashobject.SetActive(false);
        CamPos4Func();
    }
    public void QuitToMenu()
    {
        backsoundFunc();
        MainmenuScreen.SetActive(true);
        QuitWindow.SetActive(false);
        Cashobject.SetActive(true);
        CamPos1Func();
    }

    //StoreWindow
    public void MenuToStore()
    {
        MainmenuScreen.SetActive(false);
        StoreWindow.SetActive(true);
        Cashobject.SetActive(false);
        CamPos4Func();
    }
    public void StoreToMenu()
    {
        backsoundFunc();
        MainmenuScreen.SetActive(true);
        StoreWindow.SetActive(false);
        Cashobject.SetActive(true);
        CamPos1Func();
    }



    public void QuitYes()
    {
        Application.Quit();
    }


    #endregion 

    #region Vehicle Navigations
    public void garageRight()
    {
        carValue += 1;
        if (carValue > 16)
        {
            carValue = 16;
        }
        CarDeciderFunc();

        nextSoundFunc();
    }
    public void garageLeft()
    {
        carValue -= 1;
        if (carValue < 1)
        {
            carValue = 1;
        }
        CarDeciderFunc();
        nextSoundFunc();
    }
    #endregion

    #region Store Variables
    public void CarDeciderFunc()
    {
        for (int a = 0; a < Cars.Length; a++)
        {
            if ((carValue - 1) == a)
            {
                Cars[a].SetActive(true);
                CarsPower[a].SetActive(true);
                CarOriginalPrices[a].SetActive(true);
                CarsSpeed[a].SetActive(true);
                CarsWeight[a].SetActive(true);

                CarScriptVar = Cars[a].GetComponent<RCC_CarControllerV3>();
                
                if (CarOpeningValues[a] == 1)
                {
                    PurchaseButton.SetActive(false);
                    BuyButton.SetActive(false);
                    PriceTag.SetActive(false);
                    CarRewardButton.SetActive(false);

                    TempCarValue = carValue;
                    if((Timetogarage)||(Modetogarage))
                    { ContinueButton.SetActive(true);
                    }
                    PlayerPrefs.SetInt("LastCar", carValue);
                }
                else
                {

                    PurchaseButton.SetActive(true);
                    BuyButton.SetActive(true);
                    PriceTag.SetActive(true);
                    PriceTagText.text = "$" + CarPrices[a].ToString();
                    CarRewardButton.SetActive(true);
                    CarRewardButtonText.text = CarRewardTimes[a].ToString() + "X";
                    ContinueButton.SetActive(false);
                }

                //Suspension value check
                FrontCamberValue = PlayerPrefs.GetInt("Car" + (carValue).ToString() + "fcv");
                RearCamberValue = PlayerPrefs.GetInt("Car" + (carValue).ToString() + "rcv");
                Heightvalue = PlayerPrefs.GetInt("Car" + (carValue).ToString() + "hv");
                FrontCamberTextPlace.text = FrontCamberValue.ToString();
                RearCamberTextPlace.text = RearCamberValue.ToString();
                vehicleheightTextPlace.text = Heightvalue.ToString();
                TempFCamberVal = FrontCamberValue;
                TempRCamberVal = RearCamberValue;
                TempHVal = Heightvalue;




                // Body Color Check
                bodyColorValue = PlayerPrefs.GetInt("Car" + (carValue).ToString() + "bc");
                CarsBodyMaterial[carValue - 1].color = BodyColors[bodyColorValue];
                TempBcolorValue = bodyColorValue;


                //WheelColorShift
                wheelColorValue = PlayerPrefs.GetInt("Car" + (carValue).ToString() + "wc");
                CarsWheelMaterial[carValue - 1].color = BodyColors[wheelColorValue];
                GenericWheelMaterial.color = BodyColors[wheelColorValue];
                TempWcolorValue = wheelColorValue;




                //Wheels
                WheelValue = PlayerPrefs.GetInt("Car" + (carValue).ToString() + "wv");

                TempWheelValue = WheelValue;

            }
            else
            {
                Cars[a].SetActive(false);
                CarsPower[a].SetActive(false);
                CarOriginalPrices[a].SetActive(false);
                CarsSpeed[a].SetActive(false);
                CarsWeight[a].SetActive(false);

            }
        }
        ShiftWheelValue();
    }

    public void WheeltypeButtonClicked()
    {
        HydraulicSoundFunc();
        WheelValue = int.Parse(EventSystem.current.currentSelectedGameObject.name);

        if (WheelValue == TempWheelValue)
        {
            WheelSaveButton.SetActive(false);
        }
        else
        {
            WheelSaveButton.SetActive(true);
        }
        ShiftWheelValue();
    }

    public void ShiftWheelValue()
    {
        for (int a = 0; a < SelectedWheelobject.Length; a++)
        {
            if (a == WheelValue)
            {
                SelectedWheelobject[a].SetActive(true);
            }
            else
            {
                SelectedWheelobject[a].SetActive(false);
            }
        }
        if (WheelValue == 0)
        {
            StockWheels[carValue - 1].SetActive(true);
            otherWheels[carValue - 1].SetActive(false);
        }
        else if (WheelValue > 0)
        {
            StockWheels[carValue - 1].SetActive(false);
            otherWheels[carValue - 1].SetActive(true);
            if (carValue == 1)
            {
                for (int a = 0; a < Car1Meshes.Length; a++)
                {
                    Car1Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 2)
            {
                for (int a = 0; a < Car2Meshes.Length; a++)
                {
                    Car2Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 3)
            {
                for (int a = 0; a < Car3Meshes.Length; a++)
                {
                    Car3Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 4)
            {
                for (int a = 0; a < Car4Meshes.Length; a++)
                {
                    Car4Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 5)
            {
                for (int a = 0; a < Car5Meshes.Length; a++)
                {
                    Car5Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 6)
            {
                for (int a = 0; a < Car6Meshes.Length; a++)
                {
                    Car6Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 7)
            {
                for (int a = 0; a < Car7Meshes.Length; a++)
                {
                    Car7Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 8)
            {
                for (int a = 0; a < Car8Meshes.Length; a++)
                {
                    Car8Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 9)
            {
                for (int a = 0; a < Car9Meshes.Length; a++)
                {
                    Car9Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 10)
            {
                for (int a = 0; a < Car10Meshes.Length; a++)
                {
                    Car10Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 11)
            {
                for (int a = 0; a < Car11Meshes.Length; a++)
                {
                    Car11Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 12)
            {
                for (int a = 0; a < Car12Meshes.Length; a++)
                {
                    Car12Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 13)
            {
                for (int a = 0; a < Car13Meshes.Length; a++)
                {
                    Car13Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 14)
            {
                for (int a = 0; a < Car14Meshes.Length; a++)
                {
                    Car14Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 15)
            {
                for (int a = 0; a < Car15Meshes.Length; a++)
                {
                    Car15Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
            else if (carValue == 16)
            {
                for (int a = 0; a < Car16Meshes.Length; a++)
                {
                    Car16Meshes[a].mesh = WheelMeshes[WheelValue - 1];
                }
            }
        }

        CarScriptVar.FrontLeftWheelTransform = GameObject.FindGameObjectWithTag("FL").transform;
        CarScriptVar.FrontRightWheelTransform = GameObject.FindGameObjectWithTag("FR").transform;
        CarScriptVar.RearLeftWheelTransform = GameObject.FindGameObjectWithTag("RL").transform;
        CarScriptVar.RearRightWheelTransform = GameObject.FindGameObjectWithTag("RR").transform;

        CarScriptVar.SetWheelAgain();
    }
    public void wheelWithoutSave()
    {

        WheelValue = TempWheelValue;
        ShiftWheelValue();
        WheelSaveButton.SetActive(false);
    }
    public void wheelWithsave()
    {
        if (myCash >= WheelCost)
        {
            MoneyDeductSoundFunc();
            PlayerPrefs.SetInt("Car" + (carValue).ToString() + "wv", WheelValue);
            TempWheelValue = WheelValue;
            myCash = myCash - WheelCost;
            CashAdjustment();
            WheelSaveButton.SetActive(false);
        }
        else
        {
            NotEnoughCoins();
            errorSoundFunc();
        }
    }



    public void CarBuyButton()
    {
        if (myCash >= CarPrices[carValue - 1])
        {
            MoneyDeductSoundFunc();
            PlayerPrefs.SetInt("Car" + (carValue).ToString(), 1);
            CarOpeningValues[carValue - 1] = 1;
            myCash = myCash - CarPrices[carValue - 1];
            TempCarValue = carValue;
            CashAdjustment();
            BuyButton.SetActive(false);
            PriceTag.SetActive(false);
            CarRewardButton.SetActive(false);
            CarDeciderFunc();

        }
        else
        {
            errorSoundFunc();
            NotEnoughCoins();

        }

    }
    public void CashAdjustment()
    {
        PlayerPrefs.SetInt("mycash", myCash);
        mycashPlace.text = myCash.ToString();
    }
    public void FreeCashRewardAdCall()
    {
        nextSoundFunc();
        adobj.ShowRewardBasedVideo(1);
    }

    public void CarRewardAdCall()
    {
        nextSoundFunc();
        adobj.ShowRewardBasedVideo(carValue);
    }



    public void PreviewSmoke()
    {
        isGas = true;
    }
    public void NotPreviewSmoke()
    {
        isGas = false;
    }
    public void ColorClicked(int whichColor)
    {
        nextSoundFunc();
        bodyColorValue = whichColor;
        SmokeColorValue = whichColor;
        wheelColorValue = whichColor;
        if (PaintBackValue == 1)
        {
            if (wheelColorValue == TempWcolorValue)
            {
                PaintButton.SetActive(false);
            }
            else
            {
                PaintButton.SetActive(true);
            }
            SprayNow(wheelColorValue);
        }
        else if (PaintBackValue == 2)
        {
            if (bodyColorValue == TempBcolorValue)
            {
                PaintButton.SetActive(false);
            }
            else
            {
                PaintButton.SetActive(true);
            }
            SprayNow(bodyColorValue);




        }
        else if (PaintBackValue == 3)
        {
            if (SmokeColorValue == TempScolorValue)
            {
                PaintButton.SetActive(false);
            }
            else
            {
                PaintButton.SetActive(true);
            }
            SprayNow(SmokeColorValue);
        }

    }
    public void SprayNow(int whichColor)
    {
        if (PaintBackValue == 1)
        {

            CarsWheelMaterial[carValue - 1].color = BodyColors[wheelColorValue];
            GenericWheelMaterial.color = BodyColors[wheelColorValue];
        }
        else if (PaintBackValue == 2)
        {
            CarsBodyMaterial[carValue - 1].color = BodyColors[bodyColorValue];


        }
        else if (PaintBackValue == 3)
        {
            AppleSmokeColor();
        }
    }
    public void AppleSmokeColor()
    {
        RCC_WheelCollider[] allWheels = CarScriptVar.GetComponentsInChildren<RCC_WheelCollider>();
        foreach (RCC_WheelCollider wheel in allWheels)
        {
            for (int i = 0; i < wheel.allWheelParticles.Count; i++)
            {
                wheel.allWheelParticles[i].startColor = BodyColors[SmokeColorValue];
            }
        }
    }
    public void SprayWithoutSave()
    {
        if (PaintBackValue == 1)
        {
            PaintButton.SetActive(false);
            CarsWheelMaterial[carValue - 1].color = BodyColors[TempWcolorValue];
            GenericWheelMaterial.color = BodyColors[TempWcolorValue];
            wheelColorValue = TempWcolorValue;
        }
        else if (PaintBackValue == 2)
        {
            PaintButton.SetActive(false);
            CarsBodyMaterial[carValue - 1].color = BodyColors[TempBcolorValue];
            bodyColorValue = TempBcolorValue;

        }
        else if (PaintBackValue == 3)
        {
            PaintButton.SetActive(false);
            SmokeColorValue = TempScolorValue;
            AppleSmokeColor();
        }

    }
    public void SpraySave()
    {
        if (myCash >= ColorCost)
        {
            MoneyDeductSoundFunc();
            if (PaintBackValue == 1)
            {
                PlayerPrefs.SetInt("Car" + (carValue).ToString() + "wc", wheelColorValue);
                TempWcolorValue = wheelColorValue;
            }
            else if (PaintBackValue == 2)
            {
                PlayerPrefs.SetInt("Car" + (carValue).ToString() + "bc", bodyColorValue);
                TempBcolorValue = bodyColorValue;
            }
            else if (PaintBackValue == 3)
            {
                PlayerPrefs.SetInt("SmokeC", SmokeColorValue);
                TempScolorValue = SmokeColorValue;
            }
            PaintButton.SetActive(false);
            myCash = myCash - ColorCost;
            CashAdjustment();
        }
        else
        {
            errorSoundFunc();
            NotEnoughCoins();
        }


    }

    #endregion

    #region SuspensionVariablesAndFunctions
    public void FCPlus()
    {
        nextSoundFunc();
        FrontCamberValue++;
        if (FrontCamberValue > 10)
        {
            FrontCamberValue = 10;
        }
        FrontCamberAdjuster();

        if ((TempFCamberVal == FrontCamberValue) && (TempRCamberVal == RearCamberValue) && (TempHVal == Heightvalue))
        {
            SaveButton.SetActive(false);
        }
        else
        {
            SaveButton.SetActive(true);
        }
    }
    public void RCPlus()
    {
        nextSoundFunc();
        RearCamberValue++;
        if (RearCamberValue > 10)
        {
            RearCamberValue = 10;
        }
        RearCamberAdjuster();
        if ((TempFCamberVal == FrontCamberValue) && (TempRCamberVal == RearCamberValue) && (TempHVal == Heightvalue))
        {
            SaveButton.SetActive(false);
        }
        else
        {
            SaveButton.SetActive(true);
        }
    }
    public void VHPlus()
    {
        nextSoundFunc();
        Heightvalue++;
        if (Heightvalue > 5)
        {
            Heightvalue = 5;
        }
        VehicleHeightAdjuster();
        if ((TempFCamberVal == FrontCamberValue) && (TempRCamberVal == RearCamberValue) && (TempHVal == Heightvalue))
        {
            SaveButton.SetActive(false);
        }
        else
        {
            SaveButton.SetActive(true);
        }
    }

    public void FCMinus()
    {
        nextSoundFunc();
        FrontCamberValue--;
        if (FrontCamberValue < 0)
        {
            FrontCamberValue = 0;
        }
        FrontCamberAdjuster();
        if ((TempFCamberVal == FrontCamberValue) && (TempRCamberVal == RearCamberValue) && (TempHVal == Heightvalue))
        {
            SaveButton.SetActive(false);
        }
        else
        {
            SaveButton.SetActive(true);
        }
    }
    public void RCMinus()
    {
        nextSoundFunc();
        RearCamberValue--;
        if (RearCamberValue < 0)
        {
            RearCamberValue = 0;
        }
        RearCamberAdjuster();
        if ((TempFCamberVal == FrontCamberValue) && (TempRCamberVal == RearCamberValue) && (TempHVal == Heightvalue))
        {
            SaveButton.SetActive(false);
        }
        else
        {
            SaveButton.SetActive(true);
        }
    }
    public void VHMinus()
    {
        nextSoundFunc();
        Heightvalue--;
        if (Heightvalue < 1)
        {
            Heightvalue = 1;
        }
        VehicleHeightAdjuster();
        if ((TempFCamberVal == FrontCamberValue) && (TempRCamberVal == RearCamberValue) && (TempHVal == Heightvalue))
        {
            SaveButton.SetActive(false);
        }
        else
        {
            SaveButton.SetActive(true);
        }
    }
    public void FrontCamberAdjuster()
    {
        FrontCamberTextPlace.text = FrontCamberValue.ToString();
    }
    public void RearCamberAdjuster()
    {
        RearCamberTextPlace.text = RearCamberValue.ToString();
    }
    public void VehicleHeightAdjuster()
    {
        vehicleheightTextPlace.text = Heightvalue.ToString();
    }



    public void SusPensionSave()
    {
        if (myCash >= SuspensionCost)
        {
            MoneyDeductSoundFunc();
            PlayerPrefs.SetInt("Car" + (carValue).ToString() + "fcv", FrontCamberValue);
            PlayerPrefs.SetInt("Car" + (carValue).ToString() + "rcv", RearCamberValue);
            PlayerPrefs.SetInt("Car" + (carValue).ToString() + "hv", Heightvalue);
            TempFCamberVal = FrontCamberValue;
            TempRCamberVal = RearCamberValue;
            TempHVal = Heightvalue;
            SaveButton.SetActive(false);
            myCash = myCash - SuspensionCost;
            CashAdjustment();

        }
        else
        {
            errorSoundFunc();
            NotEnoughCoins();
        }
    }
    public void SuspensionBackWithoutSave()
    {
        SaveButton.SetActive(false);
        FrontCamberTextPlace.text = TempFCamberVal.ToString();
        RearCamberTextPlace.text = TempRCamberVal.ToString();
        vehicleheightTextPlace.text = TempHVal.ToString();
        FrontCamberValue = TempFCamberVal;
        RearCamberValue = TempRCamberVal;
        Heightvalue = TempHVal;
    }
    public void ShiftSuspensionValuesToCarFC()
    {
        #region FSuspension
        RCC_WheelCollider[] RCCwheels = CarScriptVar.GetComponentsInChildren<RCC_WheelCollider>();
        foreach (RCC_WheelCollider AllRccWheels in RCCwheels)
        {
            if ((AllRccWheels == CarScriptVar.FrontLeftWheelCollider) || (AllRccWheels == CarScriptVar.FrontRightWheelCollider))
            {
                AllRccWheels.camber = FrontCamberValue;
            }
        }

        CarScriptVar.sleepingRigid = false;
        #endregion
    }

    public void ShiftSuspensionValuesToCarRC()
    {
        #region RSuspension
        RCC_WheelCollider[] RCCwheels = CarScriptVar.GetComponentsInChildren<RCC_WheelCollider>();
        foreach (RCC_WheelCollider AllRccWheels in RCCwheels)
        {
            if ((AllRccWheels != CarScriptVar.FrontLeftWheelCollider) && (AllRccWheels != CarScriptVar.FrontRightWheelCollider))
            {
                AllRccWheels.camber = RearCamberValue;
            }
        }

        CarScriptVar.sleepingRigid = false;
        #endregion
    }

    public void ShiftSuspensionValuesToCarH()
    {

        CarScriptVar.FrontLeftWheelCollider.wheelCollider.suspensionDistance = Heightvalue * 0.1f;
        CarScriptVar.RearLeftWheelCollider.wheelCollider.suspensionDistance = Heightvalue * 0.1f;

        CarScriptVar.FrontRightWheelCollider.wheelCollider.suspensionDistance = Heightvalue * 0.1f;
        CarScriptVar.RearRightWheelCollider.wheelCollider.suspensionDistance = Heightvalue * 0.1f;

        CarScriptVar.sleepingRigid = false;

    }
    #endregion

    #region commonNOtEnoughCoins
    public void NotEnoughCoins()
    {
        NotEnoughCash.SetActive(true);
        Invoke("OFFCASHINS", 5f);
    }
    public void OFFCASHINS()
    {
        NotEnoughCash.SetActive(false);
    }

    #endregion


    #region StoreOptions
    public void StoreOption2()
    {
        nextSoundFunc();
        if (PathtoStore == 1)
        {
            MainmenuScreen.SetActive(true);
            GarageScreen.SetActive(false);
            FreeCashButton.SetActive(false);
            SpecialOffersWindow1.SetActive(false);
            carValue = TempCarValue;
            CarDeciderFunc();

        }
        else if (PathtoStore == 2)
        {
            MainmenuScreen.SetActive(true);
            SuspensionScreen.SetActive(false);
            FreeCashButton.SetActive(false);
            SpecialOffersWindow0.SetActive(false);
            SuspensionBackWithoutSave();

        }
        else if (PathtoStore == 3)
        {
            MainmenuScreen.SetActive(true);
            WheelScreen.SetActive(false);
            FreeCashButton.SetActive(false);
            SpecialOffersWindow3.SetActive(false);
            wheelWithoutSave();
        }
        else if (PathtoStore == 4)
        {
            SprayWithoutSave();
            BodyPanel.SetActive(true);
            ColorPanel.SetActive(false);
            PaintBackValue = 0;
            NotPreviewSmoke();
            MainmenuScreen.SetActive(true);
            PaintScreen.SetActive(false);
            FreeCashButton.SetActive(false);
            SpecialOffersWindow2.SetActive(false);

        }
        
        CamPos4Func();
        MenuToStore();
        NotEnoughCash.SetActive(false);
        PathtoStore = 0;
        Timetogarage = false;
        Modetogarage = false;
        ContinueButton.SetActive(false);
    }
    public void Store()
    {
        MenuToStore();
    }
    public void UnlockAllCar()
    {
        nextSoundFunc();
    }
    public void FreeColoring()
    {
        nextSoundFunc();
    }
    public void FreeCarWheels()
    {
        nextSoundFunc();
    }
    public void FreeSuspension()
    {
        nextSoundFunc();
    }
    public void RemoveAds()
    {
        nextSoundFunc();
    }
    public void Quit()
    {
        MenuToQuit();
    }
    public void RateUs()
    {
        nextSoundFunc();
        RateUSFuncCall();
    }
    public void Share()
    {
        nextSoundFunc();
    }
    #endregion
    public void DailyGift()
    {
        MenuToDailyReward();

    }

    public void CancelInvokeFunc()
    {
        CancelInvoke();
    }

    static bool FirstAd = true;
    public void PlayFunc()
    {
        if (FirstAd)
        {
            adobj.ShowInterstitial();
            FirstAd = false;
        }
        adobj.HideBanner();
        Loading.SetActive(true);
        DontDestroyOnLoad(Cars[carValue - 1]);

        SceneManager.LoadScene(2);
    }
    public void Give5000Reward()
    {
        myCash += 5000;
        CashAdjustment();
    }
    public void GiveCarRewardTime()
    {

        PlayerPrefs.SetInt("Car" + carValue.ToString() + "rv", PlayerPrefs.GetInt("Car" + carValue.ToString() + "rv") - 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarRewardTimes[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString() + "rv");
        }
        if (PlayerPrefs.GetInt("Car" + carValue.ToString() + "rv") == 0)
        {
            PlayerPrefs.SetInt("Car" + (carValue).ToString(), 1);
            CarOpeningValues[carValue - 1] = 1;
            TempCarValue = carValue;
        }
        CarDeciderFunc();





    }
    public void AdNotAvailable()
    {
        Adnotava.SetActive(true);
        Invoke("Adoff", 2);
    }
    void Adoff()
    {
        Adnotava.SetActive(false);
    }
    public void SuccessRewFunc()
    {
        SuccessRewarded.SetActive(true);
        Invoke("SucessOff", 2);
    }
    void SucessOff()
    {
        SuccessRewarded.SetActive(false);
    }
    public GameObject PArticlees;
    public GameObject CheckInternet;
    public GameObject[] ThingstoturnOn;
    public GameObject[] ThingstoTurnoff;
    public void CheckInternetfunc()
    {
        CheckInternet.SetActive(true);
       
    }
    public void Call50K()
    {
        nextSoundFunc();
        InappObj.Buyfivezerok();
    }
    public void Give50K()
    {
        myCash = myCash + 50000;
        CashAdjustment();
    }
    public void Call150K()
    {
        nextSoundFunc();
        InappObj.Buyonefivezerok();
    }
    public void Give150K()
    {
        myCash = myCash + 150000;
        CashAdjustment();
    }
    public void Call350K()
    {
        nextSoundFunc();
        InappObj.Buythreefivezerok();
    }
    public void Give350K()
    {
        myCash = myCash + 350000;
        CashAdjustment();
    }
    public void FacebookPageLike()
    {
        nextSoundFunc();
        if (PlayerPrefs.GetInt("FBL") == 0)
        {
            Application.OpenURL("https://www.facebook.com/RalreVelGame/");
            Invoke("GiveLikeMoney", 2);
            PlayerPrefs.SetInt("FBL", 1);

        }
    }
    void GiveLikeMoney()
    {
        myCash = myCash + 10000;
        CashAdjustment();
    }
    public GameObject[] CarPacks;
    public GameObject[] PackPrices;
    int packvalue;
    public GameObject CarPackWindow;
    public Text[] localpricesPlaces;
    public void CarpackFunc()
    {
        for (int a = 0; a < CarPacks.Length; a++)
        {
            if (a == packvalue)
            {
                CarPacks[a].SetActive(true);
                PackPrices[a].SetActive(true);
            }
            else
            {
                CarPacks[a].SetActive(false);
                PackPrices[a].SetActive(false);
            }
        }
    }

    public void PackRight()
    {
        packvalue++;
        if (packvalue > 5)
        {
            packvalue = 5;
        }
        CarpackFunc();
    }
    public void PackLeft()
    {
        packvalue--;
        if (packvalue < 0)
        {
            packvalue = 0;
        }
        CarpackFunc();
    }

    public void MainPackCaller()
    {
        nextSoundFunc();
        if (packvalue == 0)
        {
            Starter1();
        }
        else if (packvalue == 1)
        {
            Starter2();
        }
        else if (packvalue == 2)
        {
            premium1();
        }
        else if (packvalue == 3)
        {
            premium2();
        }
        else if (packvalue == 4)
        {
            super1();
        }
        else if (packvalue == 5)
        {
            super2();
        }
    }
    //starter pack1
    public void Starter1()
    {
        InappObj.Buystarter1();
    }
    public void GiveStarter1()
    {
        myCash = myCash + 50000;
        CashAdjustment();
        PlayerPrefs.SetInt("Car2", 1);
        PlayerPrefs.SetInt("Car3", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();

    }
    public void Starter2()
    {
        InappObj.Buystarter2();
    }
    public void GiveStarter2()
    {
        myCash = myCash + 50000;
        CashAdjustment();
        PlayerPrefs.SetInt("Car4", 1);
        PlayerPrefs.SetInt("Car5", 1);
        PlayerPrefs.SetInt("Car6", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
    }
    //Premium pack1
    public void premium1()
    {
        InappObj.Buypremium1();
    }

    public void GivePremium1()
    {
        myCash = myCash + 150000;
        CashAdjustment();

        PlayerPrefs.SetInt("Car7", 1);
        PlayerPrefs.SetInt("Car8", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
    }
    public void premium2()
    {
        InappObj.Buypremium2();
    }

    public void GivePremium2()
    {
        myCash = myCash + 150000;
        CashAdjustment();

        PlayerPrefs.SetInt("Car9", 1);
        PlayerPrefs.SetInt("Car10", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
    }
    //Super super pack
    public void super1()
    {
        InappObj.Buysuper1();
    }
    public void GiveSuper1()
    {
        myCash = myCash + 150000;
        CashAdjustment();

        PlayerPrefs.SetInt("Car11", 1);
        PlayerPrefs.SetInt("Car12", 1);
        PlayerPrefs.SetInt("Car13", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
        PlayerPrefs.SetInt("NoADS", 1);
    }
    public void super2()
    {
        InappObj.Buysuper2();
    }
    public void GiveSuper2()
    {
        myCash = myCash + 150000;
        CashAdjustment();

        PlayerPrefs.SetInt("Car14", 1);
        PlayerPrefs.SetInt("Car15", 1);
        PlayerPrefs.SetInt("Car16", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
        PlayerPrefs.SetInt("NoADS", 1);
    }

    public void CallCar()
    {
        nextSoundFunc();
        if (carValue == 2)
        {
            InappObj.BuyCar2();
        }
        else if (carValue == 3)
        {
            InappObj.BuyCar3();
        }
        else if (carValue == 4)
        {
            InappObj.BuyCar4();
        }
        else if (carValue == 5)
        {
            InappObj.BuyCar5();
        }
        else if (carValue == 6)
        {
            InappObj.BuyCar6();
        }
        else if (carValue == 7)
        {
            InappObj.BuyCar7();
        }
        else if (carValue == 8)
        {
            InappObj.BuyCar8();
        }
        else if (carValue == 9)
        {
            InappObj.BuyCar9();
        }
        else if (carValue == 10)
        {
            InappObj.BuyCar10();
        }
        else if (carValue == 11)
        {
            InappObj.BuyCar11();
        }
        else if (carValue == 12)
        {
            InappObj.BuyCar12();
        }
        else if (carValue == 13)
        {
            InappObj.BuyCar13();
        }
        else if (carValue == 14)
        {
            InappObj.BuyCar14();
        }
        else if (carValue == 15)
        {
            InappObj.BuyCar15();
        }
        else if (carValue == 16)
        {
            InappObj.BuyCar16();
        }
    }
    public void GiveCar()
    {
        if (carValue == 2)
        {
            PlayerPrefs.SetInt("Car2", 1);
        }
        else if (carValue == 3)
        {
            PlayerPrefs.SetInt("Car3", 1);
        }
        else if (carValue == 4)
        {
            PlayerPrefs.SetInt("Car4", 1);
        }
        else if (carValue == 5)
        {
            PlayerPrefs.SetInt("Car5", 1);
        }
        else if (carValue == 6)
        {
            PlayerPrefs.SetInt("Car6", 1);
        }
        else if (carValue == 7)
        {
            PlayerPrefs.SetInt("Car7", 1);
        }
        else if (carValue == 8)
        {
            PlayerPrefs.SetInt("Car8", 1);
        }
        else if (carValue == 9)
        {
            PlayerPrefs.SetInt("Car9", 1);
        }
        else if (carValue == 10)
        {
            PlayerPrefs.SetInt("Car10", 1);
        }
        else if (carValue == 11)
        {
            PlayerPrefs.SetInt("Car11", 1);
        }
        else if (carValue == 12)
        {
            PlayerPrefs.SetInt("Car12", 1);
        }
        else if (carValue == 13)
        {
            PlayerPrefs.SetInt("Car13", 1);
        }
        else if (carValue == 14)
        {
            PlayerPrefs.SetInt("Car14", 1);
        }
        else if (carValue == 15)
        {
            PlayerPrefs.SetInt("Car15", 1);
        }
        else if (carValue == 16)
        {
            PlayerPrefs.SetInt("Car16", 1);
        }
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
    }
    public void CallfreeSus()
    {
        nextSoundFunc();
        InappObj.Buyfreesus();
    }
    public void GiveFreeSus()
    {
        PlayerPrefs.SetInt("freesuspension", 1);
        threeThingsOpened();
    }
    public void CallFreeWheels()
    {
        nextSoundFunc();
        InappObj.Buyfreewheel();
    }
    public void GiveFreeWheel()
    {
        PlayerPrefs.SetInt("freewheels", 1);
        threeThingsOpened();
    }
    public void CallFreeColor()
    {
        nextSoundFunc();
        InappObj.Buyfreecolor();
    }
    public void GiveFreeColor()
    {
        PlayerPrefs.SetInt("freepaint", 1);
        threeThingsOpened();
    }
    public void CallRemoveads()
    {
        nextSoundFunc();
        InappObj.Buynoads();
    }

    public void CallEveryThing()
    {
        nextSoundFunc();
        InappObj.Buyeverything();
    }
    public void GiveEverything()
    {
        PlayerPrefs.SetInt("Car2", 1);
        PlayerPrefs.SetInt("Car3", 1);
        PlayerPrefs.SetInt("Car4", 1);
        PlayerPrefs.SetInt("Car5", 1);
        PlayerPrefs.SetInt("Car6", 1);
        PlayerPrefs.SetInt("Car7", 1);
        PlayerPrefs.SetInt("Car8", 1);
        PlayerPrefs.SetInt("Car9", 1);
        PlayerPrefs.SetInt("Car10", 1);
        PlayerPrefs.SetInt("Car11", 1);
        PlayerPrefs.SetInt("Car12", 1);
        PlayerPrefs.SetInt("Car13", 1);
        PlayerPrefs.SetInt("Car14", 1);
        PlayerPrefs.SetInt("Car15", 1);
        PlayerPrefs.SetInt("Car16", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
        PlayerPrefs.SetInt("freesuspension", 1);
        PlayerPrefs.SetInt("freewheels", 1);
        PlayerPrefs.SetInt("freepaint", 1);
        threeThingsOpened();
        PlayerPrefs.SetInt("NoADS", 1);
    }
    public void CallBuyAllCars()
    {
        nextSoundFunc();

        InappObj.Buycars();
    }
    public void GiveAllCars()
    {
        PlayerPrefs.SetInt("Car2", 1);
        PlayerPrefs.SetInt("Car3", 1);
        PlayerPrefs.SetInt("Car4", 1);
        PlayerPrefs.SetInt("Car5", 1);
        PlayerPrefs.SetInt("Car6", 1);
        PlayerPrefs.SetInt("Car7", 1);
        PlayerPrefs.SetInt("Car8", 1);
        PlayerPrefs.SetInt("Car9", 1);
        PlayerPrefs.SetInt("Car10", 1);
        PlayerPrefs.SetInt("Car11", 1);
        PlayerPrefs.SetInt("Car12", 1);
        PlayerPrefs.SetInt("Car13", 1);
        PlayerPrefs.SetInt("Car14", 1);
        PlayerPrefs.SetInt("Car15", 1);
        PlayerPrefs.SetInt("Car16", 1);
        for (int a = 1; a <= Cars.Length; a++)
        {
            CarOpeningValues[a - 1] = PlayerPrefs.GetInt("Car" + (a).ToString());
        }
        CarDeciderFunc();
        PlayerPrefs.SetInt("NoADS", 1);
    }
    public void ShowLeaderBoardBtn_Click()
    {
        nextSoundFunc();

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            LeaderboardManager.ShowLeaderboard();
        }
        if (Application.platform == RuntimePlatform.Android)
        {
                Social.ShowLeaderboardUI();
        }

    }
    public static bool LoginBool;
public void ShowAchievementBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Social.ShowAchievementsUI();
        }
    }
    public void unlimitedTimeCall()
    {
        nextSoundFunc();
        InappObj.BuyUnlimitedTime();
    }
    public void GiveUnlimitedTime()
    {
        PlayerPrefs.SetInt("Time", 7);
        TimeCheck();
    }
    public void Arestore() {
        nextSoundFunc();
        InappObj.RestorePurchases();
    }
}
