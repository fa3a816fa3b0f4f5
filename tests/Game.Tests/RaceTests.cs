/*
 * Drives race levels frame by frame and checks the countdown, the finish result and its payout,
 * the sports toggle and the drift preference. Level writes the drift preference, builds the scene
 * into s and runs one short frame. Finish hands the finish object a trigger message as a crossing
 * car would, and returns the object so a second car can cross.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
	LessonScene s;

	void Level(int index, int driftm = 0)
	{
		// Written before Build so the level sees the setting as it starts; 1 selects the drift
		// layout and 0 the free one.
		PlayerPrefs.SetInt("driftm", driftm);
		s = LessonScene.Build(index);
		EngineHost.Frame(0.02f);
	}

	GameObject Finish(Collider racer)
	{
		GameObject finish = Script<RaceLevelComplete>("Finish").gameObject;
		finish.SendMessage("OnTriggerEnter", racer);
		return finish;
	}

	[Fact]
	public void CountdownShowsThreeTwoOneGoThenStartsTheEngine()
	{
		Level(10);
		Assert.Equal("3", s.tutorial.RaceStart.text);
		// Above index 7 Start hides the controls at 0.1 s; the intro's start button brings them back.
		EngineHost.Frame(0.1f);
		s.tutorial.Instr2Off();
		// 0.35 s frames from 0.12 s: "2" at 4.32 s, "1" at 6.07 s, "GO" at 7.82 s, cleared at 8.52 s.
		for (int k = 1; k <= 24; k++)
		{
			// The engine is off before each of the 24 frames and is running once the loop ends.
			Assert.False(s.car.engineRunning);
			EngineHost.Frame(0.35f);
			Assert.Equal(k < 12 ? "3" : k < 17 ? "2" : k < 22 ? "1" : k < 24 ? "GO" : "", s.tutorial.RaceStart.text);
		}
		Assert.True(s.car.engineRunning);
		// The start/kill button now shows the rules' engine-on sprite.
		Assert.Equal(s.rules.engineOn, s.rccCanvas.transform.Find("StartKill Engine Button").GetComponent<Image>().sprite);
	}

	[Fact]
	public void PlayerFirstShowsTheWinPanelAddsAThousandAndReturnsToSceneZero()
	{
		Level(10);
		PlayerPrefs.SetInt("TotalScoreF", 250);
		// An AI car crossing right after the player leaves the win standing.
		Finish(s.carObject.GetComponent<Collider>()).SendMessage("OnTriggerEnter", Zone("AI"));
		EngineHost.Frame(0.5f);
		Assert.True(s.tutorial.ShowPlayerWon[0].activeSelf);
		Assert.False(s.tutorial.ShowPlayerWon[1].activeSelf);
		// The 250 already banked plus 1000 for the win gives 1250.
		Assert.Equal(1250, PlayerPrefs.GetInt("TotalScoreForP"));
		Assert.False(RaceLevelComplete.racecomplete);
		// Another 2.5 s loads Level9, and half a second after that Carselection is loaded.
		EngineHost.Frame(0.5f, 5);
		Assert.Equal("Level9", Application.loadedLevelName);
		EngineHost.Frame(0.5f);
		Assert.Equal("Carselection", Application.loadedLevelName);
	}

	[Fact]
	public void AnAICarFirstShowsTheLosePanelWhenThePlayerCrossesAfter()
	{
		Level(10);
		RaceLevelComplete finish = Script<RaceLevelComplete>("Finish");
		finish.gameObject.SendMessage("OnTriggerEnter", Zone("AI"));
		EngineHost.Frame(0.5f);
		// An AI crossing on its own shows no lose panel yet.
		Assert.False(s.tutorial.ShowPlayerWon[1].activeSelf);
		finish.gameObject.SendMessage("OnTriggerEnter", s.carObject.GetComponent<Collider>());
		EngineHost.Frame(0.5f);
		Assert.True(s.tutorial.ShowPlayerWon[1].activeSelf);
		Assert.False(s.tutorial.ShowPlayerWon[0].activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScoreForP"));
	}

	[Fact]
	public void SportsModeSetsRaceTuningAndTogglingBackRestoresIt()
	{
		Level(7);
		GameObject sports = GameObject.Find("RCCCanvas/Sports");
		s.tutorial.sportMode();
		// Each toggle is the tutorial call followed by a click on the canvas Sports button, and
		// the asserts run after both.
		Click(sports);
		Assert.Equal(300, s.car.maxspeed);
		Assert.Equal(6000, s.car.engineTorque);
		Assert.True(s.car.useTurbo);
		Assert.Equal(RCC_Settings.BehaviorType.Racing, RCC_Settings.Instance.behaviorType);
		Assert.Equal(s.rules.sportsOn, sports.GetComponent<Image>().sprite);

		s.tutorial.sportMode();
		Click(sports);
		Assert.Equal(220, s.car.maxspeed);
		Assert.Equal(2000, s.car.engineTorque);
		Assert.False(s.car.useTurbo);
		Assert.Equal(RCC_Settings.BehaviorType.Simulator, RCC_Settings.Instance.behaviorType);
		Assert.Equal(s.rules.sportsOff, sports.GetComponent<Image>().sprite);
	}

	[Fact]
	public void DriftSettingPicksTheDriftLayoutAndHandlingThatSportsKeeps()
	{
		Level(10, 1);
		Assert.True(s.tutorial.LevelDriftMode.activeSelf);
		Assert.False(s.tutorial.LevelFreeMode.activeSelf);
		Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
		s.tutorial.sportMode();
		// With drift chosen, sports mode raises top speed but keeps the Drift behaviour, and
		// turning it off keeps Drift as well.
		Assert.Equal(300, s.car.maxspeed);
		Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
		s.tutorial.sportMode();
		Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);

		// A reset followed by a rebuild with the default 0 gives the free layout and Simulator
		// handling.
		EngineHost.Reset();
		Level(10);
		Assert.True(s.tutorial.LevelFreeMode.activeSelf);
		Assert.False(s.tutorial.LevelDriftMode.activeSelf);
		Assert.Equal(RCC_Settings.BehaviorType.Simulator, RCC_Settings.Instance.behaviorType);
	}
}
