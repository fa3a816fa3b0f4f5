using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingRulesTests : GameTest
{
	LessonScene s;

	void Lesson(int level = 7)
	{
		s = LessonScene.Build(level);
		EngineHost.Frame(0.02f);
	}

	static int Total => PlayerPrefs.GetInt("TotalScore");
	static int Pref(string key) => PlayerPrefs.GetInt(key);
	static GameObject Btn(string name) => GameObject.Find("RCCCanvas/" + name);
	static Sprite SpriteOf(string name) => Btn(name).GetComponent<Image>().sprite;
	bool Failed => s.tutorial.Fail.GetBool("OPI");

	Collider Enter(string tag)
	{
		Collider zone = Zone(tag);
		s.carObject.SendMessage("OnTriggerEnter", zone);
		return zone;
	}

	Collider Exit(string tag)
	{
		Collider zone = Zone(tag);
		s.carObject.SendMessage("OnTriggerExit", zone);
		return zone;
	}

	void Crash(GameObject other) => s.carObject.SendMessage("OnCollisionEnter", new Collision(other));

	static GameObject Car(string name, string tag = "Traffic")
	{
		var root = new GameObject(name);
		Zone(tag, "Body", root);
		return root;
	}

	static void Reach(Component zone, GameObject car) => zone.gameObject.SendMessage("OnTriggerEnter", car.GetComponentInChildren<Collider>());

	static T Spot<T>(System.Action<T> inspector) where T : MonoBehaviour =>
		Script<T>("Spot", g => { LessonScene.Wire(g, g.gameObject); inspector(g); });

	[Fact]
	public void ALessonDriveScoresBeltEngineIndicatorAndLightThenEscapeLeaves()
	{
		Lesson();
		GameObject parked = new GameObject("Phase5Car");
		s.traffic.oldtown = true;
		s.traffic.phase5 = new[] { parked };
		s.rules.EnginePointer();
		Assert.True(s.rules.Finger.activeSelf);

		Click(Btn("Seatbelt"));
		Assert.Equal(400, Total);
		Click(Btn("Seatbelt"));
		Click(Btn("Seatbelt"));
		Assert.Equal(400, Total);
		Assert.True(s.rules.SBO1.activeSelf && s.rules.SBO2.activeSelf);
		Assert.False(s.rules.SBF1.activeSelf || s.rules.SBF2.activeSelf);

		Click(Btn("StartKill Engine Button"));
		Assert.Equal(s.rules.engineOn, SpriteOf("StartKill Engine Button"));
		Assert.False(s.rules.Finger.activeSelf);
		Assert.False(s.rules.Finger1.activeSelf);
		EngineHost.Frame(0.5f, 3);
		Assert.True(parked.activeSelf);
		EngineHost.Frame(0.5f, 2);
		Assert.False(parked.activeSelf);

		Click(Btn("LeftIndicator"));
		Assert.Equal(500, Total);
		Assert.True(s.rules.LIO.activeSelf);
		Assert.Equal(1, Pref("LIO"));

		Exit("green");
		Assert.Equal(700, Total);
		Assert.Equal(200, Pref("spoints"));
		Assert.True(s.rules.greencrossing.activeSelf);

		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame(0.02f);
		Assert.Equal("Carselection", Application.loadedLevelName);
	}

	[Fact]
	public void EngineOnWithoutBeltCostsTwoHundredOnceUnlessTheHintPointsToTheBelt()
	{
		Lesson();
		Click(Btn("StartKill Engine Button"));
		s.rules.NoSeatBeltON();
		s.rules.NoSeatBeltON();
		Assert.Equal(-200, Total);
		Assert.Equal(200, Pref("dpoints"));
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(s.rules.Noseatbelt.activeSelf && s.rules.Finger1.activeSelf);
		Click(Btn("StartKill Engine Button"));
		Assert.Equal(s.rules.engineoff, SpriteOf("StartKill Engine Button"));

		EngineHost.Reset();
		Lesson();
		s.rules.EnginePointer();
		Click(Btn("StartKill Engine Button"));
		Assert.False(s.rules.Finger.activeSelf);
		Assert.True(s.rules.Finger1.activeSelf);
		s.rules.NoSeatBeltON();
		Assert.Equal(0, Total);
		Assert.False(s.rules.Noseatbelt.activeSelf);
	}

	[Fact]
	public void IndicatorsToggleBlinkEveryHalfSecondAndPayOnlyTheirFirstUseEver()
	{
		Lesson();
		PlayerPrefs.SetInt("RIO", 1);
		Transform left = s.rules.LIObject.transform, right = s.rules.RIObject.transform;

		Click(Btn("LeftIndicator"));
		Assert.Equal(100, Total);
		Assert.Equal(100, Pref("ipoints"));
		Assert.Equal(-2, right.localScale.x);
		EngineHost.Frame(0.3f, 2);
		Assert.Equal(1, left.localScale.x);
		EngineHost.Frame(0.3f, 2);
		Assert.Equal(2.5f, left.localScale.x);

		Click(Btn("RightIndicator"));
		Assert.Equal(2, left.localScale.x);
		EngineHost.Frame(0.3f, 2);
		Assert.Equal(-1, right.localScale.x);
		Click(Btn("RightIndicator"));
		Assert.Equal(-2, right.localScale.x);
		EngineHost.Frame(0.3f, 4);
		Assert.Equal(-2, right.localScale.x);
		Assert.Equal(2, left.localScale.x);

		Click(Btn("LeftIndicator"));
		Assert.Equal(100, Total);
		Assert.False(s.rules.RIO.activeSelf);
	}

	[Fact]
	public void TurnsAreJudgedAgainstTheIndicatorOnlyInsideAnISZone()
	{
		Lesson();
		WheelCollider wheel = s.car.FrontLeftWheelCollider;
		s.car.speed = 30;
		wheel.steerAngle = -20;
		EngineHost.Frame(0.2f, 5);
		Assert.False(s.rules.wrongBlinker.activeSelf);

		wheel.steerAngle = 0;
		Enter("IS");
		EngineHost.Frame(0.02f);
		Click(Btn("RightIndicator"));
		s.car.indicatorsOn = true;
		wheel.steerAngle = 20;
		EngineHost.Frame(0.5f, 2);
		Assert.False(s.rules.blinkerusage.activeSelf);
		EngineHost.Frame(0.5f);
		Assert.True(s.rules.blinkerusage.activeSelf);
		Assert.Equal(200, Total);
		Assert.Equal(200, Pref("ipoints"));

		wheel.steerAngle = 0;
		EngineHost.Frame(0.02f);
		Assert.False(s.car.indicatorsOn);
		Assert.Equal(-2, s.rules.RIObject.transform.localScale.x);
		wheel.steerAngle = -20;
		EngineHost.Frame(0.3f, 2);
		Assert.True(s.rules.wrongBlinker.activeSelf);
		Assert.Equal(200, Total);

		Exit("IS");
		s.rules.wrongBlinker.SetActive(false);
		wheel.steerAngle = 0;
		EngineHost.Frame(0.02f);
		wheel.steerAngle = -20;
		EngineHost.Frame(0.3f, 3);
		Assert.False(s.rules.wrongBlinker.activeSelf);
	}

	[Fact]
	public void SpeedingPastTheZoneLimitCostsHundredOncePerSixSecondsFromLevelSix()
	{
		Lesson();
		s.car.speed = 50;
		EngineHost.Frame(0.5f);
		Assert.Equal(0, Total);
		Enter("35");
		EngineHost.Frame(0.5f);
		Assert.Equal(-100, Total);
		Assert.Equal(100, Pref("dpoints"));
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(s.rules.speedlimit.activeSelf);
		EngineHost.Frame(0.5f, 11);
		Assert.Equal(-100, Total);
		EngineHost.Frame(0.5f, 2);
		Assert.Equal(-200, Total);
		Enter("80");
		s.car.speed = 70;
		EngineHost.Frame(0.5f, 14);
		Assert.Equal(-200, Total);

		EngineHost.Reset();
		Lesson(5);
		s.car.speed = 100;
		EngineHost.Frame(0.5f, 3);
		Assert.Equal(0, Total);
	}

	[Fact]
	public void OneLightIsJudgedUntilTwoSecondsAfterLeavingASignZone()
	{
		Lesson();
		Exit("yellow");
		Exit("red");
		Assert.Equal(200, Total);
		Assert.Equal(3, s.tutorial.NOM);

		Exit("TS");
		EngineHost.Frame(0.5f, 3);
		Exit("red");
		Assert.Equal(200, Total);
		EngineHost.Frame(0.6f);
		Exit("red");
		Assert.Equal(150, Total);
		Assert.Equal(150, Pref("spoints"));
		Assert.Equal(50, Pref("dpoints"));
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(s.rules.redCrossing.activeSelf);
	}

	[Fact]
	public void CrashesAboveFiveCostTwoHundredAndHittingAPedestrianFails()
	{
		Lesson();
		s.car.speed = 5;
		Crash(new GameObject("Wall"));
		s.car.speed = 20;
		Crash(Zone("Ter").gameObject);
		Assert.Equal(0, Total);

		PlayerPrefs.SetInt("VIB", 1);
		Crash(new GameObject("Wall"));
		Assert.Equal(-200, Total);
		Assert.Equal(1, Handheld.vibrations);
		Assert.Equal(200, Pref("dpoints"));
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(s.rules.Crashed.activeSelf);
		Assert.False(Failed);

		Crash(LessonScene.Child("Leg", new GameObject("Carl_LOD0")));
		Assert.Equal(-400, Total);
		Assert.True(Failed);
	}

	[Fact]
	public void HittingACrossingPedestrianCostsFiftyAndRemovesIt()
	{
		Lesson();
		GameObject walker = new GameObject("Walker");
		Collider crossing = Zone("IScrossing", "Crossing", walker);
		s.carObject.SendMessage("OnTriggerEnter", crossing);
		Assert.Equal(-50, Total);
		Assert.Equal(-50, Pref("ppoints"));
		Assert.Equal(50, Pref("dpoints"));
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(s.rules.pediscrossing.activeSelf);
		EngineHost.Frame(0.02f);
		Assert.True(crossing == null && walker == null);
	}

	[Fact]
	public void RightTurnsPayAndWrongTurnsOrNoEntryFailTheMission()
	{
		Lesson();
		Collider uturn = Exit("RUT");
		Exit("RT");
		Assert.Equal(400, Total);
		Assert.True(s.rules.RightUturn.activeSelf && s.rules.Rightturn.activeSelf);
		Assert.False(Failed);
		EngineHost.Frame(0.02f);
		Assert.True(uturn == null);

		Exit("WUT");
		Assert.Equal(300, Total);
		Assert.True(s.rules.wrongUturn.activeSelf && Failed);

		s.tutorial.Fail.SetBool("OPI", false);
		Exit("NoEntry");
		Assert.Equal(200, Total);
		Assert.Equal(100, Pref("dpoints"));
		Assert.True(s.rules.NEntry.activeSelf && Failed);

		s.tutorial.Fail.SetBool("OPI", false);
		Exit("WRT");
		Assert.Equal(0, Total);
		Assert.True(s.rules.wrongRIGHTturn.activeSelf && Failed);
	}

	[Fact]
	public void LessonMarkersOpenTheirPanelsOnce()
	{
		Lesson();
		string[] tags = { "indicator", "Signal", "StopSign", "SpeedLimit", "PAS", "RoundAboutTut", "GIVEWAY" };
		Tutorial t = s.tutorial;
		GameObject[] panels = { t.Ins4, t.Ins5, t.Ins6, t.Ins7, t.InsPAs, t.InsRA, t.InsGW };
		for (int k = 0; k < tags.Length; k++)
		{
			s.rccCanvas.SetActive(true);
			t.playerCar.isKinematic = false;
			Collider marker = Enter(tags[k]);
			Assert.True(panels[k].activeSelf, tags[k]);
			Assert.False(s.rccCanvas.activeSelf);
			Assert.True(t.playerCar.isKinematic);
			EngineHost.Frame(0.02f);
			Assert.True(marker == null);
		}

		Enter("PAS2");
		Assert.True(t.pedestrian[1].activeSelf && s.rules.TrafficStopper.activeSelf);
		Collider lv = Enter("LV");
		Assert.True(s.rules.LVINS.activeSelf);
		Assert.False(lv.gameObject.activeSelf);
	}

	[Fact]
	public void CruiseAndMirrorButtonsSwapTheirSprites()
	{
		Lesson();
		RCC_UIController gas = Btn("Gas").GetComponent<RCC_UIController>();
		s.car.speed = 45;
		Click(Btn("Cruise"));
		Assert.Equal(s.rules.cruiseOn, SpriteOf("Cruise"));
		Assert.True(s.car.ISCruiseON && gas.pressing);
		Assert.Equal(45, s.car.cruiseSpeed);
		Click(Btn("Cruise"));
		Assert.Equal(s.rules.cruiseOff, SpriteOf("Cruise"));
		Assert.False(s.car.ISCruiseON || gas.pressing);

		Click(Btn("mirrorbutton"));
		Assert.Equal(s.rules.mirrorOn, SpriteOf("mirrorbutton"));
		Assert.True(s.rules.LM.activeSelf && s.rules.RM.activeSelf);
		Click(Btn("mirrorbutton"));
		Assert.Equal(s.rules.mirroroff, SpriteOf("mirrorbutton"));
		Assert.False(s.rules.LM.activeSelf || s.rules.RM.activeSelf);
	}

	[Fact]
	public void GiveWaySpotsScoreFiftyBelowFortyAndDeductAMistakeAbove()
	{
		Lesson();
		Giveway fast = Spot<Giveway>(g => { }), slow = Spot<Giveway>(g => { });
		EngineHost.Frame(0.02f);
		s.car.speed = 50;
		Reach(fast, s.carObject);
		Assert.Equal(-50, Total);
		Assert.Equal(-50, Pref("gpoints"));
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(fast.giveway.activeSelf);
		s.car.speed = 30;
		Reach(slow, s.carObject);
		Assert.Equal(0, Total);
		Assert.Equal(0, Pref("gpoints"));
		Assert.True(slow.gaveway.activeSelf);
	}

	[Fact]
	public void RedAndGreenSpotsIgnoreSpeedAndFortyOrTrafficScoreNothing()
	{
		Lesson();
		Giveway at40 = Spot<Giveway>(g => { });
		Giveway red = Spot<Giveway>(g => g.newgiveway = g.red = g.green = true);
		Giveway green = Spot<Giveway>(g => g.newgiveway = g.green = true);
		EngineHost.Frame(0.02f);
		s.car.speed = 40;
		Reach(at40, s.carObject);
		s.car.speed = 60;
		Reach(at40, Car("AI"));
		Assert.Equal(0, Total);
		Assert.False(at40.giveway.activeSelf || at40.gaveway.activeSelf);

		s.car.speed = 0;
		Reach(red, s.carObject);
		Assert.Equal(-50, Total);
		Assert.Equal(2, s.tutorial.NOM);
		Assert.True(red.giveway.activeSelf);
		Assert.False(red.gaveway.activeSelf);
		s.car.speed = 60;
		Reach(green, s.carObject);
		Assert.Equal(0, Total);
		Assert.True(green.gaveway.activeSelf);
	}

	[Fact]
	public void WorkZoneCountsTrafficAndOpensAtTwoThreeAndEight()
	{
		OTnew zone = Spot<OTnew>(o => o.workzonebool = true);
		foreach (GameObject g in new[] { zone.redzone, zone.stop, zone.workzone, zone.array[0], zone.array[3] })
			g.SetActive(true);
		EngineHost.Frame(0.02f);
		for (int n = 1; n <= 8; n++)
		{
			GameObject car = Car("Traffic" + n);
			Reach(zone, car);
			EngineHost.Frame(0.02f);
			Assert.True(car == null);
			Assert.Equal(n < 2, zone.redzone.activeSelf);
			Assert.Equal(n >= 2, zone.brakezone.activeSelf);
			Assert.Equal(n < 3, zone.stop.activeSelf);
			Assert.Equal(n >= 3, zone.go.activeSelf);
			Assert.Equal(n < 8, zone.workzone.activeSelf);
		}
		Assert.False(zone.array[0].activeSelf || zone.array[3].activeSelf);
	}

	[Fact]
	public void GiveWayZonesPromptOnceAndNamedAICarsAreRemoved()
	{
		foreach (string name in new[] { "1.25", "1.17", "1.27" })
		{
			OTnew prompt = Spot<OTnew>(o => o.LVBOOL = true);
			Reach(prompt, Car("1.11"));
			Assert.False(prompt.Gaveway.activeSelf);
			Reach(prompt, Car(name));
			Assert.True(prompt.Gaveway.activeSelf, name);
			EngineHost.Frame(0.02f);
			Assert.True(prompt == null);
		}
		OTnew player = Spot<OTnew>(o => o.LVBOOL = true);
		Reach(player, Car("BMW", "Player"));
		Assert.True(player.giveway.activeSelf);

		string[] flags = { "eleven", "Twnty5", "thrteen", "sevnteen", "twnty6", "twnty7" };
		string[] names = { "1.11", "1.25", "1.13", "1.17", "1.26", "1.27" };
		for (int k = 0; k < flags.Length; k++)
		{
			OTnew remover = Spot<OTnew>(o => typeof(OTnew).GetField(flags[k]).SetValue(o, true));
			GameObject own = Car(names[k]), other = Car(names[(k + 1) % 6]);
			Reach(remover, own);
			Reach(remover, other);
			EngineHost.Frame(0.02f);
			Assert.True(own == null, names[k]);
			Assert.False(other == null, names[k]);
		}
	}
}
