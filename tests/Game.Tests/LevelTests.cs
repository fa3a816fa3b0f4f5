/*
 * Builds one lesson scene with LessonScene at a given scene index and car number, runs engine
 * frames through EngineHost, then reads the Tutorial script, the RCC camera and the canvas panels.
 * The tests cover set-up, language swaps, pause, results, mistakes, ads and the instruction
 * panels. Each test keeps the built scene in the field s, so Ui, Open, Label and SpriteOf only
 * work after Level or LessonScene.Build has set it. Tests that loop over several cases call
 * EngineHost.Reset before each new Level, so every case starts from an empty engine.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	LessonScene s;

	/// <summary>
	/// Builds the scene and runs one 0.02 s frame so the scripts' start-up has run before anything
	/// is read; index 7 with car 1 is the default most tests use.
	/// </summary>
	LessonScene Level(int index = 7, int car = 1)
	{
		s = LessonScene.Build(index, car);
		EngineHost.Frame(0.02f);
		return s;
	}

	/// <summary>
	/// Paths are relative to the lesson canvas, for example "Score/Cont"; a path that is not found
	/// makes Find return null, and reading gameObject from it then throws.
	/// </summary>
	GameObject Ui(string path) { return s.canvas.transform.Find(path).gameObject; }
	/// <summary>
	/// A panel counts as open while its Animator bool OPI is true; closing clears OPI and sets OPO,
	/// as the Resume check shows.
	/// </summary>
	bool Open(string panel) { return Ui(panel).GetComponent<Animator>().GetBool("OPI"); }
	string Label(string name) { return Ui("Score/" + name).GetComponent<Text>().text; }
	Sprite SpriteOf(string path) { return Ui(path).GetComponent<Image>().sprite; }

	/// <summary>
	/// Scene loads requested by a click only show up after more frames have run, so each caller
	/// passes the frame count it needs.
	/// </summary>
	static string LoadedAfter(int frames)
	{
		EngineHost.Frame(0.02f, frames);
		return Application.loadedLevelName;
	}

	/// <summary>Sets the lesson's points after FollowRules.Start has zeroed them.</summary>
	static void Points(int i, int sp, int p, int g, int total)
	{
		// These four parts are what MissionComplete adds into cpoints, as the 23 + 0 + 5 + 0 = 28
		// case shows.
		PlayerPrefs.SetInt("ipoints", i);
		PlayerPrefs.SetInt("spoints", sp);
		PlayerPrefs.SetInt("ppoints", p);
		PlayerPrefs.SetInt("gpoints", g);
		PlayerPrefs.SetInt("TotalScore", total);
	}

	[Fact]
	public void LevelSetUp_ActivatesPickedCar_TunesCamera_WiresButtons_AndGameManagerPlacesCar()
	{
		// Car 8 should set the RCC camera to 6.5 by 2.5, the same pair as row 8 of the next test's
		// table, and the mistakes label starts at three.
		Level(7, 8);
		Assert.True(s.carObject.activeSelf);
		Assert.Same(s.carObject.GetComponent<Rigidbody>(), s.tutorial.playerCar);
		Assert.Equal(6.5f, s.rccCamera.distance);
		Assert.Equal(2.5f, s.rccCamera.height);
		Assert.Equal("Number\nof\nmistakes: 3", s.tutorial.nom.text);

		// The lesson set-up wires each button: NO closes the video offer, Cont closes the score
		// panel, DoubleCash counts a reward-ad request in RewardAdCallDB, and the RCC canvas Pause
		// opens the pause panel.
		Click(Ui("WatchVideo/NO"));
		Assert.True(Ui("WatchVideo").GetComponent<Animator>().GetBool("OPO"));
		Click(Ui("Score/Cont"));
		Assert.True(Ui("Score").GetComponent<Animator>().GetBool("OPO"));
		Click(Ui("Score/DoubleCash"));
		Assert.Equal(1, PlayerPrefs.GetInt("RewardAdCallDB"));
		Click(s.rccCanvas.transform.Find("Pause").gameObject);
		Assert.True(Open("Pause"));

		// GameManager reads the static PLevel when it starts, so it is set before the script is
		// switched on; PLevel 2 should pick Lvls[2] and CarPos[2].
		GameManager.PLevel = 2;
		var spots = Enumerable.Range(0, 10).Select(k => new GameObject("Pos" + k)).ToArray();
		spots[2].transform.position = new Vector3(5, 0, 9);
		spots[2].transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject[] lessons = null;
		// Every lesson is switched off inside the inspector callback, before Awake, so the single
		// active lesson afterwards must be the one GameManager switched on; the closure passes the
		// array back through lessons.
		var manager = Script<GameManager>("GameManager", m =>
		{
			m.Lvls = lessons = Enumerable.Range(0, 10).Select(k => LessonScene.Child("Lesson" + k, m.gameObject)).ToArray();
			foreach (var l in lessons) l.SetActive(false);
			m.CarPos = spots;
			m.Tutorialscript = s.tutorial;
		});
		// One frame lets GameManager move the car onto spot 2 with a yaw of 90 degrees and pick up
		// the car's Camera child SmoothFollow and its Target transform.
		EngineHost.Frame(0.02f);
		Assert.True(lessons[2].activeSelf);
		Assert.Equal(1, lessons.Count(l => l.activeSelf));
		Assert.Equal(new Vector3(5, 0, 9), s.carObject.transform.position);
		Assert.Equal(90f, s.carObject.transform.eulerAngles.y, 3);
		Assert.Same(s.carObject.transform.Find("Camera").GetComponent<SmoothFollow>(), manager.SmoothFollowCamera);
		Assert.Same(s.carObject.transform.Find("Target"), manager.CarCamObj);
	}

	[Fact]
	public void EveryCarGetsItsOwnCameraDistanceAndHeight_Cars1To5KeepTheDefault()
	{
		// Row car - 1 holds distance then height; cars 1 to 5 share 6 by 2, and cars 13 and 14
		// share 7.3 by 3.5.
		float[,] camera = { { 6, 2 }, { 6, 2 }, { 6, 2 }, { 6, 2 }, { 6, 2 }, { 7, 3 }, { 7.5f, 3 }, { 6.5f, 2.5f }, { 8, 3.5f },
			{ 6, 2.2f }, { 9, 2.2f }, { 5, 2.8f }, { 7.3f, 3.5f }, { 7.3f, 3.5f }, { 7.3f, 5 }, { 6, 2.5f } };
		for (int car = 1; car <= 16; car++)
		{
			EngineHost.Reset();
			Level(7, car);
			Assert.True(s.carObject.activeSelf);
			Assert.Same(s.carObject.GetComponent<Rigidbody>(), s.tutorial.playerCar);
			Assert.Equal((camera[car - 1, 0], camera[car - 1, 1]), (s.rccCamera.distance, s.rccCamera.height));
		}
	}

	[Fact]
	public void Lang1_SwapsSpritesAndTexts_AndMistakesLabelUsesLanguageWords()
	{
		// Lang is set before Build and the language words after it, but all of them before the
		// first frame runs, so the lesson picks them up when it starts.
		PlayerPrefs.SetInt("Lang", 1);
		s = LessonScene.Build(7, 1);
		s.language.nom = "错误: ";
		s.language.loadingtext = "加载中";
		s.language.BE = "建筑";
		EngineHost.Frame(0.02f);
		Assert.Same(s.language.pauseback, SpriteOf("Pause/Background"));
		Assert.Same(s.language.resume, SpriteOf("Pause/Resume"));
		Assert.Same(s.language.next, SpriteOf("Com/Next"));
		Assert.Same(s.language.failback, SpriteOf("Fail/Background"));
		Assert.Same(s.language.YES, SpriteOf("WatchVideo/Yes"));
		Assert.Same(s.language.Continue, SpriteOf("Score/Cont"));
		// In this language the label is the nom prefix followed directly by the count of 3,
		// without the line breaks of the English text.
		Assert.Equal("错误: 3", s.tutorial.nom.text);
		Assert.Equal("加载中", s.tutorial.loading.GetComponentInChildren<Text>().text);
		Assert.Equal("建筑", Ui("BuildingEnvior/Text").GetComponent<Text>().text);
	}

	[Fact]
	public void LanguageSwap_AtIndex10_SkipsResultPanels_AndMistakesLabel_Lang0KeepsArt()
	{
		PlayerPrefs.SetInt("Lang", 1);
		// At index 10 the swap still changes the pause art, but it leaves the Com and Score
		// sprites null and the mistakes label empty.
		Level(10, 1);
		Assert.Same(s.language.restart, SpriteOf("Pause/Restart"));
		Assert.Null(SpriteOf("Com/Next"));
		Assert.Null(SpriteOf("Score/Cont"));
		Assert.Equal("", s.tutorial.nom.text);

		EngineHost.Reset();
		Level(7, 1);
		// With Lang 0 no sprite is swapped in, so Resume keeps its null sprite and the English
		// label stays.
		Assert.Null(SpriteOf("Pause/Resume"));
		Assert.Equal("Number\nof\nmistakes: 3", s.tutorial.nom.text);
	}

	[Fact]
	public void PauseSlowsTimeDisablesCameraShowsBanner_ResumeUndoes_MainMenuLoadsCarselection()
	{
		Level();
		Click(s.rccCanvas.transform.Find("Pause").gameObject);
		Assert.True(Open("Pause"));
		// Pause slows time to 0.001 rather than stopping it, and Resume sets it back to exactly 1.
		Assert.Equal(0.001f, Time.timeScale);
		Assert.False(s.rccCamera.enabled);
		Assert.True(Advertisement.Banner.isShowing);

		Click(Ui("Pause/Resume"));
		Assert.False(Open("Pause"));
		Assert.True(Ui("Pause").GetComponent<Animator>().GetBool("OPO"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(s.rccCamera.enabled);
		Assert.False(Advertisement.Banner.isShowing);

		// MainMenu shows the loading object first; one frame later the lesson's own scene is still
		// reported, and one frame after that Carselection.
		Click(Ui("Pause/MainMenu"));
		Assert.True(s.tutorial.loading.activeSelf);
		Assert.Equal("Level6", LoadedAfter(1));
		Assert.Equal("Carselection", LoadedAfter(1));
	}

	[Fact]
	public void RestartReloadsTheScene_NextLoadsByIndex_Index9ToLevel11_Index10ToCarselection()
	{
		Level(5);
		// Restart reloads the current scene: one frame after the click the old canvas still
		// exists, and after one more it is destroyed and scene index 5 is loaded again.
		Click(Ui("Fail/Restart"));
		EngineHost.Frame(0.02f);
		// This comparison uses Unity's overloaded equality, which is true for a destroyed object
		// even while the C# reference is still held, so Assert.Null could not check this.
		Assert.False(s.canvas == null);
		Assert.Equal("Level4", LoadedAfter(1));
		Assert.True(s.canvas == null);
		Assert.Equal(5, Application.loadedLevel);

		// Next goes by scene index: 7 loads Level7, 9 jumps to Level11 and shows LoadingRule1 on
		// the way, and 10 returns to Carselection.
		foreach (var (index, next, rule) in new[] { (7, "Level7", false), (9, "Level11", true), (10, "Carselection", false) })
		{
			EngineHost.Reset();
			Level(index);
			// Setting panel and a 0.001 time scale puts the lesson in its state after a completed
			// mission; Next has to put the time scale back to 1.
			s.tutorial.panel = true;
			Time.timeScale = 0.001f;
			Click(Ui("Com/Next"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(rule, s.tutorial.LoadingRule1.activeSelf);
			Assert.Equal(next, LoadedAfter(2));
		}
	}

	[Fact]
	public void MissionComplete_ClampsNegativePoints_TakesCombinedPoints_CountsUpBy5AFrame()
	{
		Level();
		// Trace: spoints -10 is clamped to 0, cpoints = 23 + 0 + 5 + 0 = 28, and the expected
		// TotalScore and first tpoint both read 72, which is 100 - 28.
		Points(23, -10, 5, 0, 100);
		s.tutorial.MissionComplete();
		Assert.True(Open("Com"));
		Assert.True(Open("Score"));
		Assert.False(s.rccCamera.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("spoints"));
		Assert.Equal(28, PlayerPrefs.GetInt("cpoints"));
		Assert.Equal(72, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal("72", Label("tpoint"));
		var shown = new System.Collections.Generic.List<string>();
		// The ipoint label counts up by 5 a frame and stops at 23 instead of passing it; once the
		// count ends, tpoint shows the combined 28.
		for (int f = 0; f < 6; f++)
		{
			EngineHost.Frame(0.02f);
			shown.Add(Label("ipoint"));
		}
		Assert.Equal(new[] { "5", "10", "15", "20", "23", "23" }, shown);
		Assert.Equal(("0", "5", "0", "28"), (Label("spoint"), Label("ppoint"), Label("gpoint"), Label("tpoint")));
	}

	[Fact]
	public void DeductMis_FailsAtZero_FailOpensVideoPanel_NoClosesItAndChargesAgain()
	{
		Level();
		// NOM starts at 3, so two calls leave 1 and the third reaches 0 and fails; TotalScore
		// drops from 500 to 450 on the failing call and to 400 when the video is declined.
		Points(30, 20, 0, 0, 500);
		s.tutorial.DeductMis();
		s.tutorial.DeductMis();
		Assert.False(Open("Fail"));
		Assert.Equal(1, s.tutorial.NOM);
		s.tutorial.DeductMis();
		Assert.True(Open("Fail"));
		Assert.True(Open("WatchVideo"));
		Assert.Equal(0.001f, Time.timeScale);
		Assert.False(s.rccCamera.enabled);
		Assert.Equal(450, PlayerPrefs.GetInt("TotalScore"));

		Click(Ui("WatchVideo/NO"));
		Assert.False(Open("WatchVideo"));
		Assert.Equal(400, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void MistakeAndResultBranches_Index10_BelowZero_ParkingLevels()
	{
		// At index 10, DeductMis leaves NOM alone and MissionComplete opens only Com, without the
		// score panel.
		Level(10);
		s.tutorial.NOM = 1;
		s.tutorial.DeductMis();
		Assert.Equal(1, s.tutorial.NOM);
		s.tutorial.MissionComplete();
		Assert.True(Open("Com"));
		Assert.False(Open("Score"));

		EngineHost.Reset();
		Level();
		// A count already at 0 goes to -1 without failing, so the fail is tied to reaching exactly
		// 0.
		s.tutorial.NOM = 0;
		s.tutorial.DeductMis();
		Assert.Equal(-1, s.tutorial.NOM);
		Assert.False(Open("Fail"));

		EngineHost.Reset();
		// At index 13 the result is TotalScoreF minus dpoints, here 900 - 150 = 750. It is saved
		// as TotalScoreForP and shown in tpoint, and a fail there offers no video and keeps time
		// at 1.
		Level(13);
		PlayerPrefs.SetInt("TotalScoreF", 900);
		PlayerPrefs.SetInt("dpoints", 150);
		s.tutorial.MissionComplete();
		Assert.True(Open("Com"));
		Assert.True(Open("Score"));
		Assert.Equal(750, PlayerPrefs.GetInt("TotalScoreForP"));
		Assert.Equal(("150", "900", "750"), (Label("gpoint (1)"), Label("ipoint"), Label("tpoint")));
		s.tutorial.MissionFail();
		Assert.True(Open("Fail"));
		Assert.False(Open("WatchVideo"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void WatchingTheRewardVideo_ClosesFail_Gives5Mistakes_IgnoresCollisionsFor5Seconds()
	{
		Level();
		// Yes plays the rewardedVideo placement; one frame later both panels are closed, NOM is
		// refilled to 5 and myCol is set to 1.
		s.tutorial.MissionFail();
		Click(Ui("WatchVideo/Yes"));
		EngineHost.Frame(0.02f);
		Assert.Contains("rewardedVideo", Advertisement.shown);
		Assert.False(Open("Fail"));
		Assert.False(Open("WatchVideo"));
		Assert.Equal(5, s.tutorial.NOM);
		Assert.Equal(1, PlayerPrefs.GetInt("myCol"));
		// Both steps are divided by Time.timeScale so that, once scaled, they cover 4.8 s and then
		// 5.1 s, on either side of the five seconds during which myCol stays 1.
		EngineHost.Frame(4.8f / Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("myCol"));
		EngineHost.Frame(0.3f / Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("myCol"));
	}

	[Fact]
	public void DoubleCash_DoublesTheCombinedPointsAndSavesThem()
	{
		Level();
		// After two frames the count-up reads 10; the dcReward button then jumps tpoint to twice
		// the 40 combined points with no further counting, and TotalScore is left at 100.
		Points(40, 0, 0, 0, 100);
		s.tutorial.MissionComplete();
		EngineHost.Frame(0.02f, 2);
		Assert.Equal("10", Label("tpoint"));
		Click(GameObject.FindWithTag("dcReward"));
		EngineHost.Frame(0.02f);
		Assert.Equal("80", Label("tpoint"));
		EngineHost.Frame(0.02f, 10);
		Assert.Equal("80", Label("tpoint"));
		Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void PauseCompleteAndFail_EachShowAnInterstitial_NoneAfterNoAdsPurchase()
	{
		// Pause, MissionComplete and MissionFail each request one interstitial "video" placement,
		// three per run; NoAdsPurchase set to 1 stops all three and the pause banner.
		foreach (bool noAds in new[] { false, true })
		{
			EngineHost.Reset();
			Level();
			PlayerPrefs.SetInt("NoAdsPurchase", noAds ? 1 : 0);
			s.tutorial.Pause();
			EngineHost.Frame(0.02f);
			s.tutorial.MissionComplete();
			EngineHost.Frame(0.02f);
			s.tutorial.MissionFail();
			EngineHost.Frame(0.02f);
			Assert.Equal(noAds ? 0 : 3, Advertisement.shown.Count(p => p == "video"));
			Assert.Equal(!noAds, Advertisement.Banner.isShowing);
		}
	}

	[Fact]
	public void LessonPanels_OpenHidingControlsAndFreezingCar_OffUndoes()
	{
		Level();
		var t = s.tutorial;
		// Each tuple pairs an on method, its off method and the panel they switch. indicatorsOn is
		// set true first so the check that opening a panel turns the indicators off can fail.
		foreach (var (on, off, panel) in new (System.Action, System.Action, GameObject)[] {
			(t.instr4on, t.instr4off, t.Ins4), (t.instr5on, t.instr5off, t.Ins5), (t.instr6on, t.instr6off, t.Ins6),
			(t.instr7on, t.instr7off, t.Ins7), (t.instraGWon, t.instraGWoff, t.InsGW) })
		{
			s.car.indicatorsOn = true;
			on();
			Assert.True(panel.activeSelf);
			Assert.False(s.rccCanvas.activeSelf);
			Assert.True(t.playerCar.isKinematic);
			Assert.False(s.car.indicatorsOn);
			off();
			Assert.False(panel.activeSelf);
			Assert.True(s.rccCanvas.activeSelf);
			Assert.False(t.playerCar.isKinematic);
		}

		// The pedestrian and roundabout panels close differently: the car stays frozen and the
		// view moves to PedCam with the RCC camera off, until RATF hides the roundabout cars and
		// PedCam and gives control back.
		t.instrpason();
		Assert.True(t.InsPAs.activeSelf && t.playerCar.isKinematic && !s.rccCanvas.activeSelf);
		t.instrpasoff();
		Assert.False(t.InsPAs.activeSelf || t.rcccam.activeSelf);
		Assert.True(t.PedCam.activeSelf && s.rules.pedestrian.activeSelf && t.playerCar.isKinematic);

		t.instrrason();
		Assert.True(t.InsRA.activeSelf && t.playerCar.isKinematic);
		t.instrrsasoff();
		Assert.False(t.InsRA.activeSelf || t.rcccam.activeSelf);
		Assert.True(t.roundACars.All(c => c.activeSelf) && t.PedCam.activeSelf);
		t.RATF();
		Assert.False(t.roundACars.Any(c => c.activeSelf) || t.PedCam.activeSelf || t.playerCar.isKinematic);
		Assert.True(t.rcccam.activeSelf && s.rccCanvas.activeSelf);
	}

	[Fact]
	public void IntroPanels_Instr2Steps_AndPedestriansAppearFromIndex1UpToPedSize()
	{
		Level();
		var t = s.tutorial;
		t.Ins1.SetActive(true);
		t.line1.SetActive(true);
		t.next.SetActive(true);
		t.Instr2();
		Assert.False(t.Ins1.activeSelf);
		Assert.True(t.Ins2.activeSelf);
		t.Intr2Next();
		Assert.False(t.line1.activeSelf || t.next.activeSelf || t.note.activeSelf);
		Assert.True(t.line2.activeSelf && t.line3.activeSelf && t.line4.activeSelf && t.start.activeSelf);
		s.rccCanvas.SetActive(false);
		t.Instr2Off();
		Assert.False(t.Ins2.activeSelf);
		Assert.True(s.rccCanvas.activeSelf);

		// With pedSize 2, three calls switch on pedestrian[1] and pedestrian[2] and then stop,
		// leaving index 0 and index 3 off.
		t.pedSize = 2;
		for (int k = 0; k < 3; k++) t.pedestrians();
		Assert.Equal(new[] { false, true, true, false }, t.pedestrian.Select(p => p.activeSelf));
	}

	[Fact]
	public void Ins3_ShowsTwoSecondsLater_OncePerLoad_AtIndex1Only()
	{
		// intrs3on shows Ins3 two seconds later (1.9 s is too early, 2.1 s is enough); a second
		// call in the same load shows nothing, and at index 2 it never shows.
		Level(1);
		var t = s.tutorial;
		t.intrs3on();
		EngineHost.Frame(1.9f);
		Assert.False(t.Ins3.activeSelf);
		EngineHost.Frame(0.2f);
		Assert.True(t.Ins3.activeSelf);
		Assert.False(s.rccCanvas.activeSelf);
		t.intrs3off();
		Assert.True(s.rccCanvas.activeSelf);
		t.intrs3on();
		EngineHost.Frame(2.1f);
		Assert.False(t.Ins3.activeSelf);

		EngineHost.Reset();
		Level(2);
		s.tutorial.intrs3on();
		EngineHost.Frame(2.1f);
		Assert.False(s.tutorial.Ins3.activeSelf);
	}
}
