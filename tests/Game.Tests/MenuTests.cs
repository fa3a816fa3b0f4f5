/*
 * Checks the start-up language choice and loading bars, the showroom car cycle, the shop button
 * states and the lesson's car-pack carousel. Scripts are made through Script with their Inspector
 * fields filled before Awake. Purchases are PlayerPrefs flags set to 1 by Own, set before the
 * frame that reads them.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Bars start empty so the fill the loading screen reaches is what the test reads.
	/// </summary>
	static Image Bar(string name)
	{
		Image bar = Ui(name, true).AddComponent<Image>();
		bar.fillAmount = 0;
		return bar;
	}

	static GameObject Ui(string name, bool active)
	{
		var g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Lang is preset to 1 so the test can see it go back to 0 before the system language is
	/// applied; scene 0 is Start, and Carselection is the scene loaded when loading ends.
	/// </summary>
	static Language StartUp(SystemLanguage system)
	{
		EngineHost.SetScenes(0, "Start", "Carselection");
		Application.systemLanguage = system;
		PlayerPrefs.SetInt("Lang", 1);
		return Script<Language>("Language", l =>
		{
			l.loading = Ui("loading", false);
			l.loadingchina = Ui("loadingchina", false);
			l.cone = Bar("cone");
			l.conechina = Bar("conechina");
		});
	}

	[Fact]
	public void ChineseSystemShowsChineseLoadingTwoSecondsAfterStartAndLoadsCarSelection()
	{
		Language l = StartUp(SystemLanguage.ChineseSimplified);
		// After two one-second frames Lang is 0 and nothing is shown. At the third second Chinese
		// sets Lang to 1 and shows the Chinese loading. By the fourth the English bar is at 0.9,
		// the Chinese bar between 0.9 and 1, and Carselection is loaded.
		EngineHost.Frame(1, 2);
		Assert.Equal(0, PlayerPrefs.GetInt("Lang"));
		Assert.False(l.loadingchina.activeSelf);
		EngineHost.Frame(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Lang"));
		Assert.True(l.loadingchina.activeSelf);
		Assert.False(l.loading.activeSelf);
		EngineHost.Frame(1);
		Assert.Equal(0.9f, l.cone.fillAmount, 3);
		Assert.InRange(l.conechina.fillAmount, 0.9f, 1f);
		Assert.Equal("Carselection", Application.loadedLevelName);
	}

	[Fact]
	public void OtherSystemLanguageShowsEnglishLoadingAndKeepsLangZero()
	{
		Language l = StartUp(SystemLanguage.English);
		// Any other language keeps Lang at 0 and shows the English loading by the third second;
		// Carselection loads on the fourth.
		EngineHost.Frame(1, 3);
		Assert.True(l.loading.activeSelf);
		Assert.False(l.loadingchina.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Lang"));
		EngineHost.Frame(1);
		Assert.Equal("Carselection", Application.loadedLevelName);
	}

	[Fact]
	public void ShowroomCyclesAllSixteenCarsWrappingAndTargetsTheShownOne()
	{
		// cars[0] is never shown; the cycle runs over indices 1 to 16 and starts on car 1.
		GameObject[] cars = LessonScene.CarNames.Select((n, i) => Ui(n, i == 1)).ToArray();
		FollowMenuCars menu = Script<FollowMenuCars>("Showroom", m => m.Cars = cars);
		FieldInfo target = typeof(FollowMenuCars).GetField("m_Target", BindingFlags.Instance | BindingFlags.NonPublic);
		EngineHost.Frame(0.02f);
		// Assert.Single with a predicate fails unless exactly one car is active, and it returns
		// that car's index.
		Func<int> shown = () => Assert.Single(Enumerable.Range(1, 16), i => cars[i].activeSelf);
		// prev from car 1 wraps to 16 and next from 16 wraps to 1; setTarget stores the shown
		// car's transform in the private m_Target, read here through reflection.
		menu.prev();
		Assert.Equal(16, shown());
		for (int k = 1; k <= 16; k++)
		{
			menu.next();
			Assert.Equal(k, shown());
			menu.setTarget();
			Assert.Same(cars[k].transform, target.GetValue(menu));
		}
		menu.prev();
		Assert.Equal(15, shown());
	}

	static GameObject Shop(string name)
	{
		// The Button is added in the inspector callback so it already exists when
		// CarPacksBtnController wakes.
		return Script<CarPacksBtnController>(name, c => c.gameObject.AddComponent<Button>()).gameObject;
	}

	static void Own(params string[] keys)
	{
		foreach (string k in keys) PlayerPrefs.SetInt(k, 1);
	}

	static string Shown(GameObject[] items)
	{
		return string.Concat(items.Select(g => g.activeSelf ? "1" : "0"));
	}

	[Fact]
	public void CarSelectionGreysOutOwnedShopButtonsEachFrame()
	{
		EngineHost.SetScenes(0, "CarSelection");
		GameObject[] b = { Shop("NoAds"), Shop("Toyo86"), Shop("SilverCar") };
		// In the CarSelection scene owned items stay visible but their buttons become
		// non-interactable: NoAdsPurchase greys NoAds and PurchaseCarPack1 greys Toyo86, while
		// SilverCar stays usable.
		Func<string> usable = () => string.Concat(b.Select(g => g.GetComponent<Button>().interactable ? "1" : "0"));
		EngineHost.Frame(0.02f);
		Assert.Equal("111", usable());
		Own("NoAdsPurchase", "PurchaseCarPack1");
		EngineHost.Frame(0.02f);
		Assert.Equal("001", usable());
		Assert.Equal("111", Shown(b));
	}

	[Fact]
	public void OutsideCarSelectionOwnedItemsHideByPackCarFlagAndFullPack()
	{
		EngineHost.SetScenes(0, "Level1");
		// Outside CarSelection owned items are hidden instead. With packs 1, 2 and 4 and Car3
		// owned, only CarPacks, Compact4 and NoAds stay, and PurchaseCarPackFull then leaves only
		// NoAds.
		GameObject[] b = new[] { "CarPacks", "LimitedOffer", "BlueCar", "Compact4", "CamryRed", "Van", "Camry", "NoAds" }.Select(Shop).ToArray();
		Own("PurchaseCarPack1", "PurchaseCarPack2", "PurchaseCarPack4", "Car3");
		EngineHost.Frame(0.02f);
		Assert.Equal("10010001", Shown(b));
		Own("PurchaseCarPackFull");
		EngineHost.Frame(0.02f);
		Assert.Equal("00000001", Shown(b));
	}

	static Tutorial Carousel(params string[] bought)
	{
		Own(bought);
		LessonScene s = LessonScene.Build();
		EngineHost.Frame(0.02f);
		return s.tutorial;
	}

	/// <summary>
	/// After each step it appends the index of every active CarPackages entry, so one shown pack
	/// per step gives one digit per step.
	/// </summary>
	static string Walk(Tutorial t, Action step, int times)
	{
		string seen = "";
		for (int n = 0; n < times; n++)
		{
			step();
			seen += string.Concat(Enumerable.Range(0, 4).Where(i => t.CarPackages[i].activeSelf));
		}
		return seen;
	}

	[Fact]
	public void CarPackCarouselShowsOnePackAtATimeWrappingBothWays()
	{
		Tutorial t = Carousel();
		// With nothing bought the packs go 1, 2, 3, 0 to the right and 3, 2, 1, 0 to the left,
		// wrapping both ways.
		Assert.Equal("1230", Walk(t, t.RightCarPack, 4));
		Assert.Equal("3210", Walk(t, t.LeftCarPack, 4));
	}

	[Fact]
	public void CarPackCarouselSkipsTheOneBoughtPack()
	{
		// Pack n sits at index n - 1: buying pack 1 starts the carousel on 1 and skips 0, and
		// buying pack 2 starts it on 0 and skips 1.
		Tutorial t = Carousel("PurchaseCarPack1");
		Assert.Equal("1", Walk(t, t.ShowCarPackages, 1));
		Assert.Equal("231", Walk(t, t.RightCarPack, 3));
		Assert.Equal("32", Walk(t, t.LeftCarPack, 2));
		EngineHost.Reset();
		t = Carousel("PurchaseCarPack2");
		Assert.Equal("0", Walk(t, t.ShowCarPackages, 1));
		Assert.Equal("230", Walk(t, t.RightCarPack, 3));
		Assert.Equal("3", Walk(t, t.LeftCarPack, 1));
	}

	// With two packs bought the carousel counts j in 0..1, so ShowCarPackages must start it at 0.
	[Fact]
	public void CarPackCarouselWithTwoPacksBoughtMovesOnFirstPress()
	{
		Tutorial t = Carousel("PurchaseCarPack1", "PurchaseCarPack2");
		Assert.Equal("2", Walk(t, t.ShowCarPackages, 1));
		Assert.Equal("32", Walk(t, t.RightCarPack, 2));
		EngineHost.Reset();
		t = Carousel("PurchaseCarPack1", "PurchaseCarPack3");
		Assert.Equal("1", Walk(t, t.ShowCarPackages, 1));
		Assert.Equal("31", Walk(t, t.LeftCarPack, 2));
	}
}
