/*
 * Polls saved purchase flags in PlayerPrefs every frame and shows, hides or locks the store button
 * this component sits on, choosing which rule applies by the GameObject's name. Pack buttons
 * vanish once their purchase is recorded. Per-car buttons become non-interactable in the
 * CarSelection scene, and are hidden in any other scene, once a covering pack, the full pack or
 * the car's own flag is set. Because the checks repeat each frame, a purchase recorded elsewhere
 * takes effect on the next frame without any call into this script. A key never written reads as
 * 0, so every item counts as unpurchased until its flag is exactly 1.
 */
using UnityEngine;

/// <summary>
/// One script is shared by many buttons; a GameObject whose name matches none of the branches below
/// is left untouched.
/// </summary>
public class CarPacksBtnController : MonoBehaviour {

		
		// Update is called once per frame
		void Update () {
				// Pack button: hidden when packs 1, 2 and 3 are all bought, or when the full pack
				// is. Nothing here reactivates it, so it stays hidden even if the flags are later
				// cleared.
				if (gameObject.name == "CarPacks") {
			// All three flags must equal 1. For example, packs 1 and 2 bought with pack 3 at 0
			// keeps the button visible unless PurchaseCarPackFull is 1.
			if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2") == 1  && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 )
			{
				
				this.gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetInt("PurchaseCarPackFull")==1)
			{
				this.gameObject.SetActive(false);
			}
				}
				
				else if (gameObject.name == "NoAds") 
				{
						// The else branch below restores the button, so setting NoAdsPurchase to
						// anything other than 1 makes it usable again.
						if(PlayerPrefs.GetInt("NoAdsPurchase")==1)
						{
								// The scene name decides between locking and hiding: under
								// CarSelection the button keeps its place but cannot be clicked,
								// while in other scenes it disappears.
								if(Application.loadedLevelName=="CarSelection"){
								// Requires a UnityEngine.UI Button on the same object; the lookup
								// is repeated on every frame.
								GetComponent<UnityEngine.UI.Button>().interactable=false;
						}
								else
										this.gameObject.SetActive(false);
						}
						else{
								if(Application.loadedLevelName=="CarSelection"){
								GetComponent<UnityEngine.UI.Button>().interactable=true;
						}
						else
								this.gameObject.SetActive(true);
					}
				}
				else if (gameObject.name == "LimitedOffer") 
				{
						// This button is tied only to PurchaseCarPack4 and is shown again whenever
						// that flag is not 1.
						if(PlayerPrefs.GetInt("PurchaseCarPack4")==1)
						{
				
								this.gameObject.SetActive(false);
						}
						else
								this.gameObject.SetActive(true);
				}
				// A new if starts here, so the name is tested again, but since the names are
				// distinct, at most one branch in the file acts per frame.
				if (gameObject.name == "Toyo86") {
						// Each car is owned if its pack flag, the full pack flag or its own CarN
						// flag is 1. Pack 1 covers Car2 to Car6, pack 2 covers Car7 to Car11, and
						// pack 3 covers Car12 to Car16.
						if (PlayerPrefs.GetInt ("PurchaseCarPack1") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car2") == 1) {
								// Owned: CarSelection keeps the button visible but unclickable;
								// any other scene hides it.
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								// Not owned: the button is turned back on every frame, which also
								// reverses a lock if a flag is reset to anything other than 1.
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "Camry") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack1") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car3") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "MayBach") {
						// MayBach reads Car5 while the later Hatchback branch reads Car4, so look
						// up each car's key by name, not by branch position.
						if (PlayerPrefs.GetInt ("PurchaseCarPack1") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car5") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "Hatchback") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack1") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car4") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				}
				else if (gameObject.name == "YellowCar") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack1") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car6") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "SilverCar") {
						// From here, pack 2 replaces pack 1 as the covering purchase, for Car7
						// through Car11.
						if (PlayerPrefs.GetInt ("PurchaseCarPack2") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car7") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "BlackCar") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack2") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car8") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "BlueCar") {
						// BlueCar is also covered by PurchaseCarPack4, the flag that hides
						// LimitedOffer, so that purchase unlocks it without pack 2.
						if (PlayerPrefs.GetInt ("PurchaseCarPack2") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("PurchaseCarPack4") == 1 || PlayerPrefs.GetInt ("Car9") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "Sedan") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack2") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car10") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				}
				else if (gameObject.name == "Van") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack2") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car11") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				}
				else if (gameObject.name == "Compact4") {
						// Compact4 starts the pack 3 group but, unlike the next three cars, is not
						// covered by PurchaseCarPack4.
						if (PlayerPrefs.GetInt ("PurchaseCarPack3") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("Car12") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "PickUp_3C") {
						// PickUp_3C, SUV_1A, Truck_1 and CamryRed accept PurchaseCarPack4 as well
						// as pack 3, so with BlueCar that flag unlocks five cars.
						if (PlayerPrefs.GetInt ("PurchaseCarPack3") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("PurchaseCarPack4") == 1 || PlayerPrefs.GetInt ("Car13") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "SUV_1A") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack3") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("PurchaseCarPack4") == 1 || PlayerPrefs.GetInt ("Car14") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "Truck_1") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack3") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("PurchaseCarPack4") == 1 || PlayerPrefs.GetInt ("Car15") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				} else if (gameObject.name == "CamryRed") {
						if (PlayerPrefs.GetInt ("PurchaseCarPack3") == 1 || PlayerPrefs.GetInt ("PurchaseCarPackFull") == 1 || PlayerPrefs.GetInt ("PurchaseCarPack4") == 1 || PlayerPrefs.GetInt ("Car16") == 1) {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = false;
								} else
										this.gameObject.SetActive (false);
						} else {
								if (Application.loadedLevelName == "CarSelection") {
										GetComponent<UnityEngine.UI.Button> ().interactable = true;
								} else
										this.gameObject.SetActive (true);
						}
				}
		
}
}
