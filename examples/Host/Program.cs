// The start: does the host's part for one lesson level on the engine stand-in. It builds the level
// (LessonScene), then plays a short drive through the scripts' own buttons and the messages that
// physics would send, and prints what the game shows after each step.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

static class Program
{
	static TextWriter Out;
	static LessonScene level;

	static int Main()
	{
		// The scripts log every frame; the printout keeps to what the game shows.
		Out = Console.Out;
		Console.SetOut(TextWriter.Null);
		EngineHost.Reset();
		level = LessonScene.Build();
		EngineHost.Frame(0.02f);
		Show("Level " + Application.loadedLevelName + " (build index " + Application.loadedLevel + ") with car " + level.carObject.name);

		Click("RCCCanvas/Seatbelt");
		Show("Seatbelt on");

		Click("RCCCanvas/StartKill Engine Button");
		EngineHost.Frame(0.5f, 5);
		Show("Engine on");

		level.carObject.SendMessage("OnTriggerExit", Zone("TrafficLight1", "green").GetComponent<Collider>());
		Show("Green light passed");

		level.carObject.SendMessage("OnTriggerExit", Zone("TrafficSignZone", "TS").GetComponent<Collider>());
		EngineHost.Frame(0.5f, 5);
		level.carObject.SendMessage("OnTriggerExit", Zone("TrafficLight2", "red").GetComponent<Collider>());
		EngineHost.Frame(0.02f);
		Show("Red light run");

		level.carObject.SendMessage("OnTriggerEnter", Zone("SpeedZone", "60").GetComponent<Collider>());
		level.car.speed = 75;
		EngineHost.Frame(0.02f, 2);
		level.car.speed = 50;
		Show("Speeding at 75 km/h past a 60 zone");

		GameObject bay = Zone("ParkingBay", "Untagged");
		missionComp parking = bay.AddComponent<missionComp>();
		LessonScene.Wire(parking, bay);
		EngineHost.Frame(0.02f);
		bay.SendMessage("OnTriggerEnter", level.carObject.GetComponent<Collider>());
		EngineHost.Frame(0.5f, 7);
		Show("Held in the parking bay for 3.5 s");

		EngineHost.Frame(0.02f, 40);
		Show("Score counted up");

		Click("Canvas/Com/Next");
		EngineHost.Frame(0.02f, 2);
		Out.WriteLine("== Next: the scene now loaded is " + Application.loadedLevelName + " (build index " + Application.loadedLevel + ")");
		return Application.loadedLevelName == "Level7" ? 0 : 1;
	}

	static void Click(string path)
	{
		Out.WriteLine("-- click " + path);
		GameObject.Find(path).GetComponent<Button>().onClick.Invoke();
		EngineHost.Frame(0.02f);
	}

	static GameObject Zone(string name, string tag)
	{
		var zone = new GameObject(name);
		zone.tag = tag;
		zone.AddComponent<BoxCollider>();
		return zone;
	}

	static void Show(string step)
	{
		Out.WriteLine("== " + step);
		Out.WriteLine("   TotalScore " + PlayerPrefs.GetInt("TotalScore") + ", " + level.tutorial.nom.text.Replace("\n", " "));
		string[] open = new[] { "Pause", "Com", "Fail", "Score", "WatchVideo" }.Where(p => GameObject.Find("Canvas/" + p).GetComponent<Animator>().GetBool("OPI")).ToArray();
		Out.WriteLine("   panels open: " + (open.Length == 0 ? "none" : string.Join(", ", open)));
		string[] shown = level.canvas.transform.Find("Messages").GetComponentsInChildren<Transform>().Where(t => t.name != "Messages" && t.GetComponent<Text>() == null).Select(t => t.name).ToArray();
		Out.WriteLine("   messages shown: " + (shown.Length == 0 ? "none" : string.Join(", ", shown)));
		Out.WriteLine("   score labels: " + string.Join(", ", new[] { "ipoint", "spoint", "ppoint", "gpoint", "tpoint", "gpoint (1)" }.Select(l => l + " " + GameObject.Find("Canvas/Score/" + l).GetComponent<Text>().text)));
		if (Advertisement.shown.Count > 0) Out.WriteLine("   ads shown: " + string.Join(", ", Advertisement.shown));
	}
}
