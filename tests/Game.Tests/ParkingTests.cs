/*
 * Runs the parking scripts against a lesson car. ParkCar bays run in the ParkingLevels lesson,
 * where GameManager picks the level and car spot from the static PLevel; missionComp,
 * Ingameparking and OnOffArrows run in the city lesson. Bays are driven by sending trigger
 * messages with the car's collider, bumps by sending OnCollisionEnter with a tagged zone, and
 * heading by setting the car's yaw. PLevel picks each level's points, deduction and heading
 * window, and completion is read from the COMP animator's OPI bool.
 */
using UnityEngine;
using Xunit;

public class ParkingTests : GameTest
{
	LessonScene s;
	GameManager gm;
	Collider car;

	/// <summary>"ParkingLevels" at lesson level, with GameManager's ten lessons and car spots and a
	/// forward or reverse bay; the first frame has run.</summary>
	ParkCar Parking(int level, bool reverse = false)
	{
		// PLevel is set before anything is built because GameManager and ParkCar read it when they
		// start; spot k sits at (k, 0, 2k).
		GameManager.PLevel = level;
		s = LessonScene.Build(13);
		car = s.carObject.GetComponent<Collider>();
		gm = Script<GameManager>("GameManager", g =>
		{
			g.Lvls = new GameObject[10];
			g.CarPos = new GameObject[10];
			for (int k = 0; k < 10; k++)
			{
				g.Lvls[k] = new GameObject("Lvl" + k);
				g.Lvls[k].SetActive(false);
				g.CarPos[k] = new GameObject("Pos" + k);
				g.CarPos[k].transform.position = new Vector3(k, 0, 2 * k);
			}
			g.Tutorialscript = s.tutorial;
		});
		ParkCar bay = Bay<ParkCar>(b => b.reverseParking = reverse);
		EngineHost.Frame(0.02f);
		return bay;
	}

	/// <summary>A bay script whose Inspector objects are hidden children, with one ring shown.</summary>
	static T Bay<T>(System.Action<T> inspector = null) where T : MonoBehaviour
	{
		return Script<T>(typeof(T).Name, b =>
		{
			// Rings is looked up by name, so the same helper also serves bay types that have no
			// such field.
			b.GetType().GetField("Rings")?.SetValue(b, new[] { new GameObject("Ring") });
			inspector?.Invoke(b);
			LessonScene.Wire(b, b.gameObject);
		});
	}

	static GameObject Field(MonoBehaviour script, string name)
	{
		// Reads a public field by name and returns the first element when the field is an array,
		// so Rings gives the one ring.
		object value = script.GetType().GetField(name).GetValue(script);
		return value is GameObject[] list ? list[0] : (GameObject)value;
	}

	void Heading(float y) { s.carObject.transform.eulerAngles = new Vector3(0, y, 0); }

	void Bump(string tag) { s.carObject.SendMessage("OnCollisionEnter", new Collision(Zone(tag).gameObject)); }

	bool Completed() { return s.tutorial.COMP.GetBool("OPI"); }

