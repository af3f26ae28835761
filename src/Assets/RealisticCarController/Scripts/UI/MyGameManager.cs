/*
 * Runs one driving session around the tagged player car: it applies saved preferences for
 * language, controls, gearbox, handling type and graphics detail, places the car, and then feeds
 * the RPM gauge, the flip-reset prompt and an optional countdown every frame. Score from GiveScore
 * builds up in CurrentScore, and both Completed and SaveScore add it to the stored "mycash" total
 * and report that total. Awake must run before Start because Start reads enddecisionTime, which
 * Awake loads. Pause, scene changes, ads and purchases are button handlers that reuse the car and
 * the ad and purchase objects that Start looked up.
 */
using UnityEngine; 
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class MyGameManager : MonoBehaviour {



	/// <summary>
	/// Camera mode used by CamClick and FixedUpdate. CamClick cycles it 1, 2, 3, then back to 1.
	/// </summary>
	private int CamValue = 1;

	public RCC_Camera CarCamera;

	GameObject PlayerCar;
	RCC_CarControllerV3 PlayerCarScript;

	public Transform PlaceofCar;

	public AudioClip EngineOn;
	public AudioClip Engineoff;
	public AudioClip EngineIdle;



	public GameObject PausePanel;
	public GameObject CompletePanel;

	public GameObject ControlButtons;

	public Image FillingRpm;
	public Text RpmValue;

	public GameObject GearBox;


	public Text CurrentCashPlace;


	int CurrentScore = 0;
	public Text ScoreAnim;
	int PrevScore = 0;


	int prevScoreTimes;
	public Text ScoreTimes;



	/// <summary>
	/// Seconds the car has spent flipped and nearly stopped. Update clears it after each prompt and
	/// ResetCar clears it too.
	/// </summary>
	float  resetTime = 0;
	public Animator ResetAnim;

	GameObject h1, h2;
	GameObject Driver;

	public GameObject RoPanel;
	public GameObject Loading;

	/// <summary>
	/// Absolute difference in yaw between car and camera, in degrees, recomputed in every
	/// FixedUpdate.
	/// </summary>
	private float CarCamDiff;


	public float Timer = 0;
	int minutes;
	int seconds;
	string niceTime;

	public Text TextTimer;

	bool timerBool = false;

	/// <summary>
	/// Session length as it was loaded, kept while Timer counts down. -2 means no countdown, and
	/// Completed matches values such as 120 or 180 to pick the reward tier.
	/// </summary>
	private float enddecisionTime;
	public GameObject TimeParent;

	public Text EarnedScorePlace;


	//Language Functions

	[Space]
	[Header("Language Variables")]
	[SerializeField]
	public Text[] translationtext;

	/// <summary>
	/// Each language array is read by index alongside translationtext, so each one needs at least
	/// translationtext.Length entries or its apply method throws.
	/// </summary>
	public string[] EnglishS;
	public string[] ChinaS;
	public string[] FranceS;
	public string[] GermanyS;
	public string[] SpainS;
	public string[] RussianS;
	public string[] JapanS;




	/// <summary>
	/// Language index read from the "Lang" pref: 0 is English and 6 is Japanese. Any other value
	/// leaves the texts as they are.
	/// </summary>
	int LangVal;



	//AdsAndInapps



	GoogleMobileAdsDemoScript adobj;

	/// <summary>
	/// Brief notice shown by AdNotAvailable and hidden again by Adoff after 2 seconds.
	/// </summary>
	public GameObject Adnotava;

	public GameObject SuccessRewarded;

	INAPP inappobj;


	public GameObject SaveQuit;


	public Transform InnerCamera;


	public GameObject CashParent;

	public void SetLocalPrices(string price,int val)
	{
		// val indexes localpricesPlaces directly, with no range check.
		localpricesPlaces[val].text = price;
		localpricesPlaces [val].resizeTextForBestFit = true;
		// Setting the best-fit maximum to the current font size lets a long price shrink but never
		// grow larger than the designed size.
		localpricesPlaces [val].resizeTextMaxSize = localpricesPlaces [val].fontSize;
	}

	public GameObject Load;
	public GameObject CheckInternet;

	public void CheckInternetfunc()
	{
		CheckInternet.SetActive (true);

	}


	//Shadown variables

	public Light Dirextion;



	public Text[] localpricesPlaces;


	public GameObject RateusMain;
	public GameObject RateusInner;


	public GameObject congrate;

	public void RateClicked()
	{
		
		StartCoroutine (RateSubmitFunc ());
	}



	/// <summary>
	/// Opens the store page and then waits 2 seconds. Nothing runs after the wait.
	/// </summary>
	IEnumerator RateSubmitFunc()
	{
		Application.OpenURL ("market://details?id=com.ralrevel.car.crashstunts");
		yield return new WaitForSeconds(2);

	}



	void Awake () {


		// Resets time scale in case the previous scene was left paused, since PauseClicked sets it
		// to 0.
		Time.timeScale = 1;


		Timer = PlayerPrefs.GetFloat ("Gplaytime");
		// Same pref as Timer, but this copy is never decremented, so Completed can still see the
		// session length after the countdown reaches zero.
		enddecisionTime = PlayerPrefs.GetFloat("Gplaytime");

		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].resizeTextForBestFit = true;
			// Same shrink-only best-fit rule as SetLocalPrices, applied to every translated label
			// before its text changes.
			translationtext [i].resizeTextMaxSize = translationtext [i].fontSize;



		}

		LangVal = PlayerPrefs.GetInt ("Lang");

		Language ();

		// Undoes the pause that PauseClicked or Completed may have left on the global audio
		// listener.
		AudioListener.pause = false;
	}



	//Language

	public void Language()
	{
		if(LangVal == 0)
		{

			English ();
		}


		else if(LangVal == 1)
		{
			China ();
		}



		else if(LangVal == 2)
		{
			France ();
		}


		else if(LangVal == 3)
		{
			German ();
		}


		else if(LangVal == 4)
		{
			Spain ();
		}




		else if(LangVal == 5)
		{
			Russia ();
		}

		else if(LangVal == 6)
		{
			Japan ();
		}





	}







	public void English()
	{
		// Only the English branch writes the index back to "Lang". The other languages rely on the
		// pref already holding their value.
		PlayerPrefs.SetInt ("Lang", LangVal);

		for (int i = 0; i < translationtext.Length; i++) 
		{
			translationtext [i].text = EnglishS [i];


		}


	}




	public void China()
	{

		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].text = ChinaS [i];


		}


	}



	public void France()
	{

		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].text = FranceS [i];

		}
	}



	public void German()
	{

		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].text = GermanyS [i];


		}
	}



	public void Spain()
	{
		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].text = SpainS [i];


		}


	}


	public void Russia()
	{
		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].text = RussianS [i];


		}
	}


	public void Japan()
	{

		for (int i = 0; i < translationtext.Length; i++) 
		{

			translationtext [i].text = JapanS [i];


		}
	}






	void Start () {
		PlayerCar = GameObject.FindGameObjectWithTag("Player");
		// Requires exactly one object tagged "Player" that has the car controller. Nearly every
		// later method dereferences PlayerCar and PlayerCarScript without checks.
		PlayerCarScript = PlayerCar.GetComponent<RCC_CarControllerV3> ();

		if (!PlayerCarScript.engineRunning)
			PlayerCarScript.StartEngine ();

		// Clears any constraints, including the freeze that Update applies when the timer runs
		// out.
		PlayerCar.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		CarCamera.playerCar = PlayerCar.transform.GetComponent<RCC_CarControllerV3>();

		Vector3 carPosition = PlayerCar.transform.position;
		carPosition.x = PlaceofCar.position.x;
		carPosition.y = PlaceofCar.position.y;
		carPosition.z = PlaceofCar.position.z;
		// Copying each axis moves the car exactly onto the spawn marker.
		PlayerCar.transform.position = carPosition;


		Vector3 carRotation = PlayerCar.transform.eulerAngles;
		carRotation.x = PlaceofCar.eulerAngles.x;
		carRotation.y = PlaceofCar.eulerAngles.y;
		carRotation.z = PlaceofCar.eulerAngles.z;
		PlayerCar.transform.eulerAngles = carRotation;





		AssignAudioClipstoCar ();
		// The clips must be assigned before the controller is told to rebuild its audio from them.
		PlayerCarScript.SetAudioClipsofCar ();


		// 0 turns off both accelerometer and wheel steering, 1 turns on the wheel, 2 turns on the
		// accelerometer. Any other value keeps the current global settings.
		if (PlayerPrefs.GetInt ("Controls") == 0) {

			RCC_Settings.instance.useAccelerometerForSteering = false;
			RCC_Settings.instance.useSteeringWheelForSteering = false;		

		} else if (PlayerPrefs.GetInt ("Controls") == 1) {

			RCC_Settings.instance.useAccelerometerForSteering = false;
			RCC_Settings.instance.useSteeringWheelForSteering = true;

		} else if (PlayerPrefs.GetInt ("Controls") == 2) {

			RCC_Settings.instance.useAccelerometerForSteering = true;
			RCC_Settings.instance.useSteeringWheelForSteering = false;

		}







		if (PlayerPrefs.GetInt ("GBox") == 0) {

			PlayerCarScript.semiAutomaticGear = false;
			GearBox.SetActive (false);

		} else if (PlayerPrefs.GetInt ("GBox") == 1) {
			PlayerCarScript.semiAutomaticGear = true;
			GearBox.SetActive (true);
		}

		// Restart removes this component again before reloading.
		PlayerCar.AddComponent<Detectors> ();
	


		h1 = GameObject.FindGameObjectWithTag("h1");
		h2 = GameObject.FindGameObjectWithTag("h2");
		// These tagged objects must exist. FixedUpdate, CamClick and Restart call SetActive on
		// them unguarded.
		Driver = GameObject.FindGameObjectWithTag("Driver");


		// A value of -2 marks play with no countdown. Anything else starts the countdown after a
		// 1-second delay through OnTimer.
		if (enddecisionTime != -2) 
		{
			Invoke("OnTimer",1);
		} 
		else 
		{

			TimeParent.SetActive (false);

			if (PlayerPrefs.GetInt ("ISFreeMode") != 2) 
			{
				SaveQuit.SetActive (true);
			}
		}




		if (PlayerPrefs.GetInt ("Behave") == 0) {
			RCC_Settings.instance.behaviorType = RCC_Settings.BehaviorType.Drift;
		} else if (PlayerPrefs.GetInt ("Behave") == 1) {
			RCC_Settings.instance.behaviorType = RCC_Settings.BehaviorType.Custom;
		} else if (PlayerPrefs.GetInt ("Behave") == 2) {
			RCC_Settings.instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
		} else if (PlayerPrefs.GetInt ("Behave") == 3) {
			RCC_Settings.instance.behaviorType = RCC_Settings.BehaviorType.Fun;
		}
		// The behaviour type is a global setting, so the car has to be told to reapply it after
		// the change.
		PlayerCar.GetComponent<RCC_CarControllerV3>().SetBehvaoirAgain();


		adobj = (GoogleMobileAdsDemoScript)FindObjectOfType(typeof(GoogleMobileAdsDemoScript));
		// The ad and purchase objects are found by type, so one of each must exist in the loaded
		// scenes or these calls throw.
		adobj.GameplayLinker ();


		inappobj = (INAPP)FindObjectOfType(typeof(INAPP));
		inappobj.GameplayLinker ();




		PlayerCar.GetComponent<Rigidbody> ().velocity = Vector3.zero;



		if (PlayerPrefs.GetInt ("ISFreeMode") == 2) 
		{
			CashParent.SetActive (false);

		}



		InnerCamera.GetComponent<Camera> ().farClipPlane = 200;

		// Both memory checks run in order, so the stricter one wins. At 1600 MB both match and the
		// far plane ends at 160. At 2000 MB only the first matches and it ends at 180.
		if (SystemInfo.systemMemorySize <= 2500) {
			Dirextion.shadows = LightShadows.None;
			InnerCamera.GetComponent<Camera> ().farClipPlane = 180;
		}

		if (SystemInfo.systemMemorySize <=1700) {
			Dirextion.shadows = LightShadows.None;
			InnerCamera.GetComponent<Camera> ().farClipPlane = 160;
		}
	}











	void OnTimer()
	{
		timerBool = true;
	}

	void FixedUpdate()
	{
		// eulerAngles are in 0..360, so the absolute difference is too. A car at yaw 10 with the
		// camera at 190 gives 180, which lies inside the 128..231 band of a camera facing the
		// car's front.
		CarCamDiff = PlayerCar.transform.eulerAngles.y - CarCamera.transform.eulerAngles.y;

		if (CarCamDiff < 0) {
			CarCamDiff = -CarCamDiff;
		}


		if (CarCamDiff >= 128 && CarCamDiff <= 231) 
		{
			// Only modes 1 and 4 toggle h1 and h2 here. CamClick keeps them hidden in modes 2 and
			// 3.
			if (CamValue == 1 || CamValue == 4) 
			{
				h1.SetActive (true);
				h2.SetActive (true);
			}
		}
		else
		{
			if (CamValue == 1 || CamValue == 4)
			{
				h1.SetActive (false);
				h2.SetActive (false);
			}
		}

	}

	void Update () {
		
		// With t = deltaTime*100, a 60 fps frame gives t ≈ 1.67. Lerp clamps t to 1, so the gauge
		// jumps straight to RPM/maxRPM rather than easing toward it.
		FillingRpm.fillAmount = Mathf.Lerp (FillingRpm.fillAmount,PlayerCarScript.engineRPM/PlayerCarScript.maxEngineRPM, Time.deltaTime*100f);

		RpmValue.text = Mathf.FloorToInt (PlayerCarScript.engineRPM).ToString ();



		// Roll between 60 and 300 degrees counts as flipped. Together with speed under 3, this
		// builds up resetTime.
		if (PlayerCar.transform.eulerAngles.z < 300) {
			if (PlayerCar.transform.eulerAngles.z > 60) {
				if (PlayerCarScript.speed < 3) {

					resetTime += Time.deltaTime;   


					// After more than one second flipped and slow, the reset prompt animation
					// starts, and the counter restarts for the next second.
					if (resetTime > 1) {
						ResetAnim.enabled = true;
						resetTime = 0;
					}


				}
			}
		}


		if (timerBool) 
		{

			Timer -= Time.deltaTime;
			minutes = Mathf.FloorToInt (Timer/ 60F);
			// Example: Timer 125.4 gives minutes 2 and seconds 5, shown as "02:05".
			seconds = Mathf.FloorToInt (Timer - minutes * 60);
			niceTime = string.Format("{0:00}:{1:00}", minutes, seconds);
			TextTimer.text = niceTime;
		}



		if (Timer < 10 & timerBool) 
		{
			TextTimer.color = Color.red;
		}
		// timerBool is cleared first, so the freeze and Completed run only once per countdown.
		if (Timer <= 0 & timerBool) 
		{
			timerBool = false;

			TextTimer.text = "00:00";
			// Freezing position and rotation holds the car still behind the completion panel.
			PlayerCar.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezeRotationZ;
			Completed();

		}



	}



	void ToZero()
	{
		Vector3 pos = InnerCamera.transform.localPosition;
		pos.x = 0;
		pos.y = 0;
		pos.z = 0;
		InnerCamera.transform.localPosition = pos;

	}


	/// <summary>
	/// Pulls the inner camera 3 units back along local z. Modes 1 and 3 use this, and mode 2 sits
	/// at the origin.
	/// </summary>
	void Tominusthree()
	{
		Vector3 pos = InnerCamera.transform.localPosition;
		pos.x = 0;
		pos.y = 0;
		pos.z = -3f;
		InnerCamera.transform.localPosition = pos;
	}



	public void CamClick()
	{


		CamValue ++;


		if(CamValue > 3)
		{
			CamValue = 1;
		}


		if (CamValue == 2 || CamValue == 3) {


			// Modes 2 and 3 hide the driver and both h objects. Mode 1 shows them again.
			Driver.SetActive(false);
			h1.SetActive (false);
			h2.SetActive (false);

			if (CamValue == 2) {
				ToZero ();

			}
			else
				{
				Tominusthree ();
			}
		}
		else
		
		{
			Driver.SetActive(true);
			h1.SetActive (true);
			h2.SetActive (true);
			Tominusthree ();

		}

		if (CamValue == 4) 
		{
			// RoPanel is shown only in mode 4, which CamClick's own cycle never produces, so each
			// click leaves it hidden.
			RoPanel.SetActive (true);
		} else 
		{
			RoPanel.SetActive (false);
		}


	}








    public void PauseClicked()
	{
		
		adobj.ShowInterstitial ();

		AudioListener.pause = true;

		// A time scale of 0 stops FixedUpdate and makes deltaTime 0, so the countdown freezes.
		// Pending Invoke calls such as offscoreanim are also delayed until Resume.
		Time.timeScale = 0;


		ControlButtons.SetActive (false);
		PausePanel.SetActive (true);


		// Reapplies the saved gearbox choice, in case it changed, so the car and gear UI stay in
		// sync with the pref.
		if (PlayerPrefs.GetInt ("GBox") == 0) {

			PlayerCarScript.semiAutomaticGear = false;
			GearBox.SetActive (false);

		} else if (PlayerPrefs.GetInt ("GBox") == 1) {
			PlayerCarScript.semiAutomaticGear = true;
			GearBox.SetActive (true);

		}

	}

    string leaderBoardID = "com.syrovex.earned.cash";
    string Achievement1 = "com.syrovex.crash.ach1";
    string Achievement2 = "com.syrovex.crash.ach2";
    string Achievement3 = "com.syrovex.crash.ach3";
    string Achievement4 = "com.syrovex.crash.ach4";
    string Achievement5 = "com.syrovex.crash.ach5";

    public void Completed()
	{
		adobj.ShowInterstitial ();

		AudioListener.pause = true;

		ControlButtons.SetActive (false);
		CompletePanel.SetActive (true);

		// Matched on the original session length. Each tier only raises the "Time" pref, so a
		// shorter run never lowers earlier progress. Tiers 300 and 420 report no achievement, and
		// only 120, 240 and 480 may show the rating prompt.
		if (enddecisionTime == 120) {

			if (PlayerPrefs.GetInt ("Time") < 1) {
				PlayerPrefs.SetInt ("Time", 1);
			}


			if (Application.platform == RuntimePlatform.IPhonePlayer) {

				LeaderboardManager.ReportProgress (Achievement1, 100);

			}

			if (Application.platform == RuntimePlatform.Android) {

				if (UnityEngine.Social.localUser.authenticated) {
					UnityEngine.Social.ReportProgress ("YOUR_PLAY_GAMES_ACHIEVEMENT_ID_1", 100, (bool success) => {
					});

				}
			}




			if (PlayerPrefs.GetInt ("Rated") == 0) {
				RateusMain.SetActive (true);

			}
		} else if (enddecisionTime == 180) {

			if (PlayerPrefs.GetInt ("Time") < 2) {
				PlayerPrefs.SetInt ("Time", 2);
			}



			if (Application.platform == RuntimePlatform.IPhonePlayer) {

				LeaderboardManager.ReportProgress (Achievement2, 100);

			}

			if (Application.platform == RuntimePlatform.Android) {

				if (UnityEngine.Social.localUser.authenticated) {
					UnityEngine.Social.ReportProgress ("YOUR_PLAY_GAMES_ACHIEVEMENT_ID_2", 100, (bool success) => {
					});

				}
			}




		} else if (enddecisionTime == 240) {

			if (PlayerPrefs.GetInt ("Time") < 3) {
				PlayerPrefs.SetInt ("Time", 3);
			}



			if (Application.platform == RuntimePlatform.IPhonePlayer) {

				LeaderboardManager.ReportProgress (Achievement3, 100);

			}


			if (Application.platform == RuntimePlatform.Android) {

				if (UnityEngine.Social.localUser.authenticated) {
					UnityEngine.Social.ReportProgress ("YOUR_PLAY_GAMES_ACHIEVEMENT_ID_3", 100, (bool success) => {
					});

				}
			}



			if (PlayerPrefs.GetInt ("Rated") == 0) {
				RateusMain.SetActive (true);

			}
		} else if (enddecisionTime == 300) {

			if (PlayerPrefs.GetInt ("Time") < 4) {
				PlayerPrefs.SetInt ("Time", 4);
			}
		} else if (enddecisionTime == 360) {

			if (PlayerPrefs.GetInt ("Time") < 5) {
				PlayerPrefs.SetInt ("Time", 5);
			}

			if (Application.platform == RuntimePlatform.IPhonePlayer) {

				LeaderboardManager.ReportProgress (Achievement4, 100);

			}

			if (Application.platform == RuntimePlatform.Android) {

				if (UnityEngine.Social.localUser.authenticated) {
					UnityEngine.Social.ReportProgress ("YOUR_PLAY_GAMES_ACHIEVEMENT_ID_4", 100, (bool success) => {
					});

				}
			}



		} else if (enddecisionTime == 420) {

			if (PlayerPrefs.GetInt ("Time") < 6) {
				PlayerPrefs.SetInt ("Time", 6);
			}
		} else if (enddecisionTime == 480) {

			if (PlayerPrefs.GetInt ("Time") < 7) {
				PlayerPrefs.SetInt ("Time", 7);
			}

			if (Application.platform == RuntimePlatform.IPhonePlayer) {

				LeaderboardManager.ReportProgress (Achievement5, 100);

			}


			if (Application.platform == RuntimePlatform.Android) {

				if (UnityEngine.Social.localUser.authenticated) {
					UnityEngine.Social.ReportProgress ("YOUR_PLAY_GAMES_ACHIEVEMENT_ID_5", 100, (bool success) => {
					});

				}
			}





			if (PlayerPrefs.GetInt ("Rated") == 0) {
				RateusMain.SetActive (true);

			}
		}


		EarnedScorePlace.text = CurrentScore.ToString ();
		// CurrentScore is not cleared here, unlike SaveScore, so the total reported below includes
		// this session.
		PlayerPrefs.SetInt ("mycash", PlayerPrefs.GetInt ("mycash") + CurrentScore);





		if (Application.platform == RuntimePlatform.IPhonePlayer) {

			LeaderboardManager.ReportScore (PlayerPrefs.GetInt ("mycash"), leaderBoardID);

		}


		if (Application.platform == RuntimePlatform.Android) {

			if(UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportScore (PlayerPrefs.GetInt ("mycash"), "YOUR_PLAY_GAMES_LEADERBOARD_ID", (bool success) => {
				});

			}
		}



	}


	public void Resume()
	{
		AudioListener.pause = false;

		Time.timeScale = 1;
		ControlButtons.SetActive (true);
		PausePanel.SetActive (false);

	}












	public void Restart()
	{
		h1.SetActive (true);
		h2.SetActive (true);
		Driver.SetActive (true);
		Destroy (CarCamera.gameObject);
		Destroy (PlayerCar.GetComponent<Detectors> ());
        // Reloads scene index 2 with the same car kept. Next and Gotomenu go to index 1 instead
        // and destroy the car.
        SceneManager.LoadScene (2);
	}



	public void Next()
	{
		
		// The "Contin" flag is the only difference from Gotomenu.
		PlayerPrefs.SetInt("Contin",1);

		Loading.SetActive (true);

		Destroy(CarCamera.gameObject);
		Destroy (PlayerCar);
		SceneManager.LoadScene (1);
	}




	public void Gotomenu()
	{
		
		Loading.SetActive (true);

		Destroy(CarCamera.gameObject);
		Destroy (PlayerCar);
		SceneManager.LoadScene (1);
	}



	void AssignAudioClipstoCar()
	{
		PlayerCarScript.engineClipOn = EngineOn;
		PlayerCarScript.engineClipOff = Engineoff;
		PlayerCarScript.engineClipIdle = EngineIdle;
	}




	public void ResetCar()
	{
		// The same flipped-and-slow test as Update decides whether an interstitial is shown before
		// the reset. The reset itself always happens.
		if (PlayerCar.transform.eulerAngles.z < 300) {

			if (PlayerCar.transform.eulerAngles.z > 60) {
				if (PlayerCarScript.speed < 3) {
					adobj.ShowInterstitial();
				}
			}
		}




		PlayerCarScript.ResetCar ();

		resetTime = 0;
		ResetAnim.enabled = false;
		// Restores the prompt image's color, which the animator may have left changed when it was
		// disabled mid-animation.
		ResetAnim.GetComponent<Image> ().color = Color.white;
	}


	public void RepairFunc()
	{
		PlayerCarScript.repairNow = true;
	}



	public void GiveScore(int score)
	{
		// Repeating the same value before offscoreanim clears PrevScore extends a streak. Example:
		// GiveScore(10) three times within 2 seconds shows no multiplier, then "2x", then "3x",
		// and CurrentScore rises by 30.
		if (PrevScore == score) {
			CurrentScore += score;
			CurrentCashPlace.text = CurrentScore.ToString ();

			ScoreAnim.gameObject.SetActive (true);
			ScoreAnim.text = "+" + score.ToString ();
			// Cancelling before re-invoking restarts the 2-second hide window on every award.
			CancelInvoke ("offscoreanim");
			Invoke ("offscoreanim", 2);

			prevScoreTimes += 1;
			ScoreTimes.text = prevScoreTimes.ToString () + "x";
			ScoreTimes.gameObject.SetActive (true);

			PrevScore = score;


		} else {
			CurrentScore += score;
			CurrentCashPlace.text = CurrentScore.ToString ();

			// Toggling off then on restarts the object, and any animation on it, from the
			// beginning.
			ScoreAnim.gameObject.SetActive (false);
			ScoreAnim.gameObject.SetActive (true);
			ScoreAnim.text = "+" + score.ToString ();
			CancelInvoke ("offscoreanim");
			Invoke ("offscoreanim", 2);

			prevScoreTimes = 1;
			ScoreTimes.text = string.Empty;
			ScoreTimes.gameObject.SetActive (false);


			PrevScore = score;
		}

	}

	void offscoreanim()
	{
		ScoreAnim.gameObject.SetActive (false);
		// Clearing PrevScore after the popup hides means the next award starts a new streak even
		// if it has the same value.
		PrevScore = 0;
	}




	public void DoublecashCaller()
	{
		adobj.ShowRewardBasedVideo(17);
	}

	/// <summary>
	/// Example: CurrentScore 50 displays 100, CurrentScore returns to 50, and "mycash" gains
	/// another 50 on top of what Completed already added.
	/// </summary>
	public void DoublecashGiver()
	{
		int val = CurrentScore;
		CurrentScore += CurrentScore;
		EarnedScorePlace.text = CurrentScore.ToString();

		CurrentScore = CurrentScore - val;


		PlayerPrefs.SetInt ("mycash", PlayerPrefs.GetInt ("mycash") + CurrentScore);
	}






	public void AdNotAvailable()
	{
		Adnotava.SetActive (true);
		Invoke ("Adoff", 2);
	}
	void Adoff()
	{
		Adnotava.SetActive (false);
	}


	public void SuccessRewFunc()
	{
		SuccessRewarded.SetActive (true);
		Invoke ("SucessOff", 2);
	}

	void SucessOff()
	{
		SuccessRewarded.SetActive (false);
	}










	public void CallNoads()
	{
		inappobj.Buynoads ();
	}


	public void CallEveryThing()
	{
		inappobj.Buyeverything ();
	}




	/// <summary>
	/// Unlocks the same cars as GiveAllCars and also sets the free suspension, wheels and paint
	/// flags.
	/// </summary>
	public void GiveEverything()
	{
		PlayerPrefs.SetInt ("Car2", 1);
		PlayerPrefs.SetInt ("Car3", 1);
		PlayerPrefs.SetInt ("Car4", 1);
		PlayerPrefs.SetInt ("Car5", 1);
		PlayerPrefs.SetInt ("Car6", 1);
		PlayerPrefs.SetInt ("Car7", 1);
		PlayerPrefs.SetInt ("Car8", 1);
		PlayerPrefs.SetInt ("Car9", 1);
		PlayerPrefs.SetInt ("Car10", 1);
		PlayerPrefs.SetInt ("Car11", 1);
		PlayerPrefs.SetInt ("Car12", 1);
		PlayerPrefs.SetInt ("Car13", 1);
		PlayerPrefs.SetInt ("Car14", 1);
		PlayerPrefs.SetInt ("Car15", 1);
		PlayerPrefs.SetInt ("Car16", 1);

		PlayerPrefs.SetInt ("freesuspension", 1);
		PlayerPrefs.SetInt ("freewheels", 1);
		PlayerPrefs.SetInt ("freepaint", 1);




		PlayerPrefs.SetInt ("NoADS", 1);
	}


	public void CallBuyAllCars()
	{
		inappobj.Buycars ();
	}


	public void GiveAllCars()
	{
		PlayerPrefs.SetInt ("Car2", 1);
		PlayerPrefs.SetInt ("Car3", 1);
		PlayerPrefs.SetInt ("Car4", 1);
		PlayerPrefs.SetInt ("Car5", 1);
		PlayerPrefs.SetInt ("Car6", 1);
		PlayerPrefs.SetInt ("Car7", 1);
		PlayerPrefs.SetInt ("Car8", 1);
		PlayerPrefs.SetInt ("Car9", 1);
		PlayerPrefs.SetInt ("Car10", 1);
		PlayerPrefs.SetInt ("Car11", 1);
		PlayerPrefs.SetInt ("Car12", 1);
		PlayerPrefs.SetInt ("Car13", 1);
		PlayerPrefs.SetInt ("Car14", 1);
		PlayerPrefs.SetInt ("Car15", 1);
		PlayerPrefs.SetInt ("Car16", 1);

		PlayerPrefs.SetInt ("NoADS", 1);

	}








	public void SaveScore()
	{
		PlayerPrefs.SetInt ("mycash", PlayerPrefs.GetInt ("mycash") + CurrentScore);
		// Zeroing after banking stops a later Completed from adding this amount a second time.
		CurrentScore = 0;
		CurrentCashPlace.text = CurrentScore.ToString ();

		if (Application.platform == RuntimePlatform.IPhonePlayer) {

			LeaderboardManager.ReportScore (PlayerPrefs.GetInt ("mycash"), leaderBoardID);

		}
	}




}
