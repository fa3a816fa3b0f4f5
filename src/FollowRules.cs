/*
 * Scores driving behaviour around an RCC_CarControllerV3. Each frame, Update checks speed against
 * the current limit, runs the steer-versus-indicator check while it is enabled, and blinks the
 * active indicator icon. UI buttons toggle the engine, seatbelt, indicators, cruise, sports mode
 * and mirrors. Trigger and collision callbacks read the tags of zones the car enters or leaves to
 * change the speed limit, award or deduct points, and forward prompts or failures to the Tutorial
 * in the scene. Scores live in PlayerPrefs: TotalScore plus category keys that Start zeroes for
 * each scene, and many rules skip loadedLevel 10.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class FollowRules : MonoBehaviour {
	/// <summary>
	/// Toggled by enginestart; NoSeatBeltON penalizes only while it is true, and EnginePointer
	/// shows its hint only while it is false.
	/// </summary>
	private bool engineStarted;
	private bool seatbeltOn;
	/// <summary>
	/// Indicator flags set by ONLeftIndicator and ONRightIndicator, which keep at most one of them
	/// true; Update blinks the icon of whichever is set.
	/// </summary>
	private bool LI ;
	private bool RI ;
	public GameObject Finger ;
	public GameObject Finger1;
	public Animator LIAnimator;
	public Animator RIAnimator;
	public GameObject LIObject;
	public GameObject RIObject;
	public GameObject seatbeltpoints;
	public GameObject Noseatbelt;
	public GameObject greencrossing;
	public GameObject redCrossing;

	public GameObject blinkerusage;
	public GameObject wrongBlinker;
	public GameObject speedlimit;
	public   GameObject Crashed;
	/// <summary>
	/// Compared with obj.speed in Update; Start sets 60 and the numeric speed-limit trigger tags
	/// overwrite it.
	/// </summary>
	private int speedLimit;
	public RCC_CarControllerV3 obj ;
	/// <summary>
	/// Overspeed gate: cleared after a penalty and restored once timer passes 6 seconds, so
	/// continuous speeding costs 100 about every 6 seconds instead of every frame.
	/// </summary>
	private bool limitbool;
	private float timer;
	/// <summary>
	/// Seconds the wheel has been held past the turn threshold in Indicatorsystem; shared by both
	/// directions and cleared on a verdict or when steering returns near center.
	/// </summary>
	private float  timer2;
	/// <summary>
	/// True until the engine hint finger has been shown or dismissed, so EnginePointer shows it at
	/// most once.
	/// </summary>
	private bool check = true;
	/// <summary>
	/// Arms the one-time no-seatbelt penalty; it is cleared by fastening, by starting the engine
	/// while the finger hint is showing, or by NoSeatBeltON itself.
	/// </summary>
	private bool seatbeltCheck = true;
	/// <summary>
	/// Set once the fastening bonus has been paid and never cleared in this class.
	/// </summary>
	private bool seatbeltPaid;
	/// <summary>
	/// Set after a correct indicator verdict; it suppresses the wrong-blinker verdict and makes the
	/// next return to straight cancel both indicators.
	/// </summary>
	private bool autoblinkeroff ;
	private bool indicatorsystem;
	/// <summary>
	/// Blink phases flipped by blinkLeft and blinkright to alternate the icon scale.
	/// </summary>
	private bool BLB;
	private bool BRB;
	/// <summary>
	/// Blink timer shared by both indicators; the button handlers zero it, so a new blink starts a
	/// full half second after the press.
	/// </summary>
	private float timer3 ;
	private bool ready ;
	public GameObject LIO;
	public GameObject RIO;
	public GameObject BLO;
	/// <summary>
	/// Allows one traffic-light verdict in OnTriggerExit; it is cleared after a verdict and
	/// re-armed 2 seconds after leaving a TS trigger.
	/// </summary>
	private bool DAS;
	public GameObject pedestrian;
	public GameObject pedcrossed;
	public GameObject pediscrossing;
	public GameObject TrafficStopper;
		public Sprite engineOn;
		public Sprite engineoff;
		public Sprite sportsOn;
		public Sprite sportsOff;
		private bool sports ;
		public GameObject SBO1,SBO2,SBF1,SBF2;
		public bool mirrorbool;
		public Sprite mirrorOn;
		public Sprite mirroroff;
		public GameObject LM, RM;
		public Button LeftindicatorButton;
		public Button RightindicatorButton;
		public GameObject LVINS;
	/// <summary>
	/// Static, so the count is shared by every instance and is not reset by Start; parking
	/// collisions decrement it.
	/// </summary>
	public static int Hits = 0;
	public bool indicutting = false;
	public Sprite cruiseOn; 
	public Sprite cruiseOff; 
	private bool cruise;
	private GameObject cruiseButton;

 public GameObject CUBE1;
 public GameObject CUBE2;

	public GameObject RightUturn;
	public GameObject wrongUturn;
	public GameObject NEntry;
	public GameObject Rightturn;
	public GameObject wrongRIGHTturn;



	void Awake()
	{
		// Outside ParkingLevels and Level9, the environment scene is loaded additively, so it sits
		// beside this scene instead of replacing it.
		if(Application.loadedLevelName != "ParkingLevels" && Application.loadedLevelName != "Level9")
			Application.LoadLevelAdditive ("environment");
	}
	void Start () {
		check = true;
		seatbeltCheck = true;
		// Category point keys restart at 0 in each scene, while TotalScore carries over and is
		// only adjusted.
		PlayerPrefs.SetInt ("ipoints",0);
		PlayerPrefs.SetInt ("spoints",0);
		PlayerPrefs.SetInt ("gpoints",0);
		PlayerPrefs.SetInt ("ppoints",0);
		PlayerPrefs.SetInt ("cpoints",0);
		PlayerPrefs.SetInt ("dpoints",0);
		indicutting =true;
		// Listeners run in the order added, so a click toggles the indicator before lio tries to
		// pay its one-time bonus.
		LeftindicatorButton.GetComponent<Button> ().onClick.AddListener (ONLeftIndicator);
		LeftindicatorButton.GetComponent<Button> ().onClick.AddListener (lio);	
		RightindicatorButton.GetComponent<Button> ().onClick.AddListener (ONRightIndicator);
		RightindicatorButton.GetComponent<Button> ().onClick.AddListener (rio);
		cruiseButton = GameObject.Find ("RCCCanvas/Cruise");
		cruiseButton.GetComponent<Button> ().onClick.AddListener (Cruisemode);
		cruise = false;


		mirrorbool = false;
		 sports = false;

		DAS = true;
		ready = true;
		engineStarted = false;
		seatbeltOn = false;
		LI = false;
		RI = false;
		limitbool = true;
		speedLimit = 60;
		autoblinkeroff = false;
		indicatorsystem = false;
		BRB = false; BLB = false;
		timer3 = 0.0f;
		// With ETON at 0, each enginestart call reaches TrafficEnabler.startStart outside
		// ParkingLevels.
		PlayerPrefs.SetInt ("ETON", 0);

	}

	/// <summary>
	/// Sets obj.ISCruiseON before calling onCruise and SpeedChange, so both calls see the new
	/// state; both branches make the same two calls.
	/// </summary>
	public void Cruisemode(){
		cruise = !cruise;
		if (cruise) {
			cruiseButton.GetComponent<Image> ().sprite = cruiseOn;
			obj.ISCruiseON = true;
			GameObject.Find ("RCCCanvas/Gas").GetComponent<RCC_UIController> ().onCruise ();
			obj.SpeedChange ();
		} else if (!cruise) {
			cruiseButton.GetComponent<Image> ().sprite = cruiseOff;
			obj.ISCruiseON = false;
			GameObject.Find ("RCCCanvas/Gas").GetComponent<RCC_UIController> ().onCruise ();
			obj.SpeedChange ();
		}
	}

	/// <summary>
	/// Pays 100 to TotalScore and ipoints only while the stored LIO key is 0, then stores 1. Start
	/// does not reset that key, so the bonus stays spent while it remains 1, and level 10 never
	/// pays.
	/// </summary>
	public void lio(){
		if (Application.loadedLevel != 10) {
			if (PlayerPrefs.GetInt ("LIO") == 0) {
				LIO.SetActive (true);
				int TotalScore = PlayerPrefs.GetInt ("TotalScore");
				TotalScore = TotalScore + 100;
				PlayerPrefs.SetInt ("TotalScore", TotalScore);
				PlayerPrefs.SetInt ("ipoints", PlayerPrefs.GetInt ("ipoints") + 100);
				PlayerPrefs.SetInt ("LIO", 1);	

			}
		}
	
	}
	/// <summary>
	/// Same as lio for the right indicator, guarded by the RIO key.
	/// </summary>
	public void rio(){
		if (Application.loadedLevel != 10) {
			if (PlayerPrefs.GetInt ("RIO") == 0) {
				RIO.SetActive (true);
				int TotalScore = PlayerPrefs.GetInt ("TotalScore");
				TotalScore = TotalScore + 100;
				PlayerPrefs.SetInt ("TotalScore", TotalScore);
				PlayerPrefs.SetInt ("ipoints", PlayerPrefs.GetInt ("ipoints") + 100);
				PlayerPrefs.SetInt ("RIO", 1);	

			}
		}
	
	}
	/// <summary>
	/// Like lio, but it pays only TotalScore, not ipoints, and is guarded by the BLO key.
	/// </summary>
	public void blo(){
		if (Application.loadedLevel != 10) {
			if (PlayerPrefs.GetInt ("BLO") == 0) {
				BLO.SetActive (true);
				int TotalScore = PlayerPrefs.GetInt ("TotalScore");
				TotalScore = TotalScore + 100;
				PlayerPrefs.SetInt ("TotalScore", TotalScore);
				PlayerPrefs.SetInt ("BLO", 1);	

			}
		}

	}
		


	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel ("Carselection");
		}
		// Applies only when loadedLevel is 6 or more and not 10. Example: with limit 60 and speed
		// 70, Overspeed fires once, then not again until timer passes 6 seconds.
		if (Application.loadedLevel >= 6 && Application.loadedLevel != 10) {
			if (obj.speed > speedLimit && limitbool) {
				Overspeed ();
				limitbool = false;
			}
			if (limitbool == false) {
				timer += Time.deltaTime;
				if (timer > 6) {
					limitbool = true;
					timer = 0;
				}
			}
		}
		if (indicatorsystem) {
			Indicatorsystem ();
		}
		// Both branches add to the same timer3; only one flag can be set, so one icon toggles
		// every 0.5 seconds.
		if (LI) {
			timer3 += Time.deltaTime;
			if (timer3 > 0.5f) {
				blinkLeft ();
				timer3 = 0.0f;
			}
		}
		if (RI) {
			timer3 += Time.deltaTime;
			if (timer3 > 0.5f) {
				blinkright ();
				timer3 = 0.0f;
			}
		}
		
		
	
}private void Indicatorsystem()
{
	// Steering above 10 at speed above 10 counts as a right turn. After more than 1.2 seconds,
	// right-only earns 100 in TotalScore and ipoints; otherwise wrongBlinker shows unless
	// autoblinkeroff is set. Either verdict clears indicutting, so one turn yields one verdict.
	if (obj.FrontLeftWheelCollider.steerAngle >10 && obj.speed > 10 && indicutting) {
		timer2 += Time.deltaTime;
		if (timer2 > 1.2f) {
			if (LI == false && RI == true) {
				timer2 = 0;
				blinkerusage.SetActive (true);
				autoblinkeroff = true;
				int TotalScore = PlayerPrefs.GetInt ("TotalScore");
				TotalScore = TotalScore + 100;
				PlayerPrefs.SetInt ("TotalScore", TotalScore);
				PlayerPrefs.SetInt ("ipoints" , PlayerPrefs.GetInt ("ipoints") + 100);
				indicutting = false;
			}
			else if (LI == true && RI == false || LI == false && RI == false ) {
				if (!autoblinkeroff) {
					timer2 = 0;
					wrongBlinker.SetActive (true);
					Debug.Log ("Wrong indicator");
					indicutting = false;
				}
			}
		}
	}
	// Mirror case for steering below -10, which needs only a 0.5-second hold and treats left-only
	// as correct.
	if (obj.FrontLeftWheelCollider.steerAngle < -10 && obj.speed > 10  && indicutting) {
		timer2 += Time.deltaTime;
		if (timer2 > 0.5f) {
			if (LI == true && RI == false) {
				timer2 = 0;
				blinkerusage.SetActive (true);
				autoblinkeroff = true;
				int TotalScore = PlayerPrefs.GetInt ("TotalScore");
				TotalScore = TotalScore + 100;
				PlayerPrefs.SetInt ("TotalScore", TotalScore);
				PlayerPrefs.SetInt ("ipoints" , PlayerPrefs.GetInt ("ipoints") + 100);
				indicutting = false;
			}
			else if (LI == false && RI == true || LI == false && RI == false) {
				if (!autoblinkeroff) {
					timer2 = 0;
					wrongBlinker.SetActive (true);

					Debug.Log ("Wrong indicator 2");
					indicutting = false;
				}
			}
		}
	}
	// Between -2 and 2 degrees the hold timer restarts and indicutting re-arms, giving the next
	// turn a fresh verdict.
	if (obj.FrontLeftWheelCollider.steerAngle > -2&& obj.FrontLeftWheelCollider.steerAngle <2 ) {
		timer2 = 0;
		indicutting = true;
	}
	// After a correct verdict, straightening also cancels both indicators, restores the idle icon
	// scales (right mirrored with x = -2) and switches the car's indicators off.
	if (obj.FrontLeftWheelCollider.steerAngle > -2 && obj.FrontLeftWheelCollider.steerAngle < 2&& autoblinkeroff == true) {
		timer2 = 0;
		LI = false;
		RI = false;
		Vector3 localScale = RIObject.GetComponent<RectTransform> ().localScale;
		localScale.x = -2;
		localScale.y = 2;
		localScale.z = 2;
		RIObject.GetComponent<RectTransform> ().localScale = localScale;
		localScale = LIObject.GetComponent<RectTransform> ().localScale;
		localScale.x = 2;
		localScale.y = 2;
		localScale.z = 2;
		LIObject.GetComponent<RectTransform> ().localScale = localScale;
		autoblinkeroff = false;
		obj.DisableAllindicators ();
	}
}
	/// <summary>
	/// Takes 100 from TotalScore, adds 100 to dpoints and reports a mistake to the Tutorial found
	/// in the scene.
	/// </summary>
	void Overspeed(){
		speedlimit.SetActive(true);
		int TotalScore = PlayerPrefs.GetInt ("TotalScore");
		TotalScore = TotalScore - 100;
		PlayerPrefs.SetInt ("TotalScore", TotalScore);
		PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+100);
		Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
		tut.DeductMis ();
		Debug.Log("Speed");
	}

	/// <summary>
	/// Starting the engine while the Finger hint is visible hides it. With the belt off, it then
	/// shows the seatbelt hint and clears seatbeltCheck, which also removes the later no-seatbelt
	/// penalty.
	/// </summary>
	public void enginestart(){ 

		engineStarted = !engineStarted;
		if (engineStarted) {
			GameObject.Find ("RCCCanvas/StartKill Engine Button").GetComponent<Image> ().sprite = engineOn;
			if (Finger.activeSelf) {
				Finger.SetActive (false);
				check = false;
				if (seatbeltOn == false) {
					Finger1.SetActive (true);
					seatbeltCheck = false;
					Debug.Log ("Engine Started ");
				}
			}
		} else if (!engineStarted) {
			GameObject.Find ("RCCCanvas/StartKill Engine Button").GetComponent<Image> ().sprite = engineoff;
		}
		// Runs on every toggle, on or off, whenever the stored ETON is 0; ParkingLevels skips the
		// traffic start.
		if (PlayerPrefs.GetInt ("ETON") == 0) {
			TrafficEnabler Traf = (TrafficEnabler)FindObjectOfType (typeof(TrafficEnabler));
			if(Application.loadedLevelName != "ParkingLevels"){
			Traf.startStart ();
			}
		}


	}


	/// <summary>
	/// Only the flag and the button sprite change here.
	/// </summary>
	public void Sportsmode( ){
		sports = !sports;
		if (sports) {
			GameObject.Find ("RCCCanvas/Sports").GetComponent<Image> ().sprite = sportsOn;
		} else if (!sports) {
			GameObject.Find ("RCCCanvas/Sports").GetComponent<Image> ().sprite = sportsOff;
		}
	}
	/// <summary>
	/// Outside level 10 the first fastening in a scene adds 400 to TotalScore; fastening clears
	/// seatbeltCheck so no later penalty applies.
	/// </summary>
	public void PutSeatBelt(){
		// Each toggle swaps which of the SBO and SBF object pairs is visible.
		seatbeltOn = !seatbeltOn;
		Debug.Log("SeatbeltOn="+seatbeltOn);
		if (seatbeltOn) {
			seatbeltCheck = false;
			SBO1.SetActive (true);
			SBO2.SetActive (true);
			SBF1.SetActive (false);
			SBF2.SetActive (false);
		} else if (!seatbeltOn) {
			SBO1.SetActive (false);
			SBO2.SetActive (false);
			SBF1.SetActive (true);
			SBF2.SetActive (true);
		}

		if (Application.loadedLevel!= 10 && seatbeltOn && !seatbeltPaid) {
			seatbeltPaid = true;
			seatbeltpoints.SetActive(true);
			seatbeltCheck = false;
			int TotalScore = PlayerPrefs.GetInt ("TotalScore");
			TotalScore = TotalScore + 400;
			PlayerPrefs.SetInt ("TotalScore", TotalScore);
		}
	}
	/// <summary>
	/// Costs 200 from TotalScore, adds 200 to dpoints and reports a mistake only when the belt is
	/// off, seatbeltCheck is still set and the engine is running. Any call with the belt off then
	/// clears seatbeltCheck, even without a penalty, so the penalty can happen at most once.
	/// </summary>
	public void NoSeatBeltON(){
		if (!seatbeltOn ) {
			Debug.Log ("fun =" + seatbeltOn);
			if (seatbeltCheck && engineStarted) {
				Finger1.SetActive (true);
				Noseatbelt.SetActive (true);
				Debug.Log ("handseatbealtOn ");
				int TotalScore = PlayerPrefs.GetInt ("TotalScore");
				TotalScore = TotalScore - 200;
				PlayerPrefs.SetInt ("TotalScore", TotalScore);
				PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+200);
				Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
				tut.DeductMis ();
				Debug.Log ("seat belt");
			}
			seatbeltCheck = false;
		}
	}


	/// <summary>
	/// Toggles left, forces right off and resets the right icon to idle. The left icon returns to
	/// idle scale 2 only when switched off, because otherwise Update's blink rescales it.
	/// </summary>
	public void ONLeftIndicator(){
		timer3 = 0.0f;
		LI = !LI;
		RI = false;
			Vector3 localScale = RIObject.GetComponent<RectTransform> ().localScale;
			localScale.x = -2;
			localScale.y = 2;
			localScale.z = 2;
			RIObject.GetComponent<RectTransform> ().localScale = localScale;
			if (LI == false) {
				localScale.x = 2;
				localScale.y = 2;
				localScale.z = 2;
				LIObject.GetComponent<RectTransform> ().localScale = localScale;
			}
	}
	/// <summary>
	/// Mirror of ONLeftIndicator; the right icon keeps a negative x scale so it stays flipped.
	/// </summary>
	public void ONRightIndicator(){
		timer3 = 0.0f;
		RI = !RI;
		LI = false;
			Vector3 localScale = LIObject.GetComponent<RectTransform> ().localScale;
			localScale.x = 2;
			localScale.y = 2;
			localScale.z = 2;
			LIObject.GetComponent<RectTransform> ().localScale = localScale;
			if (RI == false) {
				localScale.x = -2;
				localScale.y = 2;
				localScale.z = 2;
				RIObject.GetComponent<RectTransform> ().localScale = localScale;
			}
	
	}
	public void offIndicators(){
	
	}
	public void EnableIndicators(){

	}
	/// <summary>
	/// Alternates the left icon between scale 1 and 2.5 on each call.
	/// </summary>
	private void blinkLeft(){
		BLB = !BLB;
		if (BLB) {
			Vector3 localScale = LIObject.GetComponent<RectTransform> ().localScale;
			localScale.x = 1;
			localScale.y = 1;
			localScale.z = 1;
			LIObject.GetComponent<RectTransform> ().localScale = localScale;
		} else {
			Vector3 localScale = LIObject.GetComponent<RectTransform> ().localScale;
			localScale.x = 2.5f;
			localScale.y = 2.5f;
			localScale.z = 2.5f;
			LIObject.GetComponent<RectTransform> ().localScale = localScale;
		}
	
	}
	/// <summary>
	/// Same for the right icon, with x negated to keep it mirrored.
	/// </summary>
	private void blinkright(){
		BRB = !BRB;
		if (BRB) {
			Vector3 localScale = RIObject.GetComponent<RectTransform> ().localScale;
			localScale.x = -1;
			localScale.y = 1;
			localScale.z = 1;
			RIObject.GetComponent<RectTransform> ().localScale = localScale;
		} else {
			Vector3 localScale = RIObject.GetComponent<RectTransform> ().localScale;
			localScale.x = -2.5f;
			localScale.y = 2.5f;
			localScale.z = 2.5f;
			RIObject.GetComponent<RectTransform> ().localScale = localScale;
		}
	}
	void OnTriggerEnter(Collider col){

				// An IScrossing trigger costs 50 in TotalScore and ppoints, adds 50 to dpoints,
				// reports a mistake, and destroys the trigger and its parent.
				if (col.gameObject.tag == "IScrossing") {
					Debug.Log (col.gameObject.name+"Destryed");
					pediscrossing.SetActive (true);
					int TotalScore = PlayerPrefs.GetInt("TotalScore");
					TotalScore = TotalScore -50;
					PlayerPrefs.SetInt ("TotalScore", TotalScore);
					PlayerPrefs.SetInt ("ppoints" , PlayerPrefs.GetInt ("ppoints")-50);
					PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+50);
		
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.DeductMis ();
					Debug.Log ("Pedestrian");
					Destroy (col.gameObject);
					// Unity's Destroy takes effect after the current update, so the parent is
					// still reachable through the object destroyed on the line above.
					Destroy (col.gameObject.transform.parent.gameObject);
					tut.pedestriansOFFHIm ();
				}

				// Tutorial prompt tags: each shows its instruction and destroys the trigger, so
				// the prompt fires once.
				if (col.gameObject.tag == "indicator") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instr4on ();
					Destroy (col.gameObject);
				} else if (col.gameObject.tag == "Signal") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instr5on ();
					Destroy (col.gameObject);
				} else if (col.gameObject.tag == "StopSign") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instr6on ();
					Destroy (col.gameObject);
				} else if (col.gameObject.tag == "SpeedLimit") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instr7on ();
					Destroy (col.gameObject);
				} else if (col.gameObject.tag == "PAS") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instrpason ();
					Destroy (col.gameObject);
				} else if (col.gameObject.tag == "PAS2") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.pedestrians ();
					// TrafficStopper is activated only when loadedLevel is 5 or higher.
					if (Application.loadedLevel >= 5) {
						TrafficStopper.SetActive (true);
					}
					Destroy (col.gameObject);
					Debug.Log (col.gameObject.name+"Destryed");
				} else if (col.gameObject.tag == "RoundAboutTut") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instrrason ();
					Destroy (col.gameObject);
				} else if (col.gameObject.tag == "GIVEWAY") {
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.instraGWon ();
					Destroy (col.gameObject);
				}

			// Speed-limit tags are numeric strings parsed into speedLimit; for example, entering a
			// "45" zone makes Update penalize obj.speed above 45.
			if (col.gameObject.tag == "35") {
			speedLimit = int.Parse (col.gameObject.tag);

		}
		if (col.gameObject.tag == "45") {
			speedLimit = int.Parse (col.gameObject.tag);

		}
		if (col.gameObject.tag == "60") {
			speedLimit = int.Parse (col.gameObject.tag);

		}
		if (col.gameObject.tag == "80") {
			speedLimit = int.Parse (col.gameObject.tag);

		}
		if (col.gameObject.tag == "120") {
			speedLimit = int.Parse (col.gameObject.tag);

		}
		if (col.gameObject.tag == "140") {
			speedLimit = int.Parse (col.gameObject.tag);

		}
		// IS is toggled on enter and again on exit; since Start sets it false, the indicator check
		// runs only while the car is inside an IS zone.
		if (col.gameObject.tag == "IS") {
			indicatorsystem = !indicatorsystem;
		}

		if (col.gameObject.tag == "LV") {

			// The trigger object is deactivated rather than destroyed.
			LVINS.SetActive (true);
			col.gameObject.SetActive (false);

		}

		if(col.gameObject.tag == "GPSLINE")
		{
			// Entering shows CUBE2, while OnTriggerExit hides CUBE1 for the same tag.
			CUBE2.SetActive(true);
		}
			
		}
	public void Restart ()
	{
		// Reloads the current scene by its index.
		Application.LoadLevel (Application.loadedLevel);
	}
	void OnCollisionEnter(Collision col){

		// Outside ParkingLevels and Level9, with the stored myCol at 0, a hit on anything not
		// tagged Ter or Bridge above speed 5 (and not in level 10) costs 200 from TotalScore, adds
		// 200 to dpoints and reports a mistake. In Level9, collisions do nothing.
		if (Application.loadedLevelName != "ParkingLevels") {
			if (Application.loadedLevelName != "Level9") {
				if (PlayerPrefs.GetInt ("myCol") == 0) {
					Debug.Log (col.gameObject.name);
					if (col.gameObject.tag != "Ter" && col.gameObject.tag != "Bridge" && obj.speed > 5&& Application.loadedLevel != 10) {

						Crashed.SetActive (true);
						if (PlayerPrefs.GetInt ("VIB") == 1) {
							Handheld.Vibrate ();
						}
						int TotalScore = PlayerPrefs.GetInt ("TotalScore");
						TotalScore = TotalScore - 200;
						PlayerPrefs.SetInt ("TotalScore", TotalScore);
						PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+200);
						Debug.Log ("Crash Dpoints= "+PlayerPrefs.GetInt("dpoints"));

						Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
						tut.DeductMis ();

						Debug.Log ("Crashed");
						// A root object with one of these names also fails the mission, on top of
						// the crash penalty.
						if (col.transform.root.gameObject.name == "Carl_LOD0" || col.transform.root.gameObject.name == "Carl_LOD0 (1)" || col.transform.root.gameObject.name == "Carl_LOD0 (2)" || col.transform.root.gameObject.name == "Carl_LOD0 (3)" || col.transform.root.gameObject.name == "Carl_LOD0 (4)" || col.transform.root.gameObject.name == "Boy_Parabole_A") {
			
							tut.MissionFail ();
						}


					}

				}
			}
		} else {
			// In ParkingLevels only Park-tagged hits count: each adds
			// ParkCar.PointsDeductionPerLevel to dpoints and decrements Hits, without touching
			// TotalScore.
			if (col.gameObject.tag == "Park") {
				if (PlayerPrefs.GetInt ("VIB") == 1) {
					Handheld.Vibrate ();
				}
				PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+ParkCar.PointsDeductionPerLevel);
				Hits--;
			}
		}

	}

	void OnTriggerExit(Collider col){

		// Light verdicts fire on leaving the trigger. Green or yellow pays 200 to TotalScore and
		// spoints; red costs 50 from TotalScore and spoints, adds 50 to dpoints and reports a
		// mistake. Either verdict clears DAS; in level 10 neither applies and DAS stays set.
		if (DAS) {
			if (col.gameObject.tag == "green" || col.gameObject.tag == "yellow") {
				if (Application.loadedLevel != 10) {
					greencrossing.SetActive (true);
					int TotalScore = PlayerPrefs.GetInt ("TotalScore");
					TotalScore = TotalScore + 200;
					PlayerPrefs.SetInt ("TotalScore", TotalScore);
					PlayerPrefs.SetInt ("spoints", PlayerPrefs.GetInt ("spoints") + 200);
					DAS = false;
				}
			}

			if (col.gameObject.tag == "red") {
				if (Application.loadedLevel != 10) {
					redCrossing.SetActive (true);
					int TotalScore = PlayerPrefs.GetInt("TotalScore");
					TotalScore = TotalScore - 50;
					PlayerPrefs.SetInt ("TotalScore", TotalScore);
					PlayerPrefs.SetInt ("spoints" , PlayerPrefs.GetInt ("spoints")-50);
					PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+50);
					Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
					tut.DeductMis ();
					Debug.Log ("Red Light");

					DAS = false;


				}
			}

		}

		if(col.gameObject.tag == "GPSLINE")
		{
			CUBE1.SetActive(false);
		}

		// Correct-turn triggers pay 200 and are destroyed, so each pays only once.
		if (col.gameObject.tag == "RUT")
		{
			RightUturn.SetActive (true);

			int TotalScore = PlayerPrefs.GetInt("TotalScore");
			TotalScore = TotalScore + 200;
			PlayerPrefs.SetInt ("TotalScore", TotalScore);

			Debug.Log ("right u turn");
			Destroy(col.gameObject);
		}


		if (col.gameObject.tag == "RT")
		{
			Rightturn.SetActive (true);

			int TotalScore = PlayerPrefs.GetInt("TotalScore");
			TotalScore = TotalScore + 200;
			PlayerPrefs.SetInt ("TotalScore", TotalScore);

			Debug.Log ("r turn");
			Destroy(col.gameObject);
		}


		// This path fails the mission after taking 200 from TotalScore.
		if (col.gameObject.tag == "WRT")
		{

			wrongRIGHTturn.SetActive (true);

			int TotalScore = PlayerPrefs.GetInt("TotalScore");
			TotalScore = TotalScore - 200;
			PlayerPrefs.SetInt ("TotalScore", TotalScore);

			Tutorial tut = (Tutorial)FindObjectOfType(typeof(Tutorial));
			tut.MissionFail();
			Debug.Log ("Wrong r turn");

			Destroy(col.gameObject);
		}

		// WUT costs 100 and fails the mission; NoEntry below does the same and also adds 100 to
		// dpoints.
		if (col.gameObject.tag == "WUT")
		{
			wrongUturn.SetActive (true);

			int TotalScore = PlayerPrefs.GetInt("TotalScore");
			TotalScore = TotalScore - 100;
			PlayerPrefs.SetInt ("TotalScore", TotalScore);

			Tutorial tut = (Tutorial)FindObjectOfType(typeof(Tutorial));
			tut.MissionFail();
			Debug.Log ("Wrong u turn");
			Destroy(col.gameObject);
		}

		if (col.gameObject.tag == "NoEntry")
		{
			NEntry.SetActive (true);

			int TotalScore = PlayerPrefs.GetInt("TotalScore");
			TotalScore = TotalScore - 100;
			PlayerPrefs.SetInt ("TotalScore", TotalScore);
			PlayerPrefs.SetInt ("dpoints", PlayerPrefs.GetInt ("dpoints") + 100);

			Tutorial tut = (Tutorial)FindObjectOfType(typeof(Tutorial));
			tut.MissionFail();

			Debug.Log ("No Entry");
			Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "TS") {
			// TSON runs 2 seconds later and re-arms DAS for the next light.
			Invoke ("TSON", 2);
		}

		if (col.gameObject.tag == "IS") {
			indicatorsystem = !indicatorsystem;
		}
	}

	void TSON(){
		DAS = true;
	}

	/// <summary>
	/// Pays 100 to TotalScore and ppoints and shows pedcrossed.
	/// </summary>
	public void PDC(){
		pedcrossed.SetActive (true);
		int TotalScore = PlayerPrefs.GetInt("TotalScore");
		TotalScore = TotalScore +100;
		PlayerPrefs.SetInt ("TotalScore", TotalScore);
		PlayerPrefs.SetInt ("ppoints" , PlayerPrefs.GetInt ("ppoints")+100);
	}
	/// <summary>
	/// Applies the same penalty and mistake report as an IScrossing trigger, without destroying
	/// anything.
	/// </summary>
	public void PDIC(){
		pediscrossing.SetActive (true);
		int TotalScore = PlayerPrefs.GetInt("TotalScore");
		TotalScore = TotalScore -50;
		PlayerPrefs.SetInt ("TotalScore", TotalScore);
		PlayerPrefs.SetInt ("ppoints" , PlayerPrefs.GetInt ("ppoints")-50);
		PlayerPrefs.SetInt ("dpoints" , PlayerPrefs.GetInt ("dpoints")+50);
		Tutorial tut = (Tutorial)FindObjectOfType (typeof(Tutorial));
		tut.DeductMis ();
		Debug.Log ("Pedi Crosing");
	}
	/// <summary>
	/// Toggles the flag, the button sprite, and LM and RM together.
	/// </summary>
	public void mirrors(){ 
		mirrorbool = !mirrorbool;
		if (mirrorbool) {
			GameObject.Find ("RCCCanvas/mirrorbutton").GetComponent<Image> ().sprite= mirrorOn;
		LM.SetActive(true);
		RM.SetActive(true);
		} else {
			GameObject.Find ("RCCCanvas/mirrorbutton").GetComponent<Image> ().sprite= mirroroff;
			LM.SetActive(false);
			RM.SetActive(false);
		}
	}



		/// <summary>
		/// Shows the Finger hint only while the engine is off and check is still set; clearing
		/// check makes it one-time, and enginestart also clears check when it hides the finger.
		/// </summary>
		public void EnginePointer()
		{
			if (engineStarted == false) {
				if (check) {
					check = false;
					Finger.SetActive (true);
				}
			}
		}
}