	[Fact]
	public void ParkingLevel_PlacesTheCarParksItAfterThreeSecondsAndLoadsTheNext()
	{
		// At level 1, GameManager shows only Lvls[1] and moves the car to (1, 0, 2); ParkCar
		// starts the level with 450 points and two mistakes left in Hits.
		ParkCar bay = Parking(1);
		Assert.True(gm.Lvls[1].activeSelf);
		Assert.False(gm.Lvls[0].activeSelf);
		Assert.Equal(new Vector3(1, 0, 2), s.carObject.transform.position);
		Assert.Equal(450, PlayerPrefs.GetInt("TotalScoreF"));
		Assert.Equal(2, FollowRules.Hits);

		// Between StartDrag and EndDrag the mouse axes turn the camera target: X at 2 for 0.1 s
		// gives a 7 degree yaw and the camera height is 2. After EndDrag the same input changes
		// nothing.
		gm.StartDrag();
		EngineHost.SetAxis("Mouse X", 2);
		EngineHost.SetAxis("Mouse Y", -1);
		EngineHost.Frame(0.1f);
		Transform target = s.carObject.transform.Find("Target");
		Assert.Equal(7, target.eulerAngles.y, 2);
		Assert.Equal(2, s.carObject.GetComponentInChildren<SmoothFollow>().height, 3);
		gm.EndDrag();
		EngineHost.SetAxis("Mouse X", 2);
		EngineHost.Frame(0.1f);
		Assert.Equal(7, target.eulerAngles.y, 2);

		// A Park-tagged bump uses one mistake and adds level 1's deduction of 50 to dpoints.
		Bump("Park");
		Assert.Equal(1, FollowRules.Hits);
		Assert.Equal(50, PlayerPrefs.GetInt("dpoints"));

		// A heading of 90 is inside level 1's window, so the bay freezes the car, shows the sign
		// and hides the ring. Completion needs more than 3 s (six half-second frames fall short,
		// the seventh is enough), saves LevelNus1 and shows 450 - 50 = 400.
		Heading(90);
		bay.gameObject.SendMessage("OnTriggerStay", car);
		Assert.True(bay.parkingsign.activeSelf);
		Assert.True(s.carObject.GetComponent<Rigidbody>().isKinematic);
		Assert.False(bay.Rings[0].activeSelf);
		EngineHost.Frame(0.5f, 6);
		Assert.False(Completed());
		EngineHost.Frame(0.5f);
		Assert.True(Completed());
		Assert.False(bay.parkingsign.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNus1"));
		Assert.Equal("400", s.canvas.transform.Find("Score/tpoint").GetComponent<UnityEngine.UI.Text>().text);

		// NextforParkingLevel raises PLevel to 2 and reloads ParkingLevels, which destroys the old
		// canvas.
		s.tutorial.NextforParkingLevel();
		EngineHost.Frame(0.02f);
		Assert.Equal(2, GameManager.PLevel);
		Assert.Equal("ParkingLevels", Application.loadedLevelName);
		Assert.True(s.canvas == null);
	}

	[Fact]
	public void ParkingBumps_OnlyParkObjectsCostMistakesAndNoneLeftFails()
	{
		// Level 3 starts with 500 points and a deduction of 70. An untagged bump costs nothing,
		// and the second Park bump uses the last mistake, fails the level with time still at 1 and
		// leaves dpoints at 140.
		ParkCar bay = Parking(3);
		Assert.Equal(500, PlayerPrefs.GetInt("TotalScoreF"));
		Bump("Untagged");
		Assert.Equal(2, FollowRules.Hits);
		Bump("Park");
		EngineHost.Frame(0.02f);
		Assert.Equal(1, FollowRules.Hits);
		Assert.Equal(70, PlayerPrefs.GetInt("dpoints"));
		Assert.False(s.tutorial.Fail.GetBool("OPI"));
		Bump("Park");
		EngineHost.Frame(0.02f);
		Assert.Equal(140, PlayerPrefs.GetInt("dpoints"));
		Assert.True(s.tutorial.Fail.GetBool("OPI"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Number\nof\nmistakes: 0", bay.Hits.text);
	}

	[Fact]
	public void ParkCarStart_SetsEachLevelsPointsAndDeduction()
	{
		// Each new ParkCar sets TotalScoreF and the static deduction from PLevel and zeroes
		// TotalScoreForP, preset to 9 here so the reset shows.
		Parking(0);
		Assert.Equal(400, PlayerPrefs.GetInt("TotalScoreF"));
		Assert.Equal(50, ParkCar.PointsDeductionPerLevel);
		foreach (var (level, points, deduction) in new[] { (2, 450, 50), (4, 550, 100), (5, 600, 100), (9, 600, 100) })
		{
			GameManager.PLevel = level;
			PlayerPrefs.SetInt("TotalScoreForP", 9);
			Bay<ParkCar>();
			EngineHost.Frame(0.02f);
			Assert.Equal(points, PlayerPrefs.GetInt("TotalScoreF"));
			Assert.Equal(deduction, ParkCar.PointsDeductionPerLevel);
			Assert.Equal(0, PlayerPrefs.GetInt("TotalScoreForP"));
		}
	}

	[Fact]
	public void ParkingBay_StartsOnlyInsideEachLevelsHeadingWindow()
	{
		ParkCar bay = Parking(0);
		// Each row lists headings that must start parking and headings that must not. The bounds
		// are exclusive (level 0 needs more than 140 and less than 200), and level 5's window
		// wraps through 0, from 355 to 5.
		var windows = new (int, float[], float[])[]
		{
			(0, new[] { 141f, 199f }, new[] { 140f, 200f }),
			(1, new[] { 89f, 91f }, new[] { 88f, 92f }),
			(2, new[] { 89f }, new[] { 92f }),
			(3, new[] { 91f }, new[] { 88f }),
			(4, new[] { 81f, 94f }, new[] { 80f, 95f }),
			(5, new[] { 0f, 5f, 355f }, new[] { 6f, 354f }),
			(6, new[] { 290f, 300f }, new[] { 289f, 301f }),
			(7, new[] { 85f, 95f }, new[] { 84f, 96f }),
			(8, new[] { 260f, 270f }, new[] { 259f, 271f }),
			(9, new[] { 150f, 160f }, new[] { 149f, 161f }),
		};
		foreach (var (level, inside, outside) in windows)
		{
			GameManager.PLevel = level;
			foreach (float y in inside) Assert.True(Stays(bay, y), "level " + level + " at " + y);
			foreach (float y in outside) Assert.False(Stays(bay, y), "level " + level + " at " + y);
		}
		Heading(170);
		GameManager.PLevel = 0;
		// A collider from anything other than the car, here an untagged zone, does not start
		// parking even at a heading inside the window.
		bay.gameObject.SendMessage("OnTriggerStay", Zone("Untagged"));
		Assert.False(bay.parkingsign.activeSelf);
	}

	bool Stays(MonoBehaviour bay, float y)
	{
		Heading(y);
		bay.gameObject.SendMessage("OnTriggerStay", car);
		bool shown = Field(bay, "parkingsign").activeSelf;
		// Leaving the bay resets it, so each heading is judged from a fresh entry.
		bay.gameObject.SendMessage("OnTriggerExit", car);
		return shown;
	}

	[Fact]
	public void ReverseParkingBay_NeedsHeading230To300AndThreeUnbrokenSeconds()
	{
		ParkCar bay = Parking(0, reverse: true);
		// At level 0 the reverse bay saves its completion as LevelNus0.
		ReverseBayRule(bay, "OnTriggerStay", () => PlayerPrefs.GetInt("LevelNus0") == 1);
		// Once parked, staying in the bay completes and saves nothing again.
		PlayerPrefs.SetInt("LevelNus0", 0);
		bay.gameObject.SendMessage("OnTriggerStay", car);
		EngineHost.Frame(0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelNus0"));
	}

	/// <summary>Both reverse bays: a heading outside 230..300 shows the hint; inside, the sign shows
	/// without freezing the car, and leaving before 3 s restarts the count.</summary>
	void ReverseBayRule(MonoBehaviour bay, string message, System.Func<bool> saved)
	{
		// 230 and 300 are outside the reverse window, so only the reverseIns hint appears; it is
		// switched off again so the next heading is tested from scratch.
		foreach (float y in new[] { 230f, 300f })
		{
			Heading(y);
			bay.gameObject.SendMessage(message, car);
			Assert.True(Field(bay, "reverseIns").activeSelf);
			Assert.False(Field(bay, "parkingsign").activeSelf);
			Field(bay, "reverseIns").SetActive(false);
		}
		// At 231 the sign shows, but unlike a forward bay the car is not frozen and the ring
		// stays. Two seconds in and then out stops the count, so after re-entering 2.5 s falls
		// short and 3.5 s completes and saves.
		Heading(231);
		bay.gameObject.SendMessage(message, car);
		Assert.True(Field(bay, "parkingsign").activeSelf);
		Assert.False(s.carObject.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Field(bay, "Rings").activeSelf);
		EngineHost.Frame(0.5f, 4);
		bay.gameObject.SendMessage("OnTriggerExit", car);
		Assert.False(Field(bay, "parkingsign").activeSelf);
		bay.gameObject.SendMessage(message, car);
		EngineHost.Frame(0.5f, 5);
		Assert.False(saved());
		Assert.False(Completed());
		EngineHost.Frame(0.5f, 2);
		Assert.True(saved());
		Assert.True(Completed());
	}

	[Fact]
	public void CityParking_SavesTheSceneDonePaysTheBonusAndStepsTheArrows()
	{
		// The lesson is built at scene index 7, and the city bay's completion is expected under
		// the PlayerPrefs key "7".
		s = LessonScene.Build(7);
		car = s.carObject.GetComponent<Collider>();
		missionComp bay = Bay<missionComp>();
		Ingameparking bonus = Bay<Ingameparking>();
		OnOffArrows arrows = Bay<OnOffArrows>(a => a.size = 3);
		EngineHost.Frame(0.02f);

		// Entering the city bay freezes the car and hides the ring, as a forward parking bay does,
		// and completion again takes more than 3 s.
		bay.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.True(bay.parkingsign.activeSelf);
		Assert.True(s.carObject.GetComponent<Rigidbody>().isKinematic);
		Assert.False(bay.Rings[0].activeSelf);
		// TotalScore is set to 120 so the bonus of 50, paid about 4 s after completion, shows as
		// 170.
		PlayerPrefs.SetInt("TotalScore", 120);
		bonus.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.True(bonus.parkingsign.activeSelf);
		bonus.gameObject.SendMessage("OnTriggerExit", car);
		EngineHost.Frame(0.5f, 6);
		Assert.False(Completed());
		Assert.Equal(0, PlayerPrefs.GetInt("7"));
		Assert.Equal(120, PlayerPrefs.GetInt("TotalScore"));
		EngineHost.Frame(0.5f);
		Assert.True(Completed());
		Assert.Equal(1, PlayerPrefs.GetInt("7"));
		Assert.False(bay.parkingsign.activeSelf);
		// bonus == null is Unity's check for a destroyed object; the C# reference can still read
		// its bonus, nextarrow and moveforward objects, which are now shown.
		Assert.True(bonus == null);
		Assert.True(bonus.bonus.activeSelf && bonus.nextarrow.activeSelf && bonus.moveforward.activeSelf);
		EngineHost.Frame(0.5f, 8);
		Assert.Equal(170, PlayerPrefs.GetInt("TotalScore"));

		// With size 3, each onoff call steps to the next arrow: the second also shows
		// GreenParking, and the third leaves arrows[3] and arrows[0] off.
		arrows.onoff();
		Assert.True(arrows.arrows[1].activeSelf);
		Assert.False(arrows.GreenParking.activeSelf);
		arrows.onoff();
		Assert.True(arrows.arrows[2].activeSelf);
		Assert.True(arrows.GreenParking.activeSelf);
		arrows.onoff();
		Assert.False(arrows.arrows[3].activeSelf);
		Assert.False(arrows.arrows[0].activeSelf);
	}

	[Fact]
	public void CityReverseBay_NeedsHeading230To300AndThreeUnbrokenSeconds()
	{
		s = LessonScene.Build(7);
		car = s.carObject.GetComponent<Collider>();
		// With reverseParking on, the city bay follows the same reverse rule, driven by
		// OnTriggerEnter and saving under key "7".
		missionComp bay = Bay<missionComp>(b => b.reverseParking = true);
		EngineHost.Frame(0.02f);
		ReverseBayRule(bay, "OnTriggerEnter", () => PlayerPrefs.GetInt("7") == 1);
	}
}
