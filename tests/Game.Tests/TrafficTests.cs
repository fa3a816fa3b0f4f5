/*
 * Builds traffic phase groups, trigger zones, signal lights, AI cars and the gear lever from plain
 * GameObjects, then checks how each reacts to frames and trigger messages. Phases and Light fill
 * the components' numbered public fields by reflection, and Shown and Lit read them back as
 * compact strings such as "156T" or "G1 R2". AiCar puts a NavMesh agent on a three-point route and
 * Box places tagged colliders ahead of it. Stopped checks that the agent, the rigidbody
 * constraints and the wheel flag agree. Gears builds a lesson scene with a wired GearSystem, and
 * Gear makes buttons that call its click handler.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class TrafficTests : GameTest
{
	static GameObject[] Objects(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
	}

	static void Enter(Component zone, Collider col) { zone.gameObject.SendMessage("OnTriggerEnter", col); }

	/// <summary>Traffic phases 1..7, one car each, all shown as a scene starts.</summary>
	static TrafficEnabler Phases(System.Action<TrafficEnabler> area)
	{
		return Script<TrafficEnabler>("Phases", t =>
		{
			// Fills phase1..phase7 by reflection with one object each; the area callback then sets
			// the area flag before the first frame.
			for (int k = 1; k <= 7; k++) typeof(TrafficEnabler).GetField("phase" + k).SetValue(t, Objects("P" + k + "_", 1));
			t.TAS = Objects("TAS", 1);
			area(t);
		});
	}

	static string Shown(TrafficEnabler t)
	{
		// Lists the shown phases as digits and appends T when the TAS object is active; for
		// example, "156T" means phases 1, 5 and 6 plus TAS.
		return string.Concat(Enumerable.Range(1, 7).Where(k => ((GameObject[])typeof(TrafficEnabler).GetField("phase" + k).GetValue(t))[0].activeSelf)) + (t.TAS[0].activeSelf ? "T" : "");
	}

	[Fact]
	public void TrafficPhases_KeepTheAreasGroupAndZonesWakeCarsAndHandBackThePedestrianCamera()
	{
		LessonScene s = LessonScene.Build(7);
		TrafficEnabler t = Phases(a => a.oldtown = true);
		EngineHost.Frame(0.02f);
		t.startStart();
		// At 1.9 s after startStart, every phase and TAS is still shown.
		EngineHost.Frame(1.9f);
		Assert.Equal("1234567T", Shown(t));
		// By 2.1 s the old-town area keeps only phase 1.
		EngineHost.Frame(0.2f);
		Assert.Equal("1", Shown(t));
		// A zone tagged with a phase number shows just that phase.
		Enter(t, Zone("3"));
		Assert.Equal("3", Shown(t));

		// Entering the zone sets the timers of the two lights with these names under this parent,
		// to 10 and 25.
		var lights = new GameObject("Modular_City_Pieces");
		trafficlight light11 = LessonScene.Child("signallights1 (11)", lights).AddComponent<trafficlight>();
		trafficlight light12 = LessonScene.Child("signallights1 (12)", lights).AddComponent<trafficlight>();
		GameObject[] parked = Objects("Parked", 2);
		// The second parked car starts hidden, and the player entering the zone turns it on.
		parked[1].SetActive(false);
		var zone = Script<OntriggerOnSomething>("Zone", z => { z.cars = parked; z.aikboolhai = z.aikorboolhai = true; });
		var ped = Script<OntriggerOnSomething>("PedZone", z =>
		{
			z.pedTutorail = true;
			z.pedcam = new GameObject("PedCam");
			z.rcccam = s.rccCamera.gameObject;
			z.rcccanvas = s.rccCanvas;
		});
		EngineHost.Frame(0.02f);
		Enter(zone, s.carObject.GetComponent<Collider>());
		Assert.True(parked[1].activeSelf);
		Assert.Equal(10, light11.timer);
		Assert.Equal(25, light12.timer);

		// Sets up the walking state: car camera and canvas hidden and the car body kinematic. The
		// pedestrian zone restores all three when the walker arrives.
		s.rccCamera.gameObject.SetActive(false);
		s.rccCanvas.SetActive(false);
		s.car.GetComponent<Rigidbody>().isKinematic = true;
		Collider walker = Zone("PC", "Walker");
		Enter(ped, walker);
		Assert.False(ped.pedcam.activeSelf);
		Assert.True(s.rccCamera.gameObject.activeSelf && s.rccCanvas.activeSelf);
		Assert.False(s.car.GetComponent<Rigidbody>().isKinematic);
		// Reaching the pedestrian zone pays 100 into both TotalScore and ppoints and turns the
		// zone off.
		Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(100, PlayerPrefs.GetInt("ppoints"));
		Assert.False(ped.gameObject.activeSelf);
		EngineHost.Frame(0.02f);
		// A frame later the walker's collider counts as destroyed while its GameObject remains.
		Assert.True(walker == null);
		Assert.False(walker.gameObject == null);
	}

	[Fact]
	public void TrafficPhases_AreaPicksTheKeptGroupAndTriggersToggle()
	{
		// Residential and school areas each keep one phase, and a zone tagged with that phase
		// toggles it off and back on.
		foreach (var (area, kept, tag) in new (System.Action<TrafficEnabler>, string, string)[] { (a => a.ResArea = true, "5", "5"), (a => a.schoolArea = true, "6", "6") })
		{
			EngineHost.Reset();
			TrafficEnabler t = Phases(area);
			t.startStart();
			EngineHost.Frame(2.1f);
			Assert.Equal(kept, Shown(t));
			Enter(t, Zone(tag));
			Assert.Equal("", Shown(t));
			Enter(t, Zone(tag));
			Assert.Equal(kept, Shown(t));
		}
		TrafficEnabler none = Phases(a => { });
		none.startStart();
		EngineHost.Frame(2.1f);
		// With no area flag, phases 1, 5 and 6 and TAS stay after 2.1 s.
		Assert.Equal("156T", Shown(none));
		Enter(none, Zone("Untagged"));
		// Untagged and out-of-range tags leave the phases unchanged.
		Enter(none, Zone("8"));
		Assert.Equal("156T", Shown(none));
		foreach (string tag in new[] { "1", "2", "4", "7" })
		{
			Enter(none, Zone(tag));
			// Each of these tags shows its own phase with TAS and hides the others.
			Assert.Equal(tag + "T", Shown(none));
		}
		Enter(none, Zone("7"));
		// Entering the tag of the phase already shown hides it and leaves TAS.
		Assert.Equal("T", Shown(none));
		Enter(none, Zone("1"));
		Assert.Equal("1T", Shown(none));
	}

	[Fact]
	public void TriggerZones_OtherPassengersAndExitsSwitchTheZoneOff()
	{
		LessonScene s = LessonScene.Build(7, 3);
		var other = new GameObject("Other");
		var zone = Script<OntriggerOnSomething>("Zone", z => { z.ifKoiorchezoff = true; z.koiorchez = other; });
		var pc = Script<OntriggerOnSomething>("PcZone");
		EngineHost.Frame(0.02f);
		// After the first frame, Frobj and playercar point at the scene's rules and car body.
		Assert.Same(s.rules, zone.Frobj);
		Assert.Same(s.car.GetComponent<Rigidbody>(), zone.playercar);
		Enter(zone, Zone("Untagged"));
		// An exit by an untagged collider leaves the zone on, while an exit by the player's car
		// turns it and the linked object off.
		zone.gameObject.SendMessage("OnTriggerExit", Zone("Untagged"));
		Assert.True(zone.gameObject.activeSelf);
		zone.gameObject.SendMessage("OnTriggerExit", s.carObject.GetComponent<Collider>());
		Assert.False(zone.gameObject.activeSelf);
		Assert.False(other.activeSelf);

		Collider walker = Zone("PC", "Walker");
		Enter(pc, walker);
		// The plain PC zone also pays 100 ppoints and turns itself off, and a frame later the
		// whole walker object is gone.
		Assert.Equal(100, PlayerPrefs.GetInt("ppoints"));
		Assert.False(pc.gameObject.activeSelf);
		EngineHost.Frame(0.02f);
		Assert.True(walker.gameObject == null);
	}

	/// <summary>The twelve lamps named G1..G4, Y1..Y4, R1..R4, all off.</summary>
	static trafficlight Light(System.Action<trafficlight> approaches)
	{
		return Script<trafficlight>("Signal", t =>
		{
			foreach (string lamp in new[] { "green", "yellow", "Red" })
				for (int k = 1; k <= 4; k++)
				{
					// Each name is the first letter upper-cased plus the number: green1 is G1 and
					// Red3 is R3.
					var g = new GameObject(lamp.Substring(0, 1).ToUpper() + k);
					g.SetActive(false);
					typeof(trafficlight).GetField(lamp + k).SetValue(t, g);
				}
			// All twelve lamps start hidden, and the callback then picks two, three or four
			// approaches.
			approaches(t);
		});
	}

	static string Lit(trafficlight t)
	{
		// Active lamps in green, yellow, red order, joined by spaces, for example "Y2 R1".
		return string.Join(" ", new[] { "green", "yellow", "Red" }.SelectMany(c => Enumerable.Range(1, 4).Select(k => (GameObject)typeof(trafficlight).GetField(c + k).GetValue(t))).Where(g => g.activeSelf).Select(g => g.name));
	}

	[Fact]
	public void TrafficLights_TwoApproachesCycleByTimerAndThirdCarTurnsCheckGreen()
	{
		trafficlight two = Light(t => t.two = true);
		foreach (var (frames, lit) in new[] { (1, "G1 R2"), (7, "Y1 R2"), (2, "Y2 R1"), (3, "G2 R1"), (7, "Y2 R1"), (2, "Y1 R2"), (3, "Y1 R2"), (1, "G1 R2") })
		{
			// Frames last one second, so the checks fall at 1, 8, 10, 13, 20, 22, 25 and 26 s:
			// approach 1 goes green then yellow, then approach 2 does the same, then the cycle
			// returns to G1.
			EngineHost.Frame(1, frames);
			Assert.Equal(lit, Lit(two));
		}

		GameObject red = new GameObject("Red"), green = new GameObject("Green");
		green.SetActive(false);
		var check = Script<CheckTraffic>("Check", c => { c.Red = red; c.Green = green; });
		EngineHost.Frame(0.02f);
		Enter(check, Zone("Player"));
		// One Player entry and two Traffic entries keep the check red; the third Traffic entry
		// turns green on and red off.
		Enter(check, Zone("Traffic"));
		Enter(check, Zone("Traffic"));
		Assert.True(red.activeSelf && !green.activeSelf);
		Enter(check, Zone("Traffic"));
		Assert.True(!red.activeSelf && green.activeSelf);
	}

	[Fact]
	public void TrafficLights_ThreeAndFourApproachesEachGetTheirGreenInTurn()
	{
		trafficlight three = Light(t => t.three = true);
		foreach (var (time, lit) in new[] { (1f, "G1 R2 R3"), (8f, "Y1 R2 R3"), (10f, "Y2 R1 R3"), (13f, "G2 R1 R3"), (20f, "Y2 R1 R3"), (22f, "Y3 R1 R2"), (25f, "G3 R1 R2"), (32f, "Y3 R1 R2"), (34f, "Y1 R2 R3") })
			Assert.Equal(lit, At(three, time));
		// At 36.5 s the three-way timer has wrapped to 0; with four approaches it wraps at 48.5 s.
		At(three, 36.5f);
		Assert.Equal(0, three.timer);
		// Disabled so it does not keep cycling during the frames the four-way checks run.
		three.enabled = false;
		trafficlight four = Light(t => t.four = true);
		foreach (var (time, lit) in new[] { (1f, "G1 R2 R3 R4"), (8f, "Y1 R2 R3 R4"), (10f, "Y2 R1 R3 R4"), (13f, "G2 R1 R3 R4"), (20f, "Y2 R1 R3 R4"), (22f, "Y3 R1 R2 R4"), (25f, "G3 R1 R2 R4"), (32f, "Y3 R1 R2 R4"), (34f, "Y4 R1 R2 R3"), (37f, "G4 R1 R2 R3"), (44f, "Y4 R1 R2 R3"), (46f, "Y1 R2 R3 R4") })
			Assert.Equal(lit, At(four, time));
		At(four, 48.5f);
		Assert.Equal(0, four.timer);
	}

	static string At(trafficlight t, float time)
	{
		// Sets the timer a quarter second short and runs one 0.25 s frame, so the lamps show the
		// state as the timer reaches that time without stepping through earlier times.
		t.timer = time - 0.25f;
		EngineHost.Frame(0.25f);
		return Lit(t);
	}

	/// <summary>An AI car at the origin heading +z along three waypoints off to its side.</summary>
	static SetDestination AiCar(out Transform[] points)
	{
		// Waypoints sit at x 50 and z 0, 20 and 40, tagged route1, with their colliders off;
		// reaching one switches the next one's collider on.
		Transform[] wp = Objects("Waypoint", 3).Select((g, k) =>
		{
			g.tag = "route1";
			g.transform.position = new Vector3(50, 0, 20 * k);
			g.AddComponent<BoxCollider>().enabled = false;
			return g.transform;
		}).ToArray();
		points = wp;
		var car = new GameObject("AICar");
		car.SetActive(false);
		car.AddComponent<NavMeshAgent>();
		car.AddComponent<Rigidbody>();
		var ai = car.AddComponent<SetDestination>();
		ai.target = wp;
		ai.myroute = "route1";
		car.SetActive(true);
		EngineHost.Frame(0.02f);
		return ai;
	}

	static GameObject Box(string tag, float x, float z, float width = 1)
	{
		// A tagged collider named tag plus "Box" at height 0.85, with its width along x set by
		// width.
		Collider box = Zone(tag, tag + "Box");
		box.transform.position = new Vector3(x, 0.85f, z);
		box.transform.localScale = new Vector3(width, 1, 1);
		return box.gameObject;
	}

	static bool Stopped(SetDestination ai)
	{
		bool stopped = ai.agent.isStopped;
		// Stopped requires the agent (speed 0 or 10), the rigidbody constraints (all position and
		// rotation frozen, or none) and the wheel flag to agree.
		Assert.Equal(stopped ? 0 : 10, ai.agent.speed);
		Assert.Equal(stopped ? RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ : RigidbodyConstraints.None, ai.GetComponent<Rigidbody>().constraints);
		Assert.Equal(stopped, ai.stopRotatingWheels);
		return stopped;
	}

	[Fact]
	public void AiCar_FollowsWaypointsStopsForARedLightAndWheelsSpinWhileItDrives()
	{
		SetDestination ai = AiCar(out Transform[] wp);
		var wheel = Script<RotateWheels>("Wheel", w => w.obj = ai);
		var sensor = Script<carsignalsensor>("Sensor", c => c.mycar = ai);
		EngineHost.Frame(0.02f);
		Assert.Equal(wp[0].position, ai.agent.destination);
		Assert.False(Stopped(ai));
		// The wheel turned 10 degrees in the frame while the car drove.
		Assert.Equal(10, wheel.transform.eulerAngles.x, 2);

		Enter(ai, wp[0].GetComponent<Collider>());
		EngineHost.Frame(0.02f);
		Assert.Equal(wp[1].position, ai.agent.destination);
		Assert.True(wp[1].GetComponent<BoxCollider>().enabled);
		// A collider from another route does not advance the route: wp1 still switches wp2 on.
		Enter(ai, Zone("route2"));
		Enter(ai, wp[1].GetComponent<Collider>());
		Assert.True(wp[2].GetComponent<BoxCollider>().enabled);
		Enter(ai, wp[2].GetComponent<Collider>());
		// After the last waypoint the route wraps to wp0.
		Assert.True(wp[0].GetComponent<BoxCollider>().enabled);
		EngineHost.Frame(0.02f);
		Assert.Equal(wp[0].position, ai.agent.destination);

		Collider red = Zone("red");
		Enter(sensor, red);
		Assert.True(ai.agent.isStopped);
		Assert.False(ai.move);
		// While the red sensor holds the car, the destination stays wp0 even after wp0 is reached;
		// once released, the car heads for wp1.
		Enter(ai, wp[0].GetComponent<Collider>());
		EngineHost.Frame(0.02f);
		Assert.Equal(wp[0].position, ai.agent.destination);
		sensor.gameObject.SendMessage("OnTriggerExit", red);
		Assert.False(ai.agent.isStopped);
		EngineHost.Frame(0.02f);
		Assert.Equal(wp[1].position, ai.agent.destination);

		// A red box 5 units ahead stops the car with no trigger message, and the wheel holds still
		// until the tag turns green.
		GameObject light = Box("red", 0, 5);
		EngineHost.Frame(0.02f);
		Assert.True(Stopped(ai));
		float angle = wheel.transform.eulerAngles.x;
		EngineHost.Frame(0.02f);
		Assert.Equal(angle, wheel.transform.eulerAngles.x);
		light.tag = "green";
		EngineHost.Frame(0.02f);
		Assert.False(Stopped(ai));
		Assert.Equal(angle + 10, wheel.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void AiCarSensors_StopForRedYellowTrafficOrThePlayerInRangeAndGoWhenClearOrAnotherObjectIsAhead()
	{
		SetDestination ai = AiCar(out _);
		// At each tag's stop range, a box 0.6 beyond it lets the car drive and one 0.4 beyond
		// stops it; for example, red is checked at z 10.6 and 10.4, and Player reaches 12.
		foreach (var (tag, x, range, width) in new[] { ("red", 0f, 10, 0.5f), ("yellow", 0.85f, 10, 0.5f), ("Traffic", -0.85f, 10, 0.5f), ("Player", 1.28f, 12, 0.2f) })
		{
			GameObject ahead = Box(tag, x, range + 0.6f, width);
			EngineHost.Frame(0.02f);
			Assert.False(Stopped(ai));
			ahead.transform.position = new Vector3(x, 0.85f, range + 0.4f);
			EngineHost.Frame(0.02f);
			Assert.True(Stopped(ai));
			// An untagged object 2 units closer than the range releases the car; hiding it stops
			// the car again, and hiding the tagged box lets it go.
			GameObject other = Box("Untagged", x, range - 2, width);
			EngineHost.Frame(0.02f, 2);
			Assert.False(Stopped(ai));
			other.SetActive(false);
			EngineHost.Frame(0.02f);
			Assert.True(Stopped(ai));
			ahead.SetActive(false);
			EngineHost.Frame(0.02f, 2);
			Assert.False(Stopped(ai));
		}
	}

	[Fact]
	public void GearLever_ReverseSwapsPedalsAndLimitsSpeedDriveRestoresAndPressesWaitASecond()
	{
		GearSystem gear = Gears(out RCC_MobileButtons mobile, out RCC_CarControllerV3 car, out FollowRules rules);
		// Reverse plays DToR, shows brake2 and the handbrake, hands brake2's controller to the
		// mobile brake, caps speed at 20, clears indicutting and switches PDR.
		Click(Gear("R", gear));
		Assert.True(gear.lever.GetBool("DToR"));
		Assert.Equal("..BH", Pedals(gear));
		Assert.Same(gear.brake2.GetComponent<RCC_UIController>(), mobile.brakeButton);
		Assert.Equal(20, car.maxspeed);
		Assert.False(rules.indicutting);
		Assert.True(gear.PDR[0].activeSelf && !gear.PDR[1].activeSelf);
		Click(Gear("D", gear));
		// A second press within the second is ignored, so speed stays at 20.
		Assert.Equal(20, car.maxspeed);
		EngineHost.Frame(1.1f);
		Assert.False(gear.lever.GetBool("DToR"));
		Click(Gear("D", gear));
		// Going back to drive restores gas and brake, the 220 cap and indicutting.
		Assert.True(gear.lever.GetBool("RToD"));
		Assert.Equal("GB..", Pedals(gear));
		Assert.Same(gear.brake.GetComponent<RCC_UIController>(), mobile.brakeButton);
		Assert.Equal(220, car.maxspeed);
		Assert.True(rules.indicutting);
		Assert.True(!gear.PDR[0].activeSelf && gear.PDR[1].activeSelf);
		EngineHost.Frame(1.1f);
		Click(Gear("P", gear));
		Assert.True(gear.lever.GetBool("DToP"));
		// Park hides every pedal and shows the first three PDR objects.
		Assert.Equal("....", Pedals(gear));
		Assert.True(gear.PDR.Take(3).All(p => p.activeSelf));
	}

	[Fact]
	public void GearLever_SportModeKeepsItsTopSpeedInReverseAndDrive()
	{
		GearSystem gear = Gears(out _, out RCC_CarControllerV3 car, out _);
		GameObject.Find("Canvas").GetComponent<Tutorial>().sportModeBool = true;
		car.maxspeed = 300;
		Click(Gear("R", gear));
		// With sport mode on, reverse keeps the set top speed instead of capping it at 20, and
		// drive keeps 280 instead of 220.
		Assert.Equal(300, car.maxspeed);
		EngineHost.Frame(1.1f);
		car.maxspeed = 280;
		Click(Gear("D", gear));
		Assert.Equal(280, car.maxspeed);
	}

	[Fact]
	public void GearLever_PressingTheShownGearFirstStillUnlocksAfterASecond()
	{
		GearSystem gear = Gears(out _, out _, out _);
		Click(Gear("D", gear));
		// Pressing drive while already in drive still lets reverse work a second later.
		Assert.Equal("GB..", Pedals(gear));
		EngineHost.Frame(1.1f);
		Click(Gear("R", gear));
		Assert.True(gear.lever.GetBool("DToR"));
	}

	static GearSystem Gears(out RCC_MobileButtons mobile, out RCC_CarControllerV3 car, out FollowRules rules)
	{
		LessonScene s = LessonScene.Build(7);
		mobile = new GameObject("Mobile").AddComponent<RCC_MobileButtons>();
		car = s.car;
		rules = s.rules;
		GearSystem gear = Script<GearSystem>("Gear", g =>
		{
			g.lever = g.gameObject.AddComponent<Animator>();
			LessonScene.Wire(g, g.gameObject);
			g.brake.AddComponent<RCC_UIController>();
			g.brake2.AddComponent<RCC_UIController>();
		});
		EngineHost.Frame(0.02f);
		return gear;
	}

	static GameObject Gear(string name, GearSystem gear)
	{
		var button = new GameObject(name);
		// Gear buttons differ only by name and all call gearbuttonClick; the gear chosen follows
		// the button's name.
		button.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(gear.gearbuttonClick);
		return button;
	}

	static string Pedals(GearSystem g)
	{
		// Gas, brake, brake2 and handbrake appear as G, B, B and H, with a dot for each hidden
		// one.
		return (g.gas.activeSelf ? "G" : ".") + (g.brake.activeSelf ? "B" : ".") + (g.brake2.activeSelf ? "B" : ".") + (g.handbrake.activeSelf ? "H" : ".");
	}
}
