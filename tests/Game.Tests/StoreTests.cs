/*
 * Builds the in-app store on a chosen platform and scene, then checks which menu buttons it shows,
 * which price labels it fills, what each completed purchase writes to PlayerPrefs, and how restore
 * behaves on each platform. Store sets the platform and scene list before the shop exists, wires
 * its fields and sets every Text field to "?" so Priced can spot the labels the store wrote. One
 * frame then starts the shop. Purchases are finished through
 * UnityPurchasing.CompletePurchaseForTest, and Owned flattens the resulting flags into a
 * comparable string.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
	/// <summary>
	/// Nine fixed flags plus Car2 through Car16, since Range(2, 15) runs 2..16, make 24 keys.
	/// TotalScore is not among them, so money packs never show in Owned.
	/// </summary>
	static readonly string[] Keys = new[] { "NoAdsPurchase", "AllModesDB", "AllLevelsDB", "AllCarsDB", "PurchaseCarPack1", "PurchaseCarPack2",
		"PurchaseCarPack3", "PurchaseCarPack4", "PurchaseCarPackFull" }.Concat(Enumerable.Range(2, 15).Select(n => "Car" + n)).ToArray();

	/// <summary>The ownership flags that are set, in a fixed order ("TotalScore" aside).</summary>
	static string Owned() => string.Join(",", Keys.Where(k => PlayerPrefs.GetInt(k) != 0).Select(k => k + "=" + PlayerPrefs.GetInt(k)));

	/// <summary>The price labels the store wrote (each starts as the placeholder "?").</summary>
	static string Priced(INAPP s) => string.Join(",", typeof(INAPP).GetFields().Where(f => f.FieldType == typeof(Text)
		&& ((Text)f.GetValue(s)).text != "?").Select(f => f.Name + "=" + ((Text)f.GetValue(s)).text));

	static GameObject Btn(string name)
	{
		// Created inactive so Buttons can tell whether the store switched it on; a new Button
		// starts interactable.
		var g = new GameObject(name);
		g.AddComponent<Button>();
		g.SetActive(false);
		return g;
	}

	/// <summary>The shop of the menu scene, wired as the Inspector would, started by one frame.</summary>
	static INAPP Store(RuntimePlatform platform, int scene, params string[] scenes)
	{
		// Platform and scene are set before the shop exists because product ids such as
		// UnlockToyo86_id resolve per platform, as the restore test checks.
		Application.platform = platform;
		EngineHost.SetScenes(scene, scenes);
		var s = Script<INAPP>("Shop", i =>
		{
			i.NoAdsBuyBtn = Btn("NoAds");
			i.UnlockAllLevelsBtn = Btn("AllLevels");
			i.UnlockAllCarsBtn = Btn("AllCars");
			i.MM = new GameObject("MainMenu").AddComponent<MainMenu>();
			LessonScene.Wire(i, i.gameObject);
			foreach (var f in typeof(INAPP).GetFields().Where(f => f.FieldType == typeof(Text)))
				((Text)f.GetValue(i)).text = "?";
		});
		EngineHost.Frame(0.02f);
		return s;
	}

	static INAPP Menu(RuntimePlatform platform = RuntimePlatform.Android) => Store(platform, 0, "NewMenu", "Carselection");

	/// <summary>
	/// Six values: active, then interactable, for NoAds, AllLevels and AllCars in turn.
	/// </summary>
	static bool[] Buttons(INAPP s) => new[] { s.NoAdsBuyBtn, s.UnlockAllLevelsBtn, s.UnlockAllCarsBtn }
		.SelectMany(b => new[] { b.activeSelf, b.GetComponent<Button>().interactable }).ToArray();

	[Fact]
	public void MenuStoreShowsItsOffersPricesThemAndUnlocksOnlyACompletedPurchase()
	{
		INAPP s = Menu();

		Assert.Equal(INAPP.UnlockToyo86_id_Android, INAPP.UnlockToyo86_id);
		Assert.Equal(new[] { true, true, true, true, true, true }, Buttons(s));
		// In the menu scene every Text field but four gets a price, and UnlockAllLevelsText is one
		// of the four.
		Assert.Equal(typeof(INAPP).GetFields().Count(f => f.FieldType == typeof(Text)) - 4, Priced(s).Split(',').Length);
		Assert.DoesNotContain("UnlockAllLevelsText", Priced(s));
		// Toyo86_P was written, with empty text.
		Assert.Contains("Toyo86_P=,", Priced(s));

		// A click only starts the purchase; nothing is owned until the completion returns
		// Complete.
		s.UnlockToyo86_id_Product_Click();
		Assert.Equal("", Owned());

		Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.CompletePurchaseForTest(INAPP.UnlockToyo86_id));
		Assert.Equal("Car2=1", Owned());
	}

	[Fact]
	public void OwnedItemsGreyOutTheirMenuButtons()
	{
		// These flags are set before the store starts, so its first frame hides and disables all
		// three buttons.
		foreach (string k in new[] { "NoAdsPurchase", "AllLevelsDB", "AllCarsDB" }) PlayerPrefs.SetInt(k, 1);

		Assert.Equal(new[] { false, false, false, false, false, false }, Buttons(Menu()));
	}

	[Fact]
	public void OutsideTheMenuSceneButtonsAreLeftAndOnlyTheInGameShopIsPriced()
	{
		INAPP s = Store(RuntimePlatform.Android, 1, "NewMenu", "Level1");

		// Outside scene 0 the buttons keep their initial state: hidden but still interactable.
		Assert.Equal(new[] { false, true, false, true, false, true }, Buttons(s));
		Assert.Equal("NoAdsText=,MoneyPack_1_Text=,MoneyPack_2_Text=,MoneyPack_3_Text=,MoneyPack_4_Text=,MoneyPack_4Copy_Text=," +
			"MoneyPack_3Copy_Text=,Camry_Text=,MayBach_Text=,Hatchback_Text=,YellowCar_Text=,BlackCar_Text=,BlueCar_Text=", Priced(s));
	}

	[Fact]
	public void EachCompletedProductUnlocksExactlyItsOwnItems()
	{
		INAPP s = Menu();
		var products = new (string id, string flags, int money)[]
		{
			(INAPP.NoAdsid, "NoAdsPurchase=1", 0), (INAPP.UnlockAllModes_id, "AllModesDB=1", 0),
			(INAPP.UnlockAllLevels_id, "AllLevelsDB=1", 0), (INAPP.UnlockAllCars_id, "AllCarsDB=1,PurchaseCarPackFull=1", 0),
			(INAPP.UnlockCarsPack1_id, "PurchaseCarPack1=1", 0), (INAPP.UnlockCarsPack2_id, "PurchaseCarPack2=1", 0),
			(INAPP.UnlockCarsPack3_id, "PurchaseCarPack3=1", 0), (INAPP.UnlockCarsPack4_id, "PurchaseCarPack4=1", 0),
			(INAPP.UnlockToyo86_id, "Car2=1", 0), (INAPP.UnlockCamry_id, "Car3=1", 0), (INAPP.UnlockHatchback_id, "Car4=1", 0),
			(INAPP.UnlockMayBach_id, "Car5=1", 0), (INAPP.UnlockYellowCar_id, "Car6=1", 0), (INAPP.UnlockSilverCar_id, "Car7=1", 0),
			(INAPP.UnlockBlackCar_id, "Car8=1", 0), (INAPP.UnlockBlueCar_id, "Car9=1", 0), (INAPP.Unlocksedan_id, "Car10=1", 0),
			(INAPP.Unlockvan_id, "Car11=1", 0), (INAPP.Unlockcompact4_id, "Car12=1", 0), (INAPP.Unlockpickup_id, "Car13=1", 0),
			(INAPP.Unlocksuv_id, "Car14=1", 0), (INAPP.Unlocktruck_id, "Car15=1", 0), (INAPP.Unlockcamryred_id, "Car16=1", 0),
			(INAPP.MoneyPack_1_id, "", 10000), (INAPP.MoneyPack_2_id, "", 25000), (INAPP.MoneyPack_3_id, "", 50000),
			(INAPP.MoneyPack_4_id, "", 75000), (INAPP.MoneyPack_5_id, "", 100000),
		};
		foreach (var p in products)
		{
			// Each product starts from cleared prefs, a balance of 5, the car-pack panel shown and
			// the levels button enabled.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("TotalScore", 5);
			s.CarPackagesPack.SetActive(true);
			s.UnlockAllLevelsBtn.GetComponent<Button>().interactable = true;

			UnityPurchasing.CompletePurchaseForTest(p.id);

			Assert.Equal(p.flags, Owned());
			// Money packs add their amount; for example, MoneyPack_3 leaves 5 + 50000 = 50005.
			Assert.Equal(5 + p.money, PlayerPrefs.GetInt("TotalScore"));
			// Only the four single pack products hide the pack panel. The full unlock's flags
			// begin with AllCarsDB, so its panel stays shown.
			Assert.Equal(p.flags.StartsWith("PurchaseCarPack"), !s.CarPackagesPack.activeSelf);
			Assert.Equal(p.flags == "AllLevelsDB=1", !s.UnlockAllLevelsBtn.GetComponent<Button>().interactable);
		}
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, true, 1)]
	[InlineData(RuntimePlatform.WindowsEditor, true, 0)]
	[InlineData(RuntimePlatform.Android, false, 0)]
	public void RestoreClearsOwnedItemsOnAppleAndEditorAndAsksOnlyAppleStore(RuntimePlatform platform, bool clears, int asks)
	{
		INAPP s = Menu(platform);
		Assert.Equal(platform == RuntimePlatform.IPhonePlayer ? INAPP.Unlockcamryred_id_ios : INAPP.Unlockcamryred_id_Android,
			INAPP.Unlockcamryred_id);
		// Every key not ending in DB is marked owned, NoAdsPurchase included.
		foreach (string k in Keys.Where(k => !k.EndsWith("DB"))) PlayerPrefs.SetInt(k, 1);
		string owned = Owned();

		s.RestorePurchases();

		Assert.Equal(clears ? "" : owned, Owned());
		// restoreRequests counts restore calls sent to the store: one on iPhone and none on the
		// other platforms.
		Assert.Equal(asks, UnityPurchasing.restoreRequests);
	}
}
