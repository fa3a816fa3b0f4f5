// The host's part of a lesson level: builds, on the engine stand-in, the objects that Tutorial,
// FollowRules, InGameLanguage and AdsCallerManager look for, wired as the Inspector would wire
// them. No engine scene is written; this is the plainest scene the scripts run in.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class LessonScene
{
	public static readonly string[] BuildList = { "Carselection", "Level0", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10", "Level11", "ParkingLevels", "environment" };
	public static readonly string[] CarNames = { "", "BMW", "Toyo86", "Camry", "Hatchback", "MayBach", "YellowCar", "SilverCar", "BlackCar", "BlueCar", "Sedan", "Van", "Compact4", "PickUp_3C", "SUV_1A", "Truck_1", "CamryRed" };

	public GameObject canvas, rccCanvas, carObject;
	public Tutorial tutorial;
	public InGameLanguage language;
	public FollowRules rules;
	public RCC_CarControllerV3 car;
	public RCC_Camera rccCamera;
	public TrafficEnabler traffic;

	/// <summary>Builds the level at build index levelIndex with car whichCar ("WhichCar"), whose
	/// scripts wake up when the Canvas is switched on at the end, as a loaded scene's would.</summary>
	public static LessonScene Build(int levelIndex = 7, int whichCar = 1)
	{
		EngineHost.SetScenes(levelIndex, BuildList);
		PlayerPrefs.SetInt("WhichCar", whichCar);
		var s = new LessonScene();

		s.rccCamera = new GameObject("RCCCamera").AddComponent<RCC_Camera>();
		new GameObject("AdsCaller").AddComponent<AdsCallerManager>();
		s.traffic = new GameObject("TrafficEnabler").AddComponent<TrafficEnabler>();

		s.canvas = new GameObject("Canvas");
		s.canvas.SetActive(false);
		s.rccCanvas = new GameObject("RCCCanvas");
		GameObject messages = Child("Messages", s.canvas);

		s.carObject = new GameObject(CarNames[whichCar]);
		s.carObject.SetActive(false);
		s.carObject.tag = "Player";
		s.carObject.AddComponent<Rigidbody>();
		s.carObject.AddComponent<BoxCollider>();
		Child("Target", s.carObject);
		Child("Camera", s.carObject).AddComponent<SmoothFollow>();
		s.car = s.carObject.AddComponent<RCC_CarControllerV3>();
		s.car.FrontLeftWheelCollider = Child("FrontLeftWheel", s.carObject).AddComponent<WheelCollider>();

		s.rules = s.carObject.AddComponent<FollowRules>();
		s.rules.obj = s.car;
		s.rules.LeftindicatorButton = Button("LeftIndicator", s.rccCanvas, null);
		s.rules.RightindicatorButton = Button("RightIndicator", s.rccCanvas, null);
		s.rules.LIObject = s.rules.LeftindicatorButton.gameObject;
		s.rules.RIObject = s.rules.RightindicatorButton.gameObject;
		Wire(s.rules, messages);
		Button("Pause", s.rccCanvas, null);
		Button("Cruise", s.rccCanvas, null);
		Child("Gas", s.rccCanvas).AddComponent<RCC_UIController>();
		Button("StartKill Engine Button", s.rccCanvas, s.rules.enginestart);
		Button("Seatbelt", s.rccCanvas, s.rules.PutSeatBelt);
		Button("Sports", s.rccCanvas, s.rules.Sportsmode);
		Button("mirrorbutton", s.rccCanvas, s.rules.mirrors);

		foreach (string panel in new[] { "Pause", "Com", "Fail", "Score", "WatchVideo" })
		{
			GameObject p = Child(panel, s.canvas);
			p.AddComponent<Animator>();
			Child(panel == "Score" ? "background" : "Background", p).AddComponent<Image>();
		}
		foreach (string path in new[] { "Pause/Resume", "Pause/Restart", "Pause/MainMenu", "Com/Next", "Com/Restart", "Com/MainMenu", "Fail/Restart", "Fail/MainMenu", "Score/Cont", "WatchVideo/Yes", "WatchVideo/NO", "Score/DoubleCash" })
			Button(path.Split('/')[1], s.canvas.transform.Find(path.Split('/')[0]).gameObject, null);
		s.canvas.transform.Find("Score/DoubleCash").tag = "dcReward";
		foreach (string label in new[] { "ipoint", "spoint", "ppoint", "gpoint", "tpoint", "gpoint (1)", "ipoints", "spoints", "ppoints", "gpoints", "tpoints" })
			Child(label, s.canvas.transform.Find("Score").gameObject).AddComponent<Text>();
		Child("Text", Child("BuildingEnvior", s.canvas)).AddComponent<Text>();

		s.tutorial = s.canvas.AddComponent<Tutorial>();
		typeof(Tutorial).GetField("car" + whichCar).SetValue(s.tutorial, s.carObject);
		s.tutorial.pause = s.canvas.transform.Find("Pause").GetComponent<Animator>();
		s.tutorial.COMP = s.canvas.transform.Find("Com").GetComponent<Animator>();
		s.tutorial.Fail = s.canvas.transform.Find("Fail").GetComponent<Animator>();
		s.tutorial.rcccanvas = s.rccCanvas;
		s.tutorial.rcccam = s.rccCamera.gameObject;
		s.tutorial.cone = Child("cone", s.canvas);
		s.tutorial.cone.AddComponent<Image>().fillAmount = 0;
		s.tutorial.loading = Child("loading", s.canvas);
		Child("Text", s.tutorial.loading).AddComponent<Text>();
		s.tutorial.loading.SetActive(false);
		s.tutorial.DashBoardButns = Child("DashboardStart", s.rccCanvas).AddComponent<RCC_UIDashboardButton>();
		s.tutorial.NOM = 3;
		Wire(s.tutorial, messages);

		s.language = s.canvas.AddComponent<InGameLanguage>();
		Wire(s.language, messages);
		s.canvas.SetActive(true);
		return s;
	}

	public static GameObject Child(string name, GameObject parent)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent.transform);
		return g;
	}

	static Button Button(string name, GameObject parent, UnityEngine.Events.UnityAction onClick)
	{
		GameObject g = Child(name, parent);
		g.AddComponent<Image>();
		Button button = g.AddComponent<Button>();
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	/// <summary>Gives every Inspector field still empty an object of its own, named after the field:
	/// hidden message objects under parent, labels, sprites, and four objects for each list.</summary>
	public static void Wire(MonoBehaviour script, GameObject parent)
	{
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			object value = f.GetValue(script);
			if (f.FieldType == typeof(GameObject) && value == null)
				f.SetValue(script, Hidden(f.Name, parent));
			else if (f.FieldType == typeof(Text) && value == null)
				f.SetValue(script, Child(f.Name, parent).AddComponent<Text>());
			else if (f.FieldType == typeof(Sprite) && value == null)
				f.SetValue(script, new Sprite { name = f.Name });
			else if (f.FieldType == typeof(GameObject[]) && ((GameObject[])value).Length == 0)
				f.SetValue(script, new[] { Hidden(f.Name + "0", parent), Hidden(f.Name + "1", parent), Hidden(f.Name + "2", parent), Hidden(f.Name + "3", parent) });
		}
	}

	static GameObject Hidden(string name, GameObject parent)
	{
		GameObject g = Child(name, parent);
		g.SetActive(false);
		return g;
	}
}
