using UnityEngine;

/// <summary>
/// Saves what a completed store purchase unlocks; INAPP calls one method per product. The pack and
/// car flags are the ones CarPacksBtnController and Tutorial read, with CarN in showroom order
/// (Toyo86 is Car2, CamryRed is Car16); money packs add to TotalScore.
/// </summary>
public class MainMenu : MonoBehaviour {

	public void PurchaseCarPack1()
	{
		PlayerPrefs.SetInt ("PurchaseCarPack1", 1);
	}

	public void PurchaseCarPack2()
	{
		PlayerPrefs.SetInt ("PurchaseCarPack2", 1);
	}

	public void PurchaseCarPack3()
	{
		PlayerPrefs.SetInt ("PurchaseCarPack3", 1);
	}

	public void PurchaseCarPack4()
	{
		PlayerPrefs.SetInt ("PurchaseCarPack4", 1);
	}

	public void PurchaseCarPackFull()
	{
		PlayerPrefs.SetInt ("PurchaseCarPackFull", 1);
		// INAPP.Start reads AllCarsDB to grey out the all-cars button.
		PlayerPrefs.SetInt ("AllCarsDB", 1);
	}

	public void Toyo86()
	{
		PlayerPrefs.SetInt ("Car2", 1);
	}

	public void Camry()
	{
		PlayerPrefs.SetInt ("Car3", 1);
	}

	public void Hatchback()
	{
		PlayerPrefs.SetInt ("Car4", 1);
	}

	public void MayBach()
	{
		PlayerPrefs.SetInt ("Car5", 1);
	}

	public void YellowCar()
	{
		PlayerPrefs.SetInt ("Car6", 1);
	}

	public void SilverCar()
	{
		PlayerPrefs.SetInt ("Car7", 1);
	}

	public void BlackCar()
	{
		PlayerPrefs.SetInt ("Car8", 1);
	}

	public void BlueCar()
	{
		PlayerPrefs.SetInt ("Car9", 1);
	}

	public void Sedan()
	{
		PlayerPrefs.SetInt ("Car10", 1);
	}

	public void Van()
	{
		PlayerPrefs.SetInt ("Car11", 1);
	}

	public void Compact4()
	{
		PlayerPrefs.SetInt ("Car12", 1);
	}

	public void PickUp_3C()
	{
		PlayerPrefs.SetInt ("Car13", 1);
	}

	public void SUV_1A()
	{
		PlayerPrefs.SetInt ("Car14", 1);
	}

	public void Truck_1()
	{
		PlayerPrefs.SetInt ("Car15", 1);
	}

	public void CamryRed()
	{
		PlayerPrefs.SetInt ("Car16", 1);
	}

	public void TenThousands()
	{
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 10000);
	}

	public void TwentyFiveThousands()
	{
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 25000);
	}

	public void FiftyThousands()
	{
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 50000);
	}

	public void SeventyFiveThousands()
	{
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 75000);
	}

	public void HundredThousands()
	{
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 100000);
	}
}
