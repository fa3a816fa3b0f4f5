using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class DeviceAndTimerTests : GameTest
{
	static void Done(params string[] levels)
	{
		foreach (string l in levels) PlayerPrefs.SetInt(l, 1);
	}

	static AndLocalNotification Reminders()
	{
		LocalNotification.scheduled[1] = new LocalNotification.Notification { message = "earlier session" };
		AndLocalNotification n = Script<AndLocalNotification>("Notifications");
		EngineHost.Frame(0.02f);
		Assert.Empty(LocalNotification.scheduled);
		return n;
	}

	static string Reminder()
	{
		return LocalNotification.scheduled.TryGetValue(1, out var n) ? n.message.Split('\n')[0] : null;
	}

	[Fact]
	public void EscapeOrPauseSchedulesTwoDayReminderForFirstUnfinishedLevel()
	{
		Done("1", "2");
		AndLocalNotification n = Reminders();
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame(0.02f);
		Assert.Equal("Always give way to pedestrians", Reminder());
		Assert.Equal(172800, LocalNotification.scheduled[1].delay);
		Assert.Equal(172800, LocalNotification.scheduled[1].repeat);
		Done("3");
		n.gameObject.SendMessage("OnApplicationPause", true);
		Assert.Equal("Do you get panic at roundabouts?", Reminder());
	}

	[Fact]
	public void NewPlayerGetsFirstReminderAndAPlayerWithAllLevelsDoneNone()
	{
		AndLocalNotification n = Reminders();
		n.gameObject.SendMessage("OnApplicationPause", true);
		Assert.Equal("Hey Learner! Have you tried second level", Reminder());
		LocalNotification.scheduled.Clear();
		Done("1", "2", "3", "4", "5", "6", "7");
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame(0.02f);
		n.gameObject.SendMessage("OnApplicationPause", true);
		Assert.Null(Reminder());
	}

	[Fact]
	public void GKeyWritesNumberedScreenshotWithScreenSize()
	{
		Screen.width = 800;
		Screen.height = 600;
		Script<takeScreenShot>("Shot");
		string[] files = { "ScreenShot-800X600-0.png", "ScreenShot-800X600-1.png" };
		try
		{
			EngineHost.Frame(0.02f);
			Assert.False(File.Exists(files[0]));
			foreach (string file in files)
			{
				EngineHost.PressKey(KeyCode.G);
				EngineHost.Frame(0.02f);
				Assert.True(File.Exists(file));
			}
			Assert.Equal(2, PlayerPrefs.GetInt("number"));
		}
		finally
		{
			foreach (string file in files) File.Delete(file);
		}
	}

	static void AssertDrawn(float x, float y, float w, float h)
	{
		Rect r = Graphics.lastRect;
		Assert.Equal(new[] { x, y, w, h }, new[] { r.x, r.y, r.width, r.height });
	}

	[Fact]
	public void MinimapAndGarageViewsDrawAtScreenFractionsOnRepaint()
	{
		Screen.width = 1000;
		Screen.height = 800;
		drawtex map = Script<drawtex>("Minimap", d => { d.x = 0.5f; d.y = 0.25f; });
		EngineHost.Frame(0.02f);
		AssertDrawn(500, 200, 1000 * 0.18f, 800 * 0.14f);
		map.gameObject.SetActive(false);
		Script<drawtexgarage>("Garage", d => { d.x = 0.25f; d.y = 0.5f; });
		EngineHost.Frame(0.02f);
		AssertDrawn(250, 400, 1000 * 0.65f, 800 * 0.65f);
	}

	[Fact]
	public void CameraFogFollowsComponentWhileRenderingThenReturns()
	{
		FOGDISable fog = Script<FOGDISable>("Camera");
		EngineHost.Frame(0.02f);
		foreach (bool on in new[] { false, true })
		{
			fog.enabled = on;
			RenderSettings.fog = !on;
			fog.gameObject.SendMessage("OnPreRender");
			Assert.Equal(on, RenderSettings.fog);
			fog.gameObject.SendMessage("OnPostRender");
			Assert.Equal(!on, RenderSettings.fog);
		}
	}

	[Fact]
	public void DriverNameIsDrawnAfreshFromTheCountrysListOnEachEnable()
	{
		var us = new[] { "Michael", "Joshua", "Matthew", "Andrew", "Ryan", "Jack", "Rafael", "Aria", "Layla", "Hannah", "Stella" };
		var countries = new HashSet<string>();
		NamesScrptss driver = Script<NamesScrptss>("Driver");
		EngineHost.Frame(0.02f);
		for (int n = 0; n < 400; n++)
		{
			driver.gameObject.SetActive(false);
			driver.gameObject.SetActive(true);
			countries.Add(driver.Country2Str);
			Assert.False(string.IsNullOrEmpty(NamesScrptss.Name2Str));
			if (driver.Country2Str == "United States") Assert.Contains(NamesScrptss.Name2Str, us);
		}
		Assert.Contains("United States", countries);
		Assert.Contains("China", countries);
		Assert.InRange(countries.Count, 25, 32);
		Assert.DoesNotContain("", countries);
	}

	[Fact]
	public void TimedObjectsHideAfterTheirDelays()
	{
		GameObject self = Script<SelfDestroy>("SelfDestroy").gameObject;
		GameObject five = Script<ofafter5>("ofafter5").gameObject;
		seatbeltoff belt = Script<seatbeltoff>("SeatbeltMessage");
		TrafficAtspot spot = Script<TrafficAtspot>("TrafficAtspot");
		EngineHost.Frame(1);
		belt.del();
		var shown = new List<string>();
		for (int t = 2; t <= 5; t++)
		{
			EngineHost.Frame(1);
			shown.Add($"{belt != null}{spot.gameObject.activeSelf}{self.activeSelf}{five.activeSelf}");
		}
		Assert.Equal(new[] { "FalseTrueTrueTrue", "FalseFalseTrueTrue", "FalseFalseFalseTrue", "FalseFalseFalseFalse" }, shown);
		Assert.False(spot.enabled);
	}
}
