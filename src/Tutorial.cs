/*
 * Runs one level's gameplay scene. Awake reads PlayerPrefs to choose the active car, language,
 * audio and drive mode, finds the scene's UI by hierarchy path and wires its buttons to the
 * handlers here. Pause, complete, fail and watch-video panels open and close through paired
 * "OPI"/"OPO" animator bools, while Time.timeScale is set to match. Scores live in PlayerPrefs
 * keys; MissionComplete raises the TP flags, and Update then counts the shown totals up. Reward
 * requests store a code in rewarddecider, which Update applies once "RewardWacthed" reads 1. The
 * remaining public handlers drive tutorial instruction panels and a car-package carousel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class Tutorial : MonoBehaviour
{
	/// <summary>
	/// Instruction panels. Each is shown by its matching instrN "on" handler and hidden by the
	/// "off" one. Ins1 is only ever hidden, by Instr2.
	/// </summary>
	public GameObject Ins1;
	public GameObject Ins2;
	public GameObject Ins3;
	public GameObject Ins4;
	public GameObject Ins5;
	public GameObject Ins6;
	public GameObject Ins7;
	public GameObject InsPAs;
	public GameObject InsRA;
	public GameObject InsGW;
	/// <summary>
	/// Driving camera and pedestrian camera. The pedestrian and roundabout handlers swap from the
	/// first to the second, and RATF swaps them back.
	/// </summary>
	public GameObject rcccam;
	public GameObject PedCam;
	public GameObject rcccanvas;
	/// <summary>
	/// Rigidbody of the car chosen in Awake. The instruction handlers set isKinematic on it to hold
	/// the car still while a panel is up. If "WhichCar" is outside 1..16, the inspector value is
	/// kept.
	/// </summary>
	public Rigidbody playerCar;
	public GameObject line1;
	public GameObject next;
	public GameObject note;
	public GameObject start;
	public GameObject line2;
	public GameObject line3;
	public GameObject line4;
	/// <summary>
	/// Both are found in Start, so the instruction handlers that call them must not run before
	/// Start.
	/// </summary>
	FollowRules FRobj;
	RCC_CarControllerV3 carOBJ;

	public GameObject[] pedestrian;
	public int pedSize;
	/// <summary>
	/// Cursor into pedestrian, set to 1 by Start and advanced by pedestrians().
	/// </summary>
	private int i;
	/// <summary>
	/// Current page of the car-package carousel. RightCarPack, LeftCarPack and ShowCarPackages all
	/// share it, and its range depends on which packs are purchased.
	/// </summary>
	private int j;
	public GameObject[] roundACars;

	/// <summary>
	/// car1..car16 match "WhichCar" values 1..16. Only the chosen one is activated in Awake.
	/// </summary>
	public GameObject car1;
    public GameObject car2;
    public GameObject car3;
	public GameObject car4;
    public GameObject car5;
    public GameObject car6;
    public GameObject car7;
    public GameObject car8;
    public GameObject car9;
    public GameObject car10;
    public GameObject car11;
    public GameObject car12;
	public GameObject car13;
	public GameObject car14;
	public GameObject car15;
	public GameObject car16;

	/// <summary>
	/// Toggled by sportMode. tempmaxspeed and tempmaxtor hold the controller values to restore when
	/// it is turned off.
	/// </summary>
	public bool sportModeBool;
	float tempmaxspeed;
	float tempmaxtor;

	/// <summary>
	/// Each panel animator is driven by the bool pair OPI (open) and OPO (close), always set to
	/// opposite values.
	/// </summary>
	public Animator pause;
	public Animator COMP;
	public Animator Fail;
	Animator Watch;
	Animator score;
	Button YES;
	Button NO;

	/// <summary>
	/// Set by LoadAsync. While it is non-null, Update fills the cone image from its progress.
	/// </summary>
	AsyncOperation asyncLoad;
	public GameObject loading;
	public GameObject cone;

	/// <summary>
	/// Remaining mistake allowance. DeductMis lowers it, the watch-video reward resets it to 5, and
	/// Update prints it.
	/// </summary>
	public int NOM;
	public Text nom;

	/// <summary>
	/// Score-panel texts, found in Awake. DST is taken from the object "gpoint (1)".
	/// </summary>
	Text IST;
	Text SST;
	Text PST;
	Text GST;
	Text TST;
	Text DST;

	/// <summary>
	/// Values that are counting up in the score panel. TP1..TP5 step toward ipoints, spoints,
	/// ppoints, gpoints and cpoints; TP6 jumps to dpoints.
	/// </summary>
	int TP1;
	int TP2;
	int TP3;
	int TP4;
	int TP5;
	int TP6;

	/// <summary>
	/// While a flag is true, Update keeps advancing its counter. MissionComplete sets all six.
	/// </summary>
	bool TP1B;
	bool TP2B;
	bool TP3B;
	bool TP4B;
	bool TP5B;
	bool TP6B;

	/// <summary>
	/// True when "Lang" is 1. It picks the InGameLanguage text for the mistake counter.
	/// </summary>
	bool ischina;
	InGameLanguage IGobj;

	/// <summary>
	/// Lets ScoreBack request a banner at most once per scene load.
	/// </summary>
	bool combool;

	/// <summary>
	/// Rule panels shown by Next. panel is checked before panel1, so at most one is shown.
	/// </summary>
	[SerializeField] public GameObject LoadingRule1,LoadingRule2;
	public bool panel,panel1;

	void Awake()
	{		
		// Time.timeScale is global and survives scene loads, so the 0.001 or 0 left by Pause,
		// MissionFail or TS0 must be cleared here.
		Time.timeScale = 1;

		// Only Level9 picks between its drift and free layouts. Free mode also switches the shared
		// RCC settings to Simulator handling, which Start sets again.
		if(Application.loadedLevelName == "Level9")
		{
			if(PlayerPrefs.GetInt("driftm")==1)
			{
				LevelDriftMode.SetActive(true);
				LevelFreeMode.SetActive(false);
			}else{
				LevelFreeMode.SetActive(true);
				LevelDriftMode.SetActive(false);
				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Simulator;
			}

		}


		if(PlayerPrefs.GetInt("Lang")==1)
		{
			ischina=true;
		}
		else
		{
			ischina=false;
		}
	
		// GameObject.Find only returns active objects, so every path here must exist and be active
		// at Awake or the GetComponent call throws.
		score=GameObject.Find("Canvas/Score").GetComponent<Animator>();

		TP1=0;
		TP2=0;
		TP3=0;
		TP4=0;


		TP1B=false;
		TP2B=false;
		TP3B=false;
		TP4B=false;

		IST=GameObject.Find("Canvas/Score/ipoint").GetComponent<Text>();
		SST=GameObject.Find("Canvas/Score/spoint").GetComponent<Text>();
		PST=GameObject.Find("Canvas/Score/ppoint").GetComponent<Text>();
		GST=GameObject.Find("Canvas/Score/gpoint").GetComponent<Text>();
		TST=GameObject.Find("Canvas/Score/tpoint").GetComponent<Text>();
		DST=GameObject.Find("Canvas/Score/gpoint (1)").GetComponent<Text>();

		//Audio
		if(PlayerPrefs.GetInt("SOB")==1)
			AudioListener.pause=false;
		else AudioListener.pause=true;


		// In ParkingLevels RCCCam keeps its inspector value. The car branches below write distance
		// and height into it.
		if(Application.loadedLevelName!="ParkingLevels")
		RCCCam=FindObjectOfType<RCC_Camera>().GetComponent<RCC_Camera>();

		//car Mics obj
		if (PlayerPrefs.GetInt("WhichCar") == 1)
		{
			// Cars 1–5 keep the camera's own distance and height. Cars 6–16 each set their own
			// values below.
			car1.SetActive(true);
				playerCar = car1.GetComponent<Rigidbody>();
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 2)
		{
			car2.SetActive(true);
				playerCar = car2.GetComponent<Rigidbody>();
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 3)
		{
			car3.SetActive(true);
				playerCar = car3.GetComponent<Rigidbody>();
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 4)
		{
			car4.SetActive(true);
				playerCar = car4.GetComponent<Rigidbody>();
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 5)
		{
			car5.SetActive(true);
				playerCar = car5.GetComponent<Rigidbody>();
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 6)
		{
			car6.SetActive(true);
				playerCar = car6.GetComponent<Rigidbody>();

			RCCCam.distance = 7f;
			RCCCam.height = 3f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 7)
		{
			car7.SetActive(true);
				playerCar = car7.GetComponent<Rigidbody>();

			RCCCam.distance = 7.5f;
			RCCCam.height = 3f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 8)
		{
			car8.SetActive(true);
				playerCar = car8.GetComponent<Rigidbody>();

			RCCCam.distance = 6.5f;
			RCCCam.height = 2.5f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 9)
		{
			car9.SetActive(true);
				playerCar = car9.GetComponent<Rigidbody>();

			RCCCam.distance = 8f;
			RCCCam.height = 3.5f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 10)
		{
			car10.SetActive(true);
				playerCar = car10.GetComponent<Rigidbody>();

			RCCCam.distance = 6f;
			RCCCam.height = 2.2f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 11)
		{
			car11.SetActive(true);
				playerCar = car11.GetComponent<Rigidbody>();

			RCCCam.distance = 9f;
			RCCCam.height = 2.2f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 12)
		{
			car12.SetActive(true);
				playerCar = car12.GetComponent<Rigidbody>();

			RCCCam.distance = 5f;
			RCCCam.height = 2.8f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 13)
		{
			car13.SetActive(true);
				playerCar = car13.GetComponent<Rigidbody>();

			RCCCam.distance = 7.3f;
			RCCCam.height = 3.5f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 14)
		{
			car14.SetActive(true);
				playerCar = car14.GetComponent<Rigidbody>();

			RCCCam.distance = 7.3f;
			RCCCam.height = 3.5f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 15)
		{
			car15.SetActive(true);
				playerCar = car15.GetComponent<Rigidbody>();

			RCCCam.distance = 7.3f;
			RCCCam.height = 5f;
		}
		else if (PlayerPrefs.GetInt("WhichCar") == 16)
		{
			car16.SetActive(true);
				playerCar = car16.GetComponent<Rigidbody>();

			RCCCam.distance = 6f;
			RCCCam.height = 2.5f;
		}


		// Listeners are added on each Awake. Each scene load creates a new instance, so they are
		// not stacked across loads.
		GameObject.Find("RCCCanvas/Pause").GetComponent<Button> ().onClick.AddListener (Pause);
		GameObject.Find("Canvas/Pause/Resume").GetComponent<Button> ().onClick.AddListener (Resume);
		GameObject.Find("Canvas/Pause/Restart").GetComponent<Button> ().onClick.AddListener (Restart);
		GameObject.Find("Canvas/Pause/MainMenu").GetComponent<Button> ().onClick.AddListener (MainMenu);

		// Scene build index 20 gets no Next handler on its complete panel.
		if(Application.loadedLevel!=20)
		GameObject.Find("Canvas/Com/Next").GetComponent<Button> ().onClick.AddListener (Next);

		GameObject.Find("Canvas/Com/Restart").GetComponent<Button> ().onClick.AddListener (Restart);
		GameObject.Find("Canvas/Com/MainMenu").GetComponent<Button> ().onClick.AddListener (MainMenu);

		GameObject.Find("Canvas/Fail/Restart").GetComponent<Button> ().onClick.AddListener (Restart);
		GameObject.Find("Canvas/Fail/MainMenu").GetComponent<Button> ().onClick.AddListener (MainMenu);


		GameObject.Find("Canvas/Score/Cont").GetComponent<Button> ().onClick.AddListener (ScoreBack);

		Watch=GameObject.Find("Canvas/WatchVideo").GetComponent<Animator>();

		YES=GameObject.Find("Canvas/WatchVideo/Yes").GetComponent<Button>();
		NO=GameObject.Find("Canvas/WatchVideo/NO").GetComponent<Button>();


		// The double-cash button is found by tag, not by path.
		DcReward = GameObject.FindWithTag("dcReward");

		DcReward.GetComponent<Button> ().onClick.AddListener (DoubleCashFunc);

		YES.onClick.AddListener(WatchVideo);
		NO.onClick.AddListener(nO);
	}

	GameObject DcReward;
	int rewarddecider;
	/// <summary>
	/// Asks for a rewarded ad and marks the reward as "double cash" (code 2). Update applies it
	/// once "RewardWacthed" is 1.
	/// </summary>
	public void DoubleCashFunc()
	{
		PlayerPrefs.SetInt("RewardAdCallDB", 1);
		rewarddecider = 2;
	}
	void Start()
	{
		// Pause, Resume, Restart, MainMenu, Next and ScoreBack all call into this object, so it
		// must exist in the scene.
		AdCallerScriptObj = (AdsCallerManager)FindObjectOfType(typeof(AdsCallerManager));

		TP6=0;

		combool=true;

		sportModeBool = false;
		// The pedestrian cursor starts at 1, so pedestrian[0] is never shown by pedestrians().
		i = 1;
		// Clearing "OT" lets the third instruction panel show once per level load.
		PlayerPrefs.SetInt("OT", 0);
		if(PlayerPrefs.GetInt("driftm")==1)
		{
			RCC_Settings.instance.behaviorType = RCC_Settings.BehaviorType.Drift;
		}else{
			RCC_Settings.instance.behaviorType = RCC_Settings.BehaviorType.Simulator;	
		}


		// From build index 8 onward, the driving canvas is hidden 0.1 seconds after start.
		if (Application.loadedLevel > 7)
			Invoke ("OFFRCC", 0.1f);
		FRobj = FindObjectOfType (typeof(FollowRules)) as FollowRules;
		carOBJ = FindObjectOfType (typeof(RCC_CarControllerV3)) as RCC_CarControllerV3;


		IGobj=FindObjectOfType(typeof(InGameLanguage)) as InGameLanguage;

		// Chinese mode replaces the loading and building texts with the InGameLanguage strings.
		if(PlayerPrefs.GetInt("Lang")==1)
		{
			loading.GetComponentInChildren<Text>().text=IGobj.loadingtext;

			GameObject.Find("Canvas/BuildingEnvior/Text").GetComponent<Text>().text=IGobj.BE;
		}

		if(Application.loadedLevelName=="Level9")
		StartCoroutine("ShowingStartingNu");
	}

	public Text RaceStart;
	/// <summary>
	/// Counts 3, 2, 1, GO on scaled time, 7.5 seconds in all (4 + 1.5 + 1.5 + 0.5). It then starts
	/// the engine through FollowRules and simulates a press of the dashboard Start button. A pause
	/// stretches the countdown, since WaitForSeconds follows timeScale.
	/// </summary>
	IEnumerator ShowingStartingNu()
	{
		RaceStart.text = "3";
		yield return new WaitForSeconds(4f);
		RaceStart.text = "2";
		yield return new WaitForSeconds(1.5f);
		RaceStart.text = "1";
		yield return new WaitForSeconds(1.5f);
		RaceStart.text = "GO";
		yield return new WaitForSeconds(0.5f);
		RaceStart.text = string.Empty;
		FRobj.enginestart();
		DashBoardButns._buttonType = RCC_UIDashboardButton.ButtonType.Start;
		DashBoardButns.OnClicked();
	}

	private void HideBannerONStart()
	{
		
	}
	public RCC_UIDashboardButton DashBoardButns;
	public GameObject[] ShowPlayerWon;
	public GameObject LevelFreeMode,LevelDriftMode;
	#region GameSceneUIControllers
	/// <summary>
	/// "PauseAd" is raised, then reset to 0 when it reaches 1. Starting from 0, each pause sets the
	/// "PauseAdCallDB" flag. The RCC camera is disabled so it stops following the car.
	/// </summary>
	public void Pause()
	{
		PlayerPrefs.SetInt("PauseAd", PlayerPrefs.GetInt("PauseAd") + 1);
		if(PlayerPrefs.GetInt("PauseAd") == 1)
		{
			PlayerPrefs.SetInt("PauseAdCallDB", 1);
			PlayerPrefs.SetInt("PauseAd", 0);
		}
		AdCallerScriptObj.RequestBanner();

		pause.SetBool("OPI", true);
		pause.SetBool("OPO", false);

		RCC_Camera rcc = FindObjectOfType(typeof(RCC_Camera)) as RCC_Camera;

		if (rcc != null)
			rcc.enabled = false;

		
		// Time slows to a thousandth of normal speed, so scaled timers such as Invoke and
		// WaitForSeconds take 1000 times longer until Resume.
		Time.timeScale = 0.001f;
		

	}


	/// <summary>
	/// Undoes Pause: hides the banner, closes the panel, re-enables the RCC camera and restores
	/// normal time.
	/// </summary>
	public void Resume()
	{
		AdCallerScriptObj.HideBanner();

		pause.SetBool ("OPI", false);
		pause.SetBool ("OPO", true);

		RCC_Camera rcc = FindObjectOfType(typeof(RCC_Camera)) as RCC_Camera;

		if (rcc != null)
			rcc.enabled = true;

		Time.timeScale = 1;

	}

	/// <summary>
	/// Reloads the current scene by name behind the loading screen.
	/// </summary>
	public void Restart()
	{
		AdCallerScriptObj.HideBanner();

		loading.SetActive(true);
		LoadAsync(Application.loadedLevelName);
		
		Time.timeScale = 1;

	}

	public void MainMenu()
	{
		AdCallerScriptObj.HideBanner();

		loading.SetActive(true);
		LoadAsync("Carselection");
		Time.timeScale = 1;
	}

	/// <summary>
	/// Picks the next scene from the build index. Index 9 loads "Level11", index 10 goes to
	/// "Carselection", and any other index N loads "Level" + N (for example, index 4 loads
	/// "Level4"). At index 9 or from 19 up, one rule panel is also shown.
	/// </summary>
	public void Next()
	{
		AdCallerScriptObj.HideBanner();

		Time.timeScale = 1;

		if (Application.loadedLevel != 10)
		{
			if(Application.loadedLevel==9)
			{
				loading.SetActive (true);
				LoadAsync ("Level11");
			}else
			{
				loading.SetActive (true);
				string myName = "Level" + Application.loadedLevel;


				Debug.Log (myName);
				LoadAsync (myName);
			}
		}
		else
		{
			loading.SetActive (true);
			LoadAsync ("Carselection");
		}


		if(Application.loadedLevel==9 || Application.loadedLevel>=19)
		{
			if(panel)
			{
				LoadingRule1.SetActive(true);
			}else
			if(panel1)
			{
				LoadingRule2.SetActive(true);
			}
		}

	}


	/// <summary>
	/// Raises the shared parking-level counter, then reloads ParkingLevels synchronously, without
	/// the loading screen.
	/// </summary>
	public void NextforParkingLevel()
	{
		GameManager.PLevel++;
		Application.LoadLevel("ParkingLevels");
	}


	/// <summary>
	/// The async load begins at once. Load() is an iterator called without StartCoroutine, so it
	/// never runs. Update reads asyncLoad.progress to fill the cone image.
	/// </summary>
	void LoadAsync(string name)
	{
		asyncLoad = Application.LoadLevelAsync(name);
		
		Load();
	}


	/// <summary>
	/// Outside ParkingLevels, each category score below 0 is first clamped to 0. ipoints, spoints,
	/// ppoints and gpoints are summed into cpoints, which is taken off TotalScore. For example,
	/// with 10, 20, 0 and -5: gpoints becomes 0, cpoints is 30, and a TotalScore of 100 becomes 70.
	/// dpoints is clamped but not added.
	/// </summary>
	public void MissionComplete()
	{
		if(Application.loadedLevelName!="ParkingLevels") {
		COMP.SetBool("OPI", true);
		COMP.SetBool("OPO", false);
		
		// Build index 10 opens the complete panel but never the score panel.
		if (Application.loadedLevel != 10) {
			score.SetBool ("OPI", true);
			score.SetBool ("OPO", false);
		}
		
		RCC_Camera rcc = FindObjectOfType(typeof(RCC_Camera)) as RCC_Camera;
		
		if (rcc != null)
			rcc.enabled = false;
		
		
		if (PlayerPrefs.GetInt("ipoints") < 0) {
			PlayerPrefs.SetInt ("ipoints", 0);	
		}
		
		if (PlayerPrefs.GetInt("spoints") < 0) {
			PlayerPrefs.SetInt ("spoints", 0);	
		}
		
		if (PlayerPrefs.GetInt("ppoints") < 0) {
			PlayerPrefs.SetInt ("ppoints", 0);	
		}
		
		if (PlayerPrefs.GetInt("gpoints") < 0) {
			PlayerPrefs.SetInt ("gpoints", 0);	
		}
		
		if (PlayerPrefs.GetInt("dpoints") < 0) {
			PlayerPrefs.SetInt ("dpoints", 0);	
		}
		
		
		PlayerPrefs.SetInt ("cpoints", 
		                    PlayerPrefs.GetInt ("ipoints") + 
		                    PlayerPrefs.GetInt ("spoints") + 
		                    PlayerPrefs.GetInt ("ppoints") + 
		                    PlayerPrefs.GetInt ("gpoints")
		                    );
		
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - PlayerPrefs.GetInt ("cpoints"));
		
		// This total shows only briefly, since TP5B is set below and Update then overwrites TST
		// with the cpoints count-up.
		TST.text=PlayerPrefs.GetInt("TotalScore").ToString();

		
		TP1B=true;
		TP2B=true;
		TP3B=true;
		TP4B=true;
		TP5B=true;
		TP6B=true;
		} else {
			COMP.SetBool("OPI", true);
			COMP.SetBool("OPO", false);
			if(Application.loadedLevel!=10){
				score.SetBool("OPI", true);
				score.SetBool("OPO", false);
			}

			DST.text=PlayerPrefs.GetInt("dpoints").ToString();
			IST.text=PlayerPrefs.GetInt("TotalScoreF").ToString();
			PlayerPrefs.SetInt ("TotalScoreForP", PlayerPrefs.GetInt ("TotalScoreF") - PlayerPrefs.GetInt ("dpoints"));
			TST.text=PlayerPrefs.GetInt("TotalScoreForP").ToString();
		}
		// Set on both branches.
		PlayerPrefs.SetInt("LvlCompleteAdCallDB", 1);
	}
	
	/// <summary>
	/// Stops time completely. Update still runs, but scaled timers stop until timeScale is changed.
	/// </summary>
	public void TS0()
	{
		Time.timeScale = 0;
	}

	/// <summary>
	/// Closes the score panel. A banner is requested only when "ComAd" is 0, and only the first
	/// time.
	/// </summary>
	public void ScoreBack()
	{
		score.SetBool ("OPI", false);
		score.SetBool ("OPO", true);

		if(PlayerPrefs.GetInt("ComAd")==0 && combool)
		{
			AdCallerScriptObj.RequestBanner();
			combool=false;
		}

	}


	/// <summary>
	/// Outside ParkingLevels, cpoints is summed without clamping and taken off TotalScore. Time is
	/// then slowed as in Pause. In ParkingLevels only the fail panel opens.
	/// </summary>
	public void MissionFail()
	{
		if(Application.loadedLevelName!="ParkingLevels") {
		Fail.SetBool ("OPI", true);
		Fail.SetBool ("OPO", false);
		Watch.SetBool ("OPI", true);
		Watch.SetBool ("OPO", false);
		
		RCC_Camera rcc = FindObjectOfType(typeof(RCC_Camera)) as RCC_Camera;


		PlayerPrefs.SetInt ("cpoints", 
		                    PlayerPrefs.GetInt ("ipoints") + 
		                    PlayerPrefs.GetInt ("spoints") + 
		                    PlayerPrefs.GetInt ("ppoints") + 
		                    PlayerPrefs.GetInt ("gpoints")
		                    );
		
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - PlayerPrefs.GetInt ("cpoints"));


		
		if (rcc != null)
			rcc.enabled = false;

		PlayerPrefs.SetInt("LvlFailedAdCallDB", 1);

		Time.timeScale = 0.001f;
		} else {
			Fail.SetBool ("OPI", true);
			Fail.SetBool ("OPO", false);
		}
	}


	/// <summary>
	/// Asks for a rewarded ad and marks the reward as "continue" (code 1). Update does the revive
	/// once "RewardWacthed" is 1.
	/// </summary>
	public void WatchVideo()
	{
		PlayerPrefs.SetInt("RewardAdCallDB", 1);
			rewarddecider=1;
	}


	/// <summary>
	/// Closes the watch-video offer, then recomputes cpoints and takes it off TotalScore. Called
	/// after MissionFail, this lowers TotalScore by cpoints a second time.
	/// </summary>
	public void nO()
	{
		Watch.SetBool ("OPI", false);
		Watch.SetBool ("OPO", true);

		PlayerPrefs.SetInt ("cpoints", 
		                    PlayerPrefs.GetInt ("ipoints") + 
		                    PlayerPrefs.GetInt ("spoints") + 
		                    PlayerPrefs.GetInt ("ppoints") + 
		                    PlayerPrefs.GetInt ("gpoints")
		                    );
		
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - PlayerPrefs.GetInt ("cpoints"));
		
	}


	/// <summary>
	/// At build index 10 NOM never changes, so the check below fails the mission only if NOM is
	/// already 0. Elsewhere, NOM going from 1 to 0 triggers MissionFail.
	/// </summary>
	public void DeductMis()
	{
		if(Application.loadedLevel!=10)
			NOM--;
		
		if(NOM==0)
			MissionFail();
	}
	
	#endregion
	
	IEnumerator Load()
	{
		yield return asyncLoad;
	}

	/// <summary>
	/// Invoked from Start on levels above build index 7.
	/// </summary>
	void OFFRCC()
	{
		rcccanvas.SetActive (false);
	}

	#region update
	void Update()
	{
		if (asyncLoad != null) {		
			// Each frame, fillAmount moves toward 1 by a fraction equal to the load progress. For
			// example, a fill of 0.2 at progress 0.5 becomes 0.6.
			cone.GetComponent<Image>().fillAmount = Mathf.Lerp(cone.GetComponent<Image>().fillAmount,1f,asyncLoad.progress);
		}


		
		// At build index 10 the mistake label is never written.
		if (Application.loadedLevel != 10 && !ischina)
			nom.text = "Number\nof\nmistakes: " + NOM;
		else if (Application.loadedLevel != 10 && ischina)
			nom.text = IGobj.nom + NOM;
		
		// Adds 5 per frame, not per second, and clamps at the stored value. For ipoints 12 the
		// shown value goes 5, 10, then 15 is clamped to 12 and the flag clears. A value of 0
		// clamps on the first frame.
		if(TP1B)
		{
			TP1+=5;
			if(TP1>PlayerPrefs.GetInt("ipoints"))
			{
				TP1=PlayerPrefs.GetInt("ipoints");
				TP1B=false;
			}
			IST.text=TP1.ToString();		
		}
		
		if(TP2B)
		{
			TP2+=5;
			if(TP2>PlayerPrefs.GetInt("spoints"))
			{
				TP2=PlayerPrefs.GetInt("spoints");
				TP2B=false;
			}
			SST.text=TP2.ToString();
		}
		
		if(TP3B)
		{
			TP3+=5;
			if(TP3>PlayerPrefs.GetInt("ppoints"))
			{
				TP3=PlayerPrefs.GetInt("ppoints");
				TP3B=false;
			}
			PST.text=TP3.ToString();
		}
		
		
		if(TP4B)
		{
			TP4+=5;
			if(TP4>PlayerPrefs.GetInt("gpoints"))
			{
				TP4=PlayerPrefs.GetInt("gpoints");
				TP4B=false;
			}
			GST.text=TP4.ToString();
		}
		
		
		if(TP5B)
		{
			TP5+=5;
			if(TP5>PlayerPrefs.GetInt("cpoints"))
			{
				TP5=PlayerPrefs.GetInt("cpoints");
				TP5B=false;
			}
			TST.text=TP5.ToString();
		}
		
		
		// TP6 jumps straight to dpoints. If dpoints is not above TP6 (for example 0), the flag
		// stays set and DST is rewritten every frame.
		if(TP6B)
		{
			if(TP6<PlayerPrefs.GetInt("dpoints"))
			{
				TP6=PlayerPrefs.GetInt("dpoints");
				Debug.Log("D="+PlayerPrefs.GetInt ("dpoints"));
				TP6B=false;
			}
			
			Debug.Log("D="+PlayerPrefs.GetInt ("dpoints"));
			DST.text=TP6.ToString();
			
		}
		Debug.Log("TP6B="+TP6B);



			// "RewardWacthed" is not cleared here. rewarddecider is reset to 0 in each branch, so
			// each request is applied once.
			if(PlayerPrefs.GetInt("RewardWacthed")==1)
			{
				if(rewarddecider==1)
				{
					// "myCol" stays 1 until colactive runs 5 seconds later, on scaled time.
					PlayerPrefs.SetInt("myCol", 1);

					Invoke("colactive", 5.0f);
					Fail.SetBool("OPI", false);
					Fail.SetBool("OPO", true);
					
					Watch.SetBool("OPI", false);
					Watch.SetBool("OPO", true);

					// After the revive the pause panel opens, and time stays at MissionFail's
					// 0.001 until Resume sets it to 1.
					pause.SetBool("OPI", true);
					pause.SetBool("OPO", false);
					
					NOM=5;

					PlayerPrefs.SetInt("GIVER", 0);
					rewarddecider=0;
				}else
				if(rewarddecider==2)
				{
					// Doubling stops the count-up and shows twice cpoints, the combined points, and
					// pays cpoints once more into TotalScore. For example, 40 becomes 80.
					TP5B=false;
					TP5=PlayerPrefs.GetInt("cpoints");
					TP5+=TP5;
					TST.text=TP5.ToString();
					PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("cpoints"));

					rewarddecider=0;
					PlayerPrefs.SetInt("GIVER", 0);
				}
			}

		// Clearing the shared racecomplete flag keeps SeeWhoWon from running again on later
		// frames.
		if(Application.loadedLevelName == "Level9" && RaceLevelComplete.racecomplete)
		{
			SeeWhoWon();
			RaceLevelComplete.racecomplete = false;
		}


	}
	/// <summary>
	/// Element 0 is the win panel and element 1 the lose panel. A win stores TotalScoreF + 1000 in
	/// TotalScoreForP. Either way, scene 0 loads after 3 seconds of scaled time.
	/// </summary>
	void SeeWhoWon()
	{
		if(RaceLevelComplete.PlayerWon)
		{
			ShowPlayerWon[0].SetActive(true);
			PlayerPrefs.SetInt ("TotalScoreForP", PlayerPrefs.GetInt ("TotalScoreF") + 1000);
		}
		else
		{
			ShowPlayerWon[1].SetActive(true);
		}
		Invoke("GoToMainMenu",3.0f);
	}
	void GoToMainMenu()
	{
		Application.LoadLevel(0);
	}
	/// <summary>
	/// Ends the 5-second "myCol" window set by the revive reward.
	/// </summary>
	void colactive()
	{
		PlayerPrefs.SetInt("myCol", 0);
	}
	#endregion


	/// <summary>
	/// Four carousel pages, indexed 0–3. Owning PurchaseCarPack1, 2 or 3 removes page 0, 1 or 2
	/// from rotation, and page 3 is always in it.
	/// </summary>
	public GameObject[] CarPackages;
	/// <summary>
	/// Steps the carousel forward over the pages not owned, wrapping at the end. With nothing
	/// owned, j cycles 0..3 (3 → 0). With only pack 1, j cycles 1..3. With only pack 2, j 0, 1, 2
	/// shows pages 0, 2, 3. With two packs, j alternates 0 and 1. Combinations not listed, such as
	/// the full pack or all three, change nothing.
	/// </summary>
	public void RightCarPack()
	{	
		if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j ++;
			if(j > 3)
			{
				j = 0;
			}
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[1].SetActive(true);
				CarPackages[0].SetActive(false);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)
			{
				CarPackages[2].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(false);
				
			}else if(j == 3)	
			{
				CarPackages[3].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[2].SetActive(false);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==1 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[1].SetActive(true);
			j ++;
			if(j > 3)
			{
				j = 1;
			}
			
			
			if(j == 1)
			{
				CarPackages[1].SetActive(true);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)
			{
				CarPackages[2].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 3)	
			{
				CarPackages[2].SetActive(false);
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j ++;
			if(j > 2)
			{
				j = 0;
			}
			
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[2].SetActive(true);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)	
			{
				CarPackages[2].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==1 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j ++;
			if(j > 2)
			{
				j = 0;
			}
			
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[1].SetActive(true);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)	
			{
				CarPackages[1].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==1 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[1].SetActive(false);
			j ++;
			if(j > 1)
			{
				j = 0;
			}
			
			
			if(j == 0)
			{
				CarPackages[2].SetActive(true);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==1 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==1 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j ++;
			if(j > 1)
			{
				j = 0;
			}
			
			
			if(j == 0)
			{
				CarPackages[1].SetActive(true);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3")==1 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j ++;
			if(j > 1)
			{
				j = 0;
			}
			
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Mirror of RightCarPack, stepping backward and wrapping to the top. With only pack 1,
	/// stepping below 1 returns j to 3.
	/// </summary>
	public void LeftCarPack()
	{
		if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j --;
			if(j < 0)
			{
				j = 3;
			}
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[1].SetActive(true);
				CarPackages[0].SetActive(false);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)
			{
				CarPackages[2].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(false);
				
			}else if(j == 3)	
			{
				CarPackages[3].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[2].SetActive(false);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==1 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[1].SetActive(true);
			j --;
			if(j < 1)
			{
				j = 3;
			}
			
			
			if(j == 1)
			{
				CarPackages[1].SetActive(true);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)
			{
				CarPackages[2].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 3)	
			{
				CarPackages[2].SetActive(false);
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j --;
			if(j < 0)
			{
				j = 2;
			}
			
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[2].SetActive(true);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)	
			{
				CarPackages[2].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==1 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j --;
			if(j < 0)
			{
				j = 2;
			}
			
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 1)
			{
				CarPackages[1].SetActive(true);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(false);
			}else if(j == 2)	
			{
				CarPackages[1].SetActive(false);
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==1 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3")==0 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[1].SetActive(false);
			j --;
			if(j < 0)
			{
				j = 1;
			}
			
			
			if(j == 0)
			{
				CarPackages[2].SetActive(true);
				CarPackages[3].SetActive(false);
			}else if(j == 1)	
			{
				CarPackages[2].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==1 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3")==1 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j --;
			if(j < 0)
			{
				j = 1;
			}
			
			
			if(j == 0)
			{
				CarPackages[1].SetActive(true);
				CarPackages[3].SetActive(false);
			}else if(j == 1)	
			{
				CarPackages[1].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1")==0 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3")==1 && PlayerPrefs.GetInt("PurchaseCarPackFull")==0)
		{
			j --;
			if(j < 0)
			{
				j = 1;
			}
			
			
			if(j == 0)
			{
				CarPackages[0].SetActive(true);
				CarPackages[3].SetActive(false);
			}else if(j == 1)	
			{
				CarPackages[0].SetActive(false);
				CarPackages[3].SetActive(true);
			}
		}
	}


	/// <summary>
	/// Shows the first unowned page and sets j to match RightCarPack's mapping. With packs 1 and 3
	/// owned, j = 0 means page 1. With nothing owned, nothing changes and j keeps its value.
	/// </summary>
	public void ShowCarPackages()
	{
		if(PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3") == 0 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[2].SetActive(false);
			CarPackages[3].SetActive(false);
			CarPackages[1].SetActive(true);
			j = 1;
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1") == 0 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3") == 0 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
		{
			CarPackages[0].SetActive(true);
			CarPackages[1].SetActive(false);
			CarPackages[2].SetActive(false);
			CarPackages[3].SetActive(false);
			j = 0;
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1") == 0 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
		{
			CarPackages[0].SetActive(true);
			CarPackages[2].SetActive(false);
			CarPackages[1].SetActive(false);
			CarPackages[3].SetActive(false);
			j = 0;
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3") == 0 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[2].SetActive(true);
			CarPackages[1].SetActive(false);
			CarPackages[3].SetActive(false);
			j = 0;
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2")==0 && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
		{
			CarPackages[0].SetActive(false);
			CarPackages[1].SetActive(true);
			CarPackages[2].SetActive(false);
			CarPackages[3].SetActive(false);
			j = 0;
		}else if(PlayerPrefs.GetInt("PurchaseCarPack1") == 0 && PlayerPrefs.GetInt("PurchaseCarPack2")==1 && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
		{
			CarPackages[0].SetActive(true);
			CarPackages[1].SetActive(false);
			CarPackages[2].SetActive(false);
			CarPackages[3].SetActive(false);
			j = 0;
		}
	}

	/// <summary>
	/// Turns off the FollowRules and car indicators, then swaps the first instruction panel for the
	/// second.
	/// </summary>
	public void Instr2()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();

		Ins1.SetActive (false);
		Ins2.SetActive (true);
	}

	/// <summary>
	/// Replaces the first instruction line with the next three and the Next button with Start.
	/// </summary>
	public void Intr2Next()
	{
		line1.SetActive (false);
		line2.SetActive (true);
		line3.SetActive (true);
		line4.SetActive (true);

		next.SetActive(false);
		note.SetActive (false);
		start.SetActive (true);
	}

	public void Instr2Off()
	{
		FRobj.EnableIndicators ();
		Ins2.SetActive (false);
		rcccanvas.SetActive (true);
	}

	/// <summary>
	/// Only at build index 1. The panel appears 2 seconds later, and "OT" stops it from showing
	/// twice in one load.
	/// </summary>
	public void intrs3on()
	{
		if(Application.loadedLevel==1)
			Invoke ("ins3oninvo", 2f);
		
	}

	private void ins3oninvo()
	{
		if (PlayerPrefs.GetInt ("OT") == 0) {
			FRobj.offIndicators ();
			carOBJ.DisableAllindicators ();
			rcccanvas.SetActive (false);
			Ins3.SetActive (true);
			PlayerPrefs.SetInt ("OT", 1);
		}

	}
	public void intrs3off()
	{
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		Ins3.SetActive (false);
	}



	/// <summary>
	/// Same pattern as instr5on, instr6on, instr7on and instraGWon: turn off the indicators, hide
	/// the driving canvas, show the panel and freeze the car. The matching "off" handler reverses
	/// each step.
	/// </summary>
	public void instr4on()
	{

		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		Ins4.SetActive (true);
		playerCar.isKinematic = true;
	}
	public void instr4off()
	{
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		Ins4.SetActive (false);
		playerCar.isKinematic = false;
	}



	public void instr5on()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		Ins5.SetActive (true);
		playerCar.isKinematic = true;

	}
	public void instr5off()
	{
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		Ins5.SetActive (false);
		playerCar.isKinematic = false;
	}




	public void instr6on()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		Ins6.SetActive (true);
		playerCar.isKinematic = true;

	}
	public void instr6off()
	{
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		Ins6.SetActive (false);
		playerCar.isKinematic = false;
	}



	public void instr7on()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		Ins7.SetActive (true);
		playerCar.isKinematic = true;
	}
	public void instr7off()
	{
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		Ins7.SetActive (false);
		playerCar.isKinematic = false;
	}



	/// <summary>
	/// Freezes the car like the other panels, but instrpasoff does not release it. It switches to
	/// the pedestrian camera and enables the FollowRules pedestrian instead, leaving the car
	/// kinematic and the canvas hidden.
	/// </summary>
	public void instrpason()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		InsPAs.SetActive (true);
		playerCar.isKinematic = true;
	}
	public void instrpasoff()
	{
		InsPAs.SetActive (false);
		rcccam.SetActive (false);
		PedCam.SetActive (true);
		FRobj.pedestrian.SetActive (true);
	}



	/// <summary>
	/// Shows pedestrian[i], then advances i until it reaches pedSize. For example, with pedSize 3,
	/// i goes 1, 2, 3 and then stays at 3, so later calls show pedestrian[3] again.
	/// </summary>
	public void pedestrians()
	{
		pedestrian [i].SetActive (true);
		if (i < pedSize)
			i++;
	}
	/// <summary>
	/// Hides the entry at the current cursor. After pedestrians() has advanced, that is the entry
	/// after the last one shown.
	/// </summary>
	public void pedestriansOFFHIm()
	{
		pedestrian [i].SetActive (false);
	}

	public void roundaboutcars()
	{
		for (int i = 0; i < roundACars.Length; i++)
			roundACars [i].SetActive (true);
	}

	public void instrrason()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		InsRA.SetActive (true);
		playerCar.isKinematic = true;
	}
	/// <summary>
	/// Closes the roundabout panel, activates every roundabout car and switches to the pedestrian
	/// camera. The car stays kinematic until RATF.
	/// </summary>
	public void instrrsasoff()
	{

		InsRA.SetActive (false);
		rcccam.SetActive (false);
		roundaboutcars ();
		PedCam.SetActive (true);
	}
	/// <summary>
	/// Ends the roundabout sequence: deactivates its cars, restores the indicators, canvas and car
	/// physics, and switches back to the driving camera.
	/// </summary>
	public void RATF()
	{
		for (int i = 0; i < roundACars.Length; i++)
			roundACars [i].SetActive (false);
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		playerCar.isKinematic = false;
		rcccam.SetActive (true);
		PedCam.SetActive (false);
	}


	public void instraGWon()
	{
		FRobj.offIndicators ();
		carOBJ.DisableAllindicators ();
		rcccanvas.SetActive (false);
		InsGW.SetActive (true);
		playerCar.isKinematic = true;
	}
	public void instraGWoff()
	{
		FRobj.EnableIndicators ();
		rcccanvas.SetActive (true);
		InsGW.SetActive (false);
		playerCar.isKinematic = false;
	}


	/// <summary>
	/// Turning on saves the current top speed and torque, then sets 300, 6000 and turbo. Turning
	/// off restores the saved values. The values are captured on each turn-on. Handling only
	/// changes between Racing and Simulator outside drift mode.
	/// </summary>
	public void sportMode()
	{
		sportModeBool = !sportModeBool;
		if (sportModeBool)
		{
			tempmaxspeed = playerCar.GetComponent<RCC_CarControllerV3> ().maxspeed;
			tempmaxtor = playerCar.GetComponent<RCC_CarControllerV3> ().engineTorque;
			if(PlayerPrefs.GetInt("driftm")!=1)
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Racing;
			playerCar.GetComponent<RCC_CarControllerV3>().maxspeed = 300f;
			playerCar.GetComponent<RCC_CarControllerV3>().engineTorque = 6000f;
			playerCar.GetComponent<RCC_CarControllerV3>().useTurbo = true;
		}
		else
		{
			if(PlayerPrefs.GetInt("driftm")!=1)
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Simulator;
			playerCar.GetComponent<RCC_CarControllerV3>().maxspeed = tempmaxspeed;
			playerCar.GetComponent<RCC_CarControllerV3>().engineTorque = tempmaxtor;
			playerCar.GetComponent<RCC_CarControllerV3>().useTurbo = false;
		}
	}

	/// <summary>
	/// Assigned in Awake except in ParkingLevels, where the inspector value stands.
	/// </summary>
	public RCC_Camera RCCCam;
	/// <summary>
	/// Assigned in Start. Pause, Resume, Restart, MainMenu, Next and ScoreBack call it without a
	/// null check.
	/// </summary>
	public AdsCallerManager AdCallerScriptObj;
}
