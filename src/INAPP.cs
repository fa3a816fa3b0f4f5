/*
 * Sells in-app products through Unity Purchasing and turns completed purchases into saved
 * PlayerPrefs flags or calls on MM. Awake copies one platform's table of product IDs into the
 * shared static ID fields. Start registers all 28 products with the purchasing system and sets the
 * menu buttons from saved flags. OnInitialized keeps the controller references and writes
 * localized prices into the UI labels. Button handlers go through BuyProductID to the store, which
 * answers asynchronously in ProcessPurchase, where the product ID is matched and the unlock
 * recorded, or in OnPurchaseFailed. RestorePurchases clears saved unlock flags and, on Apple
 * platforms, asks the store to replay past purchases through ProcessPurchase.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
/// <summary>
/// Implements IStoreListener so that UnityPurchasing.Initialize(this, builder) can deliver the
/// initialization and purchase callbacks below to this instance.
/// </summary>
public class INAPP : MonoBehaviour, IStoreListener
{
		/// <summary>
		/// Static, so it outlives scene loads and is shared by every INAPP instance. It is set only
		/// in OnInitialized, and Start checks it to avoid starting initialization a second time.
		/// </summary>
		private static IStoreController m_StoreController;          // The Unity Purchasing system.
		/// <summary>
		/// Assigned together with m_StoreController. IsInitialized needs both to be set, and
		/// RestorePurchases takes the Apple extension from it.
		/// </summary>
		private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

		/// <summary>
		/// Product IDs for iOS, copied by Awake into the unsuffixed fields when running on iPhone.
		/// AddProduct gets no separate store IDs, so each string is both the generic ID and the
		/// store-specific ID.
		/// </summary>
		public static string NoAdsid_ios="com.briremex.drivingschool2016.modern.simulator.removeads";
		public static string UnlockAllModes_id_ios="com.briremex.drivingschool2016.modern.simulator.allmodes";
		public static string UnlockAllLevels_id_ios="com.briremex.drivingschool2016.modern.simulator.unlockalllevels";
		public static string UnlockAllCars_id_ios="com.briremex.drivingschool2016.modern.simulator.allcars";

		/// <summary>
		/// iOS money pack IDs; InitializePurchasing registers these as Consumable, so they can be
		/// bought any number of times.
		/// </summary>
		public static string MoneyPack_1_id_ios="com.briremex.drivingschool2016.modern.simulator.pack1";
		public static string MoneyPack_2_id_ios="com.briremex.drivingschool2016.modern.simulator.pack2";
	    public static string MoneyPack_3_id_ios="com.briremex.drivingschool2016.modern.simulator.pack3";
		public static string MoneyPack_4_id_ios="com.briremex.drivingschool2016.modern.simulator.pack4";
		public static string MoneyPack_5_id_ios="com.briremex.drivingschool2016.modern.simulator.pack5";


		/// <summary>
		/// iOS IDs for car packs and single cars, all registered as NonConsumable. ProcessPurchase
		/// compares IDs ordinally and case-sensitively, so each string has to match the store entry
		/// character for character.
		/// </summary>
		public static string UnlockCarsPack1_id_ios="com.briremex.drivingschool2016.modern.simulator.carspack1";
		public static string UnlockCarsPack2_id_ios="com.briremex.drivingschool2016.modern.simulator.carspack2";
		public static string UnlockCarsPack3_id_ios="com.briremex.drivingschool2016.modern.simulator.carspack3";
		public static string UnlockCarsPack4_id_ios="com.briremex.drivingschool2016.modern.simulator.carspack4";
		public static string UnlockToyo86_id_ios="com.briremex.drivingschool2016.modern.simulator.toyo86";
		public static string UnlockCamry_id_ios="com.briremex.drivingschool2016.modern.simulator.camry";
		public static string UnlockMayBach_id_ios="com.briremex.drivingschool2016.modern.simulator.maybach";
		public static string UnlockHatchback_id_ios="com.briremex.drivingschool2016.modern.simulator.hatchback";
		public static string UnlockYellowCar_id_ios="com.briremex.drivingschool2016.modern.simulator.yellowcar";
		public static string UnlockSilverCar_id_ios="com.briremex.drivingschool2016.modern.simulator.silvercar";
		public static string UnlockBlackCar_id_ios="com.briremex.drivingschool2016.modern.simulator.blackcar";
		public static string UnlockBlueCar_id_ios="com.briremex.drivingschool2016.modern.simulator.bluecar";
		public static string Unlocksedan_id_ios="com.briremex.drivingschool2016.modern.simulator.sedan";
		public static string Unlockvan_id_ios="com.briremex.drivingschool2016.modern.simulator.van";
		public static string Unlockcompact4_id_ios="com.briremex.drivingschool2016.modern.simulator.compact4";
		public static string Unlockpickup_id_ios="com.briremex.drivingschool2016.modern.simulator.pickup";
		public static string Unlocksuv_id_ios="com.briremex.drivingschool2016.modern.simulator.suv";
		public static string Unlocktruck_id_ios="com.briremex.drivingschool2016.modern.simulator.truck_1";
		public static string Unlockcamryred_id_ios="com.briremex.drivingschool2016.modern.simulator.camryred";


		/// <summary>
		/// Active IDs that the rest of the class reads. Awake fills them for Android, iPhone and
		/// the Windows editor; on any other platform Awake assigns none of them. Being static, one
		/// set is shared by all instances, and each Awake writes it again.
		/// </summary>
		public static string NoAdsid;
		public static string UnlockAllModes_id;
		public static string UnlockAllLevels_id;
		public static string UnlockAllCars_id;

		public static string UnlockCarsPack1_id;
		public static string UnlockCarsPack2_id;
		public static string UnlockCarsPack3_id;
		public static string UnlockCarsPack4_id;
		public static string UnlockToyo86_id;
		public static string UnlockCamry_id;
		public static string UnlockMayBach_id;
		public static string UnlockHatchback_id;
		public static string UnlockYellowCar_id;
		public static string UnlockSilverCar_id;
		public static string UnlockBlackCar_id;
		public static string UnlockBlueCar_id;
		public static string Unlocksedan_id;
		public static string Unlockvan_id;
		public static string Unlockcompact4_id;
		public static string Unlockpickup_id;
		public static string Unlocksuv_id;
		public static string Unlocktruck_id;
		public static string Unlockcamryred_id;

		/// <summary>
		/// Active money pack IDs, registered as Consumable and matched last in ProcessPurchase.
		/// </summary>
		public static string MoneyPack_1_id;
		public static string MoneyPack_2_id;
	    public static string MoneyPack_3_id;
		public static string MoneyPack_4_id;
		public static string MoneyPack_5_id;

		/// <summary>
		/// Android product IDs, used by Awake both on Android devices and in the Windows editor.
		/// </summary>
		public static string NoAdsid_Android = "com.velnerel.drivingschool.cardriver2016.test.removeads";
		public static string UnlockAllModes_id_Android = "com.velnerel.drivingschool.cardriver2016.test.allmodes";
		public static string UnlockAllLevels_id_Android = "com.velnerel.drivingschool.cardriver2016.test.alllevels";
		public static string UnlockAllCars_id_Android = "com.velnerel.drivingschool.cardriver2016.test.allcars";


		
		public static string UnlockCarsPack1_id_Android = "com.velnerel.drivingschool.cardriver2016.test.carspack1";
		public static string UnlockCarsPack2_id_Android = "com.velnerel.drivingschool.cardriver2016.test.carspack2";
		public static string UnlockCarsPack3_id_Android = "com.velnerel.drivingschool.cardriver2016.test.carspack3";
		public static string UnlockCarsPack4_id_Android = "com.velnerel.drivingschool.cardriver2016.test.carspack4";
		public static string UnlockToyo86_id_Android = "com.velnerel.drivingschool.cardriver2016.test.toyo86";
		public static string UnlockCamry_id_Android = "com.velnerel.drivingschool.cardriver2016.test.camry";
		public static string UnlockMayBach_id_Android= "com.velnerel.drivingschool.cardriver2016.test.maybach";
		public static string UnlockHatchback_id_Android = "com.velnerel.drivingschool.cardriver2016.test.hatchback";
		public static string UnlockYellowCar_id_Android = "com.velnerel.drivingschool.cardriver2016.test.yellowcar";
		public static string UnlockSilverCar_id_Android = "com.velnerel.drivingschool.cardriver2016.test.silvercar";
		public static string UnlockBlackCar_id_Android = "com.velnerel.drivingschool.cardriver2016.test.blackcar";
		public static string UnlockBlueCar_id_Android = "com.velnerel.drivingschool.cardriver2016.test.bluecar";
		public static string Unlocksedan_id_Android= "com.velnerel.drivingschool.cardriver2016.test.sedan";
		public static string Unlockvan_id_Android = "com.velnerel.drivingschool.cardriver2016.test.van";
		public static string Unlockcompact4_id_Android = "com.velnerel.drivingschool.cardriver2016.test.compact4";
		public static string Unlockpickup_id_Android = "com.velnerel.drivingschool.cardriver2016.test.pickup";
		public static string Unlocksuv_id_Android = "com.velnerel.drivingschool.cardriver2016.test.suv";
		public static string Unlocktruck_id_Android = "com.velnerel.drivingschool.cardriver2016.test.truck_1";
		public static string Unlockcamryred_id_Android = "com.velnerel.drivingschool.cardriver2016.test.camryred";

		
		public static string MoneyPack_1_id_Android = "com.velnerel.drivingschool.cardriver2016.test.pack1";
		public static string MoneyPack_2_id_Android = "com.velnerel.drivingschool.cardriver2016.test.pack2";
		public static string MoneyPack_3_id_Android = "com.velnerel.drivingschool.cardriver2016.test.pack3";
		public static string MoneyPack_4_id_Android = "com.velnerel.drivingschool.cardriver2016.test.pack4";
		public static string MoneyPack_5_id_Android = "com.velnerel.drivingschool.cardriver2016.test.pack5";




		/// <summary>
		/// Menu buttons. Start touches them only when the loaded scene is NewMenu, and
		/// ProcessPurchase touches UnlockAllLevelsBtn under the same condition.
		/// </summary>
		public GameObject NoAdsBuyBtn;
		public GameObject UnlockAllLevelsBtn;
		public GameObject UnlockAllCarsBtn;
		/// <summary>
		/// Hidden by every car pack branch in ProcessPurchase, whatever scene is loaded, so it has
		/// to be assigned wherever a pack purchase can complete.
		/// </summary>
		public GameObject CarPackagesPack;
		/// <summary>
		/// Receives the unlock call for every product except NoAds, AllModes and AllLevels, which
		/// ProcessPurchase handles with PlayerPrefs directly.
		/// </summary>
		public MainMenu MM;
		

		/// <summary>
		/// Written on every OnInitialized call, in any scene.
		/// </summary>
		public Text NoAdsText;

		public Text UnlockAllLevelsText;
	    public Text UnlockAllCarsText;
		/// <summary>
		/// Money pack price labels. Packs 1 to 4 are written in both branches of OnInitialized;
		/// MoneyPack_5_Text is written only when scene index 0 is loaded.
		/// </summary>
		public Text MoneyPack_1_Text;
		public Text MoneyPack_2_Text;
		public Text MoneyPack_3_Text;
		public Text MoneyPack_4_Text;
		public Text MoneyPack_5_Text;
		
		/// <summary>
		/// Second labels for packs 3 and 4, written only when a scene other than index 0 is loaded.
		/// </summary>
		public Text MoneyPack_4Copy_Text;
		public Text MoneyPack_3Copy_Text;

		/// <summary>
		/// Car price labels. In scene index 0 all of them are written; in other scenes only the
		/// Camry, MayBach, Hatchback, YellowCar, BlackCar and BlueCar labels are.
		/// </summary>
		public Text Toyo86_Text;
		public Text Camry_Text;
		public Text MayBach_Text;
		public Text Hatchback_Text;
		public Text YellowCar_Text;
		public Text SilverCar_Text;
		public Text Sedan_Text;
		public Text Van_Text;
		public Text Compact4_Text;
		public Text PickUp_3C_Text;
		public Text SUV_1A_Text;
		public Text Truck_1_Text;
		public Text BlackCar_Text;
		public Text BlueCar_Text;
		/// <summary>
		/// Car pack and full pack price labels, written only in scene index 0.
		/// </summary>
		public Text CarPack1_Text;
		public Text CarPack2_Text;
		public Text CamryRed_Text;

		public Text CarPack3_Text;
		public Text CarPackFull_Text;
		public Text CarPack4_Text;


		/// <summary>
		/// A second price label per car, written only in scene index 0. It gets the price string
		/// directly rather than concatenated with an empty string.
		/// </summary>
		public Text Toyo86_P;
		public Text Camry_P;
		public Text MayBach_P;
		public Text Hatchback_P;
		public Text YellowCar_P;
		public Text SilverCar_P;
		public Text Sedan_P;
		public Text Van_P;
		public Text Compact4_P;
		public Text PickUp_3C_P;
		public Text SUV_1A_P;
		public Text Truck_1_P;
		public Text BlackCar_P;
		public Text BlueCar_P;
		public Text CamryRed_P;
  


	/// <summary>
	/// Runs before Start, so the active IDs already hold values when Start calls
	/// InitializePurchasing. Each branch copies the same 28 IDs in the same grouping.
	/// </summary>
	void Awake()
	{
		if (Application.platform == RuntimePlatform.Android) // Android
		{
		NoAdsid=NoAdsid_Android;
		UnlockAllModes_id=UnlockAllModes_id_Android;
		UnlockAllLevels_id=UnlockAllLevels_id_Android;
		UnlockAllCars_id = UnlockAllCars_id_Android;

		UnlockCarsPack1_id=UnlockCarsPack1_id_Android;
		UnlockCarsPack2_id=UnlockCarsPack2_id_Android;
		UnlockCarsPack3_id=UnlockCarsPack3_id_Android;
		UnlockCarsPack4_id=UnlockCarsPack4_id_Android;
		UnlockToyo86_id=UnlockToyo86_id_Android;
		UnlockCamry_id=UnlockCamry_id_Android;
		UnlockMayBach_id=UnlockMayBach_id_Android;
		UnlockHatchback_id=UnlockHatchback_id_Android;
		UnlockYellowCar_id=UnlockYellowCar_id_Android;
		UnlockSilverCar_id=UnlockSilverCar_id_Android;
		UnlockBlackCar_id=UnlockBlackCar_id_Android;
		UnlockBlueCar_id=UnlockBlueCar_id_Android;
		Unlocksedan_id=Unlocksedan_id_Android;
		Unlockvan_id=Unlockvan_id_Android;
		Unlockcompact4_id=Unlockcompact4_id_Android;
		Unlockpickup_id=Unlockpickup_id_Android;
		Unlocksuv_id=Unlocksuv_id_Android;
		Unlocktruck_id=Unlocktruck_id_Android;
		Unlockcamryred_id=Unlockcamryred_id_Android;



        MoneyPack_1_id=MoneyPack_1_id_Android;
		MoneyPack_2_id=MoneyPack_2_id_Android;
		MoneyPack_3_id=MoneyPack_3_id_Android;
		MoneyPack_4_id=MoneyPack_4_id_Android;
		MoneyPack_5_id=MoneyPack_5_id_Android;

		}
		
		else if (Application.platform == RuntimePlatform.IPhonePlayer) // ios
		{
		NoAdsid=NoAdsid_ios;
		
		UnlockAllModes_id=UnlockAllModes_id_ios;
		UnlockAllLevels_id=UnlockAllLevels_id_ios;
		UnlockAllCars_id = UnlockAllCars_id_ios;
		
		

		 UnlockCarsPack1_id =  UnlockCarsPack1_id_ios;
		 UnlockCarsPack2_id =  UnlockCarsPack2_id_ios;
		 UnlockCarsPack3_id =  UnlockCarsPack3_id_ios;
		 UnlockCarsPack4_id =  UnlockCarsPack4_id_ios;
		 UnlockToyo86_id  = UnlockToyo86_id_ios;
		 UnlockCamry_id  = UnlockCamry_id_ios;
		 UnlockMayBach_id  = UnlockMayBach_id_ios;
		 UnlockHatchback_id  =UnlockHatchback_id_ios;
		 UnlockYellowCar_id  = UnlockYellowCar_id_ios;
		 UnlockSilverCar_id =  UnlockSilverCar_id_ios;
		 UnlockBlackCar_id =  UnlockBlackCar_id_ios;
		 UnlockBlueCar_id  = UnlockBlueCar_id_ios;
		 Unlocksedan_id  = Unlocksedan_id_ios;
		 Unlockvan_id  = Unlockvan_id_ios;
		 Unlockcompact4_id  = Unlockcompact4_id_ios;
		 Unlockpickup_id  =Unlockpickup_id_ios;
		 Unlocksuv_id =  Unlocksuv_id_ios;
		 Unlocktruck_id  = Unlocktruck_id_ios;
		 Unlockcamryred_id = Unlockcamryred_id_ios;

		
		
		MoneyPack_1_id=MoneyPack_1_id_ios;
		MoneyPack_2_id=MoneyPack_2_id_ios;
		MoneyPack_3_id=MoneyPack_3_id_ios;
		MoneyPack_4_id=MoneyPack_4_id_ios;
		MoneyPack_5_id=MoneyPack_5_id_ios;
		

		}
		
		else if (Application.platform == RuntimePlatform.WindowsEditor)  // Editor
		{
			
		// The editor uses the Android table, so a Windows editor session registers the same
		// product strings as an Android build.
		NoAdsid=NoAdsid_Android;
		UnlockAllModes_id=UnlockAllModes_id_Android;
		UnlockAllLevels_id=UnlockAllLevels_id_Android;
		UnlockAllCars_id = UnlockAllCars_id_Android;
		
		UnlockCarsPack1_id=UnlockCarsPack1_id_Android;
		UnlockCarsPack2_id=UnlockCarsPack2_id_Android;
		UnlockCarsPack3_id=UnlockCarsPack3_id_Android;
		UnlockCarsPack4_id=UnlockCarsPack4_id_Android;
		UnlockToyo86_id=UnlockToyo86_id_Android;
		UnlockCamry_id=UnlockCamry_id_Android;
		UnlockMayBach_id=UnlockMayBach_id_Android;
		UnlockHatchback_id=UnlockHatchback_id_Android;
		UnlockYellowCar_id=UnlockYellowCar_id_Android;
		UnlockSilverCar_id=UnlockSilverCar_id_Android;
		UnlockBlackCar_id=UnlockBlackCar_id_Android;
		UnlockBlueCar_id=UnlockBlueCar_id_Android;
		Unlocksedan_id=Unlocksedan_id_Android;
		Unlockvan_id=Unlockvan_id_Android;
		Unlockcompact4_id=Unlockcompact4_id_Android;
		Unlockpickup_id=Unlockpickup_id_Android;
		Unlocksuv_id=Unlocksuv_id_Android;
		Unlocktruck_id=Unlocktruck_id_Android;
		Unlockcamryred_id=Unlockcamryred_id_Android;
		
	
		
		MoneyPack_1_id=MoneyPack_1_id_Android;
		MoneyPack_2_id=MoneyPack_2_id_Android;
		MoneyPack_3_id=MoneyPack_3_id_Android;
		MoneyPack_4_id=MoneyPack_4_id_Android;
		MoneyPack_5_id=MoneyPack_5_id_Android;
		}
	}
	
	
	/// <summary>
	/// The guard on the static controller means a later INAPP instance, for example after a scene
	/// reload, does not initialize again. OnInitialized is then not triggered from here, so this
	/// instance's price labels are only written if OnInitialized runs for it.
	/// </summary>
	void Start()
	{
		// If we haven't set up the Unity Purchasing reference
		if (m_StoreController == null)
		{
			// Begin to configure our connection to Purchasing
			InitializePurchasing();
		}

			//NO ADS
			if(PlayerPrefs.GetInt("NoAdsPurchase")==1)
			{
				// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the
				// else branch. A bought item keeps its button visible but makes it unclickable.
				if (Application.loadedLevelName == "NewMenu")
				{
					
					NoAdsBuyBtn.GetComponent<Button>().interactable=false;
					
				}
				
			}
			else
			{
				if (Application.loadedLevelName == "NewMenu")
				{
					// Not yet bought: the button is made active so the offer can be tapped.
					NoAdsBuyBtn.SetActive(true);
				}
				
			}
			
		
		//AF LEVELS
		if(PlayerPrefs.GetInt("AllLevelsDB")==1)
		{
				// AllLevelsDB is written as 1 by ProcessPurchase, which also disables this button
				// at once if the purchase completes while NewMenu is open.
				if (Application.loadedLevelName == "NewMenu")
				{
					
							UnlockAllLevelsBtn.GetComponent<Button>().interactable=false;
					
				}
				
		}
		else
		{
				if (Application.loadedLevelName == "NewMenu")
				{
					UnlockAllLevelsBtn.SetActive(true);
				}
				
		}

		// Same pattern, keyed on AllCarsDB. Nothing in this class writes AllCarsDB; buying the
		// all-cars product only calls MM.PurchaseCarPackFull.
		if(PlayerPrefs.GetInt("AllCarsDB")==1)
		{
			if (Application.loadedLevelName == "NewMenu")
			{
				
				UnlockAllCarsBtn.GetComponent<Button>().interactable=false;
				
			}
			
		}
		else
		{
			if (Application.loadedLevelName == "NewMenu")
			{
				UnlockAllCarsBtn.SetActive(true);
			}
			
		}

	}
	
		/// <summary>
		/// Returns at once if already initialized. Otherwise it registers every product and starts
		/// setup, which runs asynchronously. The outcome arrives later through OnInitialized or
		/// OnInitializeFailed, and until then IsInitialized stays false, so buy and restore calls
		/// only log.
		/// </summary>
		public void InitializePurchasing() 
		{
			// If we have already connected to Purchasing ...
			if (IsInitialized())
			{
				// ... we are done here.
				return;
			}
		
			// Create a builder, first passing in a suite of Unity provided stores.
			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		
			// Add a product to sell / restore by way of its identifier, associating the general identifier
			// with its store-specific identifiers.
			builder.AddProduct(NoAdsid, ProductType.NonConsumable);
			// The 23 unlock products are NonConsumable. The store keeps their ownership, which is
			// what lets RestorePurchases get them back.
			builder.AddProduct(UnlockAllModes_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockAllLevels_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockAllCars_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockCarsPack1_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockCarsPack2_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockCarsPack3_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockCarsPack4_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockToyo86_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockCamry_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockMayBach_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockHatchback_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockYellowCar_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockSilverCar_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockBlackCar_id, ProductType.NonConsumable);
			builder.AddProduct(UnlockBlueCar_id, ProductType.NonConsumable);
			builder.AddProduct(Unlocksedan_id, ProductType.NonConsumable);
			builder.AddProduct(Unlockvan_id, ProductType.NonConsumable);
			builder.AddProduct(Unlockcompact4_id, ProductType.NonConsumable);
			builder.AddProduct(Unlockpickup_id, ProductType.NonConsumable);
			builder.AddProduct(Unlocksuv_id, ProductType.NonConsumable);
			builder.AddProduct(Unlocktruck_id, ProductType.NonConsumable);
			builder.AddProduct(Unlockcamryred_id, ProductType.NonConsumable);

			// The five money packs are Consumable. Each purchase reaches ProcessPurchase once and
			// can be repeated.
			builder.AddProduct(MoneyPack_1_id, ProductType.Consumable);
			builder.AddProduct(MoneyPack_2_id, ProductType.Consumable);
			builder.AddProduct(MoneyPack_3_id, ProductType.Consumable);
			builder.AddProduct(MoneyPack_4_id, ProductType.Consumable);
			builder.AddProduct(MoneyPack_5_id, ProductType.Consumable);

		
		// Passes this instance as the listener. The callbacks below therefore run on whichever
		// INAPP object first started initialization.
		UnityPurchasing.Initialize(this, builder);
		}
		
		
		/// <summary>
		/// Both references are assigned only in OnInitialized, so this is false before that
		/// callback and stays false after OnInitializeFailed.
		/// </summary>
		private bool IsInitialized()
		{
			// Only say we are initialized if both the Purchasing references are set.
			return m_StoreController != null && m_StoreExtensionProvider != null;
		}
		
		/// <summary>
		/// Public and parameterless, so a UI Button's OnClick can call it. Like every handler
		/// below, it passes one active ID to BuyProductID and does nothing else.
		/// </summary>
		public void BuyNoAdsProduct_Click()
		{
			BuyProductID(NoAdsid);
		}
		
		public void BuyAllModes_Product_Click()
		{
			BuyProductID(UnlockAllModes_id);
		
		}
		
		public void BuyAllLevels_Product_Click()
		{
			BuyProductID(UnlockAllLevels_id);
		
		}
		
		
		public void BuyAllCars_Product_Click()
		{
			BuyProductID(UnlockAllCars_id);
		
		}


		/// <summary>
		/// Car pack purchase handlers. When such a purchase completes, ProcessPurchase calls the
		/// matching MM pack method and hides CarPackagesPack.
		/// </summary>
		public void UnlockCarsPack1_id_Product_Click()
		{
			BuyProductID(UnlockCarsPack1_id);
		}

		public void UnlockCarsPack2_id_Product_Click()
		{
			BuyProductID(UnlockCarsPack2_id);
		}
		public void UnlockCarsPack3_id_Product_Click()
		{
			BuyProductID(UnlockCarsPack3_id);
		}
		public void UnlockCarsPack4_id_Product_Click()
		{
			BuyProductID(UnlockCarsPack4_id);
		}

		/// <summary>
		/// Single car purchase handlers. Each ID maps in ProcessPurchase to one MM method carrying
		/// that car's name.
		/// </summary>
		public void UnlockToyo86_id_Product_Click()
		{
			BuyProductID(UnlockToyo86_id);
		}

		public void UnlockCamry_id_Product_Click()
		{
			BuyProductID(UnlockCamry_id);
		}
		public void UnlockMayBach_id_Product_Click()
		{
			BuyProductID(UnlockMayBach_id);
		}

		public void UnlockHatchback_id_Product_Click()
		{
			BuyProductID(UnlockHatchback_id);
		}

		public void UnlockYellowCar_id_Product_Click()
		{
			BuyProductID(UnlockYellowCar_id);
		}

		public void UnlockSilverCar_id_Product_Click()
		{
			BuyProductID(UnlockSilverCar_id);
		}

		public void UnlockBlackCar_id_Product_Click()
		{
			BuyProductID(UnlockBlackCar_id);
		}
		public void UnlockBlueCar_id_Product_Click()
		{
			BuyProductID(UnlockBlueCar_id);
		}

		public void Unlocksedan_id_Product_Click()
		{
			BuyProductID(Unlocksedan_id);
		}
		public void Unlockvan_id_Product_Click()
		{
			BuyProductID(Unlockvan_id);
		}
		public void Unlockpickup_id_Product_Click()
		{
			BuyProductID(Unlockpickup_id);
		}

		public void Unlockcompact4_id_Product_Click()
		{
			BuyProductID(Unlockcompact4_id);
		}
		
		public void Unlocksuv_id_Product_Click()
		{
			BuyProductID(Unlocksuv_id);
			
		}
		
		public void Unlocktruck_id_Product_Click()
		{
			BuyProductID(Unlocktruck_id);
			
		}
		public void Unlockcamryred_id_Product_Click()
		{
			BuyProductID(Unlockcamryred_id);
			
		}


		/// <summary>
		/// Money pack handlers. ProcessPurchase maps packs 1 through 5 onto MM.TenThousands,
		/// TwentyFiveThousands, FiftyThousands, SeventyFiveThousands and HundredThousands in that
		/// order.
		/// </summary>
		public void BuyMoneyPack_1_Product_Click()
		{
				BuyProductID(MoneyPack_1_id);
		}		
		public void BuyMoneyPack_2_Product_Click()
		{
				BuyProductID(MoneyPack_2_id);
		}		
		public void BuyMoneyPack_3_Product_Click()
		{
				BuyProductID(MoneyPack_3_id);
		}		
		public void BuyMoneyPack_4_Product_Click()
		{
				BuyProductID(MoneyPack_4_id);
		}		
		public void BuyMoneyPack_5_Product_Click()
		{
				BuyProductID(MoneyPack_5_id);
		}
		

		/// <summary>
		/// Looks the product up by its generic ID. A null result means no registered product
		/// carries that ID, and availableToPurchase false means the store did not offer it. No flag
		/// is saved here; the unlock happens only when the store later calls ProcessPurchase.
		/// </summary>
		void BuyProductID(string productId)
		{
			// If Purchasing has been initialized ...
			if (IsInitialized())
			{
				// ... look up the Product reference with the general product identifier and the Purchasing 
				// system's products collection.
				Product product = m_StoreController.products.WithID(productId);
		
				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase)
				{
					// definition.id is the generic ID passed in, which here also equals the
					// store-specific ID.
					Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
					// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
					// asynchronously.
					m_StoreController.InitiatePurchase(product);
				}
				// Otherwise ...
				else
				{
					// ... report the product look-up failure situation  
					Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			// Otherwise ...
			else
			{
				// ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
				// retrying initiailization.
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
		
		
		// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
		// Apple currently requires explicit purchase restoration for IAP.
		public void RestorePurchases()
		{
			// If Purchasing has not yet been set up ...
			if (!IsInitialized())
			{
				// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
				Debug.Log("RestorePurchases FAIL. Not initialized.");
				// Stops before any flag is reset, so a restore tried before initialization leaves
				// saved purchases untouched.
				return;
			}
		
			// If we are running on an Apple device ... 
			if (Application.platform == RuntimePlatform.IPhonePlayer || 
			    Application.platform == RuntimePlatform.OSXPlayer)
			{
				// ... begin restoring purchases
				Debug.Log("RestorePurchases started ...");
		
				// Every saved unlock flag listed below is reset before the store is asked. A flag
				// holding 1 becomes 0, and any other value is left as it is. The store then
				// redelivers owned non-consumables to ProcessPurchase, which applies each one
				// again. AllModesDB and AllLevelsDB are not in this list and keep their values.
				if (PlayerPrefs.GetInt("NoAdsPurchase") == 1)
				{
					PlayerPrefs.SetInt("NoAdsPurchase", 0);
					
				}
				
				
				//m1
				if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack1", 0);
					
				}
				
				//m3
				if (PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack2", 0);
					
				}
				//m4
				if (PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack3", 0);
					
				}
				
				
				// PurchaseCarPack4 and PurchaseCarPackFull are cleared the same way as the
				// numbered packs above.
				if (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack4", 0);
					
				}
				
				if (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPackFull", 0);
					
				}
				///m5
				if (PlayerPrefs.GetInt("Car2") == 1)
				{
					PlayerPrefs.SetInt("Car2", 0);
					
				}
				//m6
				if (PlayerPrefs.GetInt("Car3") == 1)
				{
					PlayerPrefs.SetInt("Car3", 0);
					
				}
				//3C
				if (PlayerPrefs.GetInt("Car4") == 1)
				{
					PlayerPrefs.SetInt("Car4", 0);
					
				}
				//1D
				if (PlayerPrefs.GetInt("Car5") == 1)
				{
					PlayerPrefs.SetInt("Car5", 0);
					
				}
				//HYPER
				if (PlayerPrefs.GetInt("Car6") == 1)
				{
					PlayerPrefs.SetInt("Car6", 0);
					
				}
				//SUV
				if (PlayerPrefs.GetInt("Car7") == 1)
				{
					PlayerPrefs.SetInt("Car7", 0);
					
				}
				//1A
				if (PlayerPrefs.GetInt("Car8") == 1)
				{
					PlayerPrefs.SetInt("Car8", 0);
					
				}
				///ASTON
				if (PlayerPrefs.GetInt("Car9") == 1)
				{
					PlayerPrefs.SetInt("Car9", 0);
					
				}
				///A92
				if (PlayerPrefs.GetInt("Car10") == 1)
				{
					PlayerPrefs.SetInt("Car10", 0);
					
				}
				///B72
				if (PlayerPrefs.GetInt("Car11") == 1)
				{
					PlayerPrefs.SetInt("Car11", 0);
					
				}


				///C92
				if (PlayerPrefs.GetInt("Car12") == 1)
				{
					PlayerPrefs.SetInt("Car12", 0);
					
				}
				///JAPAN_1
				if (PlayerPrefs.GetInt("Car13") == 1)
				{
					PlayerPrefs.SetInt("Car13", 0);
					
				}

				///9E
				if (PlayerPrefs.GetInt("Car14") == 1)
				{
					PlayerPrefs.SetInt("Car14", 0);
					
				}

				///SUPRA
				if (PlayerPrefs.GetInt("Car15") == 1)
				{
					PlayerPrefs.SetInt("Car15", 0);
					
				}
				///CAMRY RED
				if (PlayerPrefs.GetInt("Car16") == 1)
				{
					PlayerPrefs.SetInt("Car16", 0);
					
				}


				// The resets above come before this call, so flags set again by redelivered
				// purchases in ProcessPurchase are not wiped afterwards.
				var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

				

				// This callback only reports that the restore request finished. Restored products
				// arrive as separate ProcessPurchase calls, and there may be none.
				apple.RestoreTransactions((result) => 
				                          {
					// The first phase of restoration. If no more responses are received on ProcessPurchase then 
					// no purchases are available to be restored.
					Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
				});
			}
			// Otherwise ...
			else if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				// We are not running on an Apple device.
				Debug.Log("RestorePurchases started ...");

				// In the Windows editor the same flags are reset but no restore request is sent,
				// so everything in the list stays cleared. This returns the editor session to the
				// locked state.
				if (PlayerPrefs.GetInt("NoAdsPurchase") == 1)
				{
					PlayerPrefs.SetInt("NoAdsPurchase", 0);
					
				}


				//m1
				if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack1", 0);
					
				}
				
				//m3
				if (PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack2", 0);
					
				}
				//m4
				if (PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack3", 0);
					
				}


				if (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPack4", 0);
					
				}

				if (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
				{
					PlayerPrefs.SetInt("PurchaseCarPackFull", 0);
					
				}
				///m5
				if (PlayerPrefs.GetInt("Car2") == 1)
				{
					PlayerPrefs.SetInt("Car2", 0);
					
				}
				//m6
				if (PlayerPrefs.GetInt("Car3") == 1)
				{
					PlayerPrefs.SetInt("Car3", 0);
					
				}
				//3C
				if (PlayerPrefs.GetInt("Car4") == 1)
				{
					PlayerPrefs.SetInt("Car4", 0);
					
				}
				//1D
				if (PlayerPrefs.GetInt("Car5") == 1)
				{
					PlayerPrefs.SetInt("Car5", 0);
					
				}
				//HYPER
				if (PlayerPrefs.GetInt("Car6") == 1)
				{
					PlayerPrefs.SetInt("Car6", 0);
					
				}
				//SUV
				if (PlayerPrefs.GetInt("Car7") == 1)
				{
					PlayerPrefs.SetInt("Car7", 0);
					
				}
				//1A
				if (PlayerPrefs.GetInt("Car8") == 1)
				{
					PlayerPrefs.SetInt("Car8", 0);
					
				}
				///ASTON
				if (PlayerPrefs.GetInt("Car9") == 1)
				{
					PlayerPrefs.SetInt("Car9", 0);
					
				}
				///A92
				if (PlayerPrefs.GetInt("Car10") == 1)
				{
					PlayerPrefs.SetInt("Car10", 0);
					
				}
				///B72
				if (PlayerPrefs.GetInt("Car11") == 1)
				{
					PlayerPrefs.SetInt("Car11", 0);
					
				}
				
				
				///C92
				if (PlayerPrefs.GetInt("Car12") == 1)
				{
					PlayerPrefs.SetInt("Car12", 0);
					
				}
				///JAPAN_1
				if (PlayerPrefs.GetInt("Car13") == 1)
				{
					PlayerPrefs.SetInt("Car13", 0);
					
				}
				
				///9E
				if (PlayerPrefs.GetInt("Car14") == 1)
				{
					PlayerPrefs.SetInt("Car14", 0);
					
				}
				
				///SUPRA
				if (PlayerPrefs.GetInt("Car15") == 1)
				{
					PlayerPrefs.SetInt("Car15", 0);
					
				}
				///CAMRY RED
				if (PlayerPrefs.GetInt("Car16") == 1)
				{
					PlayerPrefs.SetInt("Car16", 0);
					
				}


			
			}
			else
			{
				// Any other platform, Android included, changes no flag and only logs.
				Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
			}
		}
		
			/// <summary>
			/// Called by the purchasing system once Initialize succeeds. It stores both references,
			/// which makes IsInitialized true, then writes prices. Each label reads
			/// localizedPriceString through WithStoreSpecificID, which works because AddProduct was
			/// given no separate store IDs, so each active ID is also its store-specific ID.
			/// </summary>
			public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		    {
		    // Purchasing has succeeded initializing. Collect our Purchasing references.
		    Debug.Log("OnInitialized: PASS");
						
		    // Overall Purchasing system, configured with products for this application.
		    m_StoreController = controller;
    		// Store specific subsystem, for accessing device-specific store features.
    		m_StoreExtensionProvider = extensions;

			  string NoAds_Text = m_StoreController.products.WithStoreSpecificID(NoAdsid).metadata.localizedPriceString;
			// Concatenating with an empty string turns a null price into an empty label instead of
			// a null text value.
			NoAdsText.text ="" + NoAds_Text ;

			



			// Scene build index 0 gets the full set of price labels, including both labels per car
			// and all pack labels. Any other scene gets a shorter set that also fills the Copy
			// labels.
			if(Application.loadedLevel==0)
			{
					string Money_price_1 = m_StoreController.products.WithStoreSpecificID(MoneyPack_1_id).metadata.localizedPriceString;
					MoneyPack_1_Text.text =""+ Money_price_1 ;
					
					string Money_price_2 = m_StoreController.products.WithStoreSpecificID(MoneyPack_2_id).metadata.localizedPriceString;
					MoneyPack_2_Text.text =""+ Money_price_2 ;

			        string Money_price_3 = m_StoreController.products.WithStoreSpecificID(MoneyPack_3_id).metadata.localizedPriceString;
					MoneyPack_3_Text.text =""+ Money_price_3 ;

					string Money_price_4 = m_StoreController.products.WithStoreSpecificID(MoneyPack_4_id).metadata.localizedPriceString;
					MoneyPack_4_Text.text =""+ Money_price_4 ;

					string Money_price_5 = m_StoreController.products.WithStoreSpecificID(MoneyPack_5_id).metadata.localizedPriceString;
					MoneyPack_5_Text.text =""+ Money_price_5 ;


					////AF PACK1 CARS
					string UnlockToyo86_price = m_StoreController.products.WithStoreSpecificID(UnlockToyo86_id).metadata.localizedPriceString;
					// Each car price goes to two labels: the _Text label through concatenation and
					// the _P label as the raw string.
					Toyo86_Text.text =""+ UnlockToyo86_price ;
					Toyo86_P.text =  UnlockToyo86_price;
			
			
					string UnlockCamry_price = m_StoreController.products.WithStoreSpecificID(UnlockCamry_id).metadata.localizedPriceString;
					Camry_Text.text =""+ UnlockCamry_price ;
					Camry_P.text =  UnlockCamry_price;

					string UnlockMayBach_price = m_StoreController.products.WithStoreSpecificID(UnlockMayBach_id).metadata.localizedPriceString;
					MayBach_Text.text =""+ UnlockMayBach_price ;
					MayBach_P.text =  UnlockMayBach_price;

					string UnlockHatchback_price = m_StoreController.products.WithStoreSpecificID(UnlockHatchback_id).metadata.localizedPriceString;
					Hatchback_Text.text =""+ UnlockHatchback_price ;
					Hatchback_P.text =  UnlockHatchback_price;

					string UnlockYellowCar_price = m_StoreController.products.WithStoreSpecificID(UnlockYellowCar_id).metadata.localizedPriceString;
					YellowCar_Text.text =""+ UnlockYellowCar_price ;
					YellowCar_P.text =  UnlockYellowCar_price;

					string UnlockSilverCar_price = m_StoreController.products.WithStoreSpecificID(UnlockSilverCar_id).metadata.localizedPriceString;
					SilverCar_Text.text =""+ UnlockSilverCar_price ;
					SilverCar_P.text =  UnlockSilverCar_price;

					string UnlockBlackCar_price = m_StoreController.products.WithStoreSpecificID(UnlockBlackCar_id).metadata.localizedPriceString;
					BlackCar_Text.text =""+ UnlockBlackCar_price ;
					BlackCar_P.text =  UnlockBlackCar_price;

					string UnlockBlueCar_price = m_StoreController.products.WithStoreSpecificID(UnlockBlueCar_id).metadata.localizedPriceString;
					BlueCar_Text.text =""+ UnlockBlueCar_price ;
					BlueCar_P.text =  UnlockBlueCar_price;

					string UnlockSedan_price = m_StoreController.products.WithStoreSpecificID(Unlocksedan_id).metadata.localizedPriceString;
					Sedan_Text.text =""+ UnlockSedan_price ;
					Sedan_P.text =  UnlockSedan_price;

					string UnlockVan_price = m_StoreController.products.WithStoreSpecificID(Unlockvan_id).metadata.localizedPriceString;
					Van_Text.text =""+ UnlockVan_price ;
					Van_P.text =  UnlockVan_price;

					string UnlockCompact4_price = m_StoreController.products.WithStoreSpecificID(Unlockcompact4_id).metadata.localizedPriceString;
					Compact4_Text.text =""+ UnlockCompact4_price ;
					Compact4_P.text =  UnlockCompact4_price;

					string UnlockPickup_3C_price = m_StoreController.products.WithStoreSpecificID(Unlockpickup_id).metadata.localizedPriceString;
					PickUp_3C_Text.text =""+ UnlockPickup_3C_price ;
					PickUp_3C_P.text =  UnlockPickup_3C_price;

					string UnlockSUV_1A_price = m_StoreController.products.WithStoreSpecificID(Unlocksuv_id).metadata.localizedPriceString;
					SUV_1A_Text.text =""+ UnlockSUV_1A_price ;
					SUV_1A_P.text =  UnlockSUV_1A_price;

					string UnlockTruck_1_price = m_StoreController.products.WithStoreSpecificID(Unlocktruck_id).metadata.localizedPriceString;
					Truck_1_Text.text =""+ UnlockTruck_1_price ;
					Truck_1_P.text =  UnlockTruck_1_price;

					string UnlockCamryRed_price = m_StoreController.products.WithStoreSpecificID(Unlockcamryred_id).metadata.localizedPriceString;
					CamryRed_Text.text =""+ UnlockCamryRed_price ;
					CamryRed_P.text =  UnlockCamryRed_price;

					// Pack labels. CarPackFull_Text shows the price of UnlockAllCars_id, the same
					// product bought by BuyAllCars_Product_Click.
					string CarPack1_price = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack1_id).metadata.localizedPriceString;
					CarPack1_Text.text =""+ CarPack1_price ;

					string CarPack2_price = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack2_id).metadata.localizedPriceString;
					CarPack2_Text.text =""+ CarPack2_price ;
					

					string CarPack3_price = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack3_id).metadata.localizedPriceString;
					CarPack3_Text.text =""+ CarPack3_price ;
					

					string CarPack4_price = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack4_id).metadata.localizedPriceString;
					CarPack4_Text.text =""+ CarPack4_price ;

					string CarPackFull_price = m_StoreController.products.WithStoreSpecificID(UnlockAllCars_id).metadata.localizedPriceString;
					CarPackFull_Text.text =""+ CarPackFull_price ;
					
			}


			else
			{
					// Outside scene 0, packs 1 to 4 are filled and pack 5 is not; packs 3 and 4
					// also fill their Copy labels with the same string.
					string MoneyPack1_price = m_StoreController.products.WithStoreSpecificID(MoneyPack_1_id).metadata.localizedPriceString;
					MoneyPack_1_Text.text =""+ MoneyPack1_price ;
					
				    string MoneyPack2_price = m_StoreController.products.WithStoreSpecificID(MoneyPack_2_id).metadata.localizedPriceString;
					MoneyPack_2_Text.text =""+ MoneyPack2_price ;

				    string MoneyPack3_price = m_StoreController.products.WithStoreSpecificID(MoneyPack_3_id).metadata.localizedPriceString;
					MoneyPack_3_Text.text =""+ MoneyPack3_price ;
					MoneyPack_3Copy_Text.text =""+ MoneyPack3_price ;

				    string MoneyPack4_price = m_StoreController.products.WithStoreSpecificID(MoneyPack_4_id).metadata.localizedPriceString;
					MoneyPack_4_Text.text =""+ MoneyPack4_price ;
					MoneyPack_4Copy_Text.text =""+ MoneyPack4_price ;


			// Only six car labels are written in this branch. The other car labels and every _P
			// label keep the text they already had.
			string Camry_price = m_StoreController.products.WithStoreSpecificID(UnlockCamry_id).metadata.localizedPriceString;
			Camry_Text.text =""+ Camry_price ;
		
			string MayBach_price = m_StoreController.products.WithStoreSpecificID(UnlockMayBach_id).metadata.localizedPriceString;
			MayBach_Text.text =""+ MayBach_price ;
			
			string Hatchback_price = m_StoreController.products.WithStoreSpecificID(UnlockHatchback_id).metadata.localizedPriceString;
			Hatchback_Text.text =""+ Hatchback_price ;
			
			string YellowCar_price = m_StoreController.products.WithStoreSpecificID(UnlockYellowCar_id).metadata.localizedPriceString;
			YellowCar_Text.text =""+ YellowCar_price ;
			
		
			string BlackCar_price = m_StoreController.products.WithStoreSpecificID(UnlockBlackCar_id).metadata.localizedPriceString;
			BlackCar_Text.text =""+ BlackCar_price ;
			
			string BlueCar_price = m_StoreController.products.WithStoreSpecificID(UnlockBlueCar_id).metadata.localizedPriceString;
			BlueCar_Text.text =""+ BlueCar_price ;

			}

		}
		
		/// <summary>
		/// Logs only. The references stay null, so BuyProductID and RestorePurchases keep reporting
		/// "Not initialized", and nothing here tries again.
		/// </summary>
		public void OnInitializeFailed(InitializationFailureReason error)
		{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
		}
		
		/// <summary>
		/// Called by the store for each completed purchase and for each restored one. The product
		/// ID is compared with the active IDs in a fixed order, using ordinal, case-sensitive
		/// matching; the first equal ID wins and the rest are skipped. Example: a restore that
		/// redelivers the camry product fails every test until UnlockCamry_id and then calls only
		/// MM.Camry.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
		
		// NoAds is handled entirely here. It writes NoAdsPurchase, which Start reads on the next
		// NewMenu load to disable the button.
		if (String.Equals(args.purchasedProduct.definition.id, NoAdsid, StringComparison.Ordinal))
		{
		Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
						PlayerPrefs.SetInt("NoAdsPurchase",1);
		
		}
		
		//A12
			else if (String.Equals(args.purchasedProduct.definition.id,UnlockAllModes_id, StringComparison.Ordinal))
			{
								Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
								// AllModesDB is written only here; Start checks the levels and
								// cars flags but not this one.
								PlayerPrefs.SetInt("AllModesDB",1);
							
			}
		
		//A13
		else if (String.Equals(args.purchasedProduct.definition.id,UnlockAllLevels_id, StringComparison.Ordinal))
		{
							Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
							PlayerPrefs.SetInt("AllLevelsDB",1);
							// Disables the button at once when the purchase completes in NewMenu;
							// in other scenes Start does it on the next NewMenu load.
							if (Application.loadedLevelName == "NewMenu")
							{
								
										UnlockAllLevelsBtn.GetComponent<Button>().interactable=false;
								
							}
			
		
		}
		
		//A14
			else if (String.Equals(args.purchasedProduct.definition.id, UnlockAllCars_id, StringComparison.Ordinal))
				{
								Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
					            // This branch writes no PlayerPrefs key itself; it only calls
					            // MM.PurchaseCarPackFull.
					            MM.PurchaseCarPackFull();

			
				}



		///CAR PACKS



		else if (String.Equals(args.purchasedProduct.definition.id, UnlockCarsPack1_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			MM.PurchaseCarPack1();
			// Each of the four pack branches hides CarPackagesPack after its MM call, so the pack
			// offer closes as soon as the purchase is applied.
			CarPackagesPack.SetActive(false);
			
			
		}
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockCarsPack2_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.PurchaseCarPack2();
			CarPackagesPack.SetActive(false);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockCarsPack3_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.PurchaseCarPack3();
			CarPackagesPack.SetActive(false);
		}
		//m7
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockCarsPack4_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.PurchaseCarPack4();
			CarPackagesPack.SetActive(false);
		}

		//m8
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockToyo86_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			// Single car branches each make one MM call and change no UI or PlayerPrefs here.
			MM.Toyo86();

		}
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockCamry_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.Camry();
					
		}
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockMayBach_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.MayBach();
			
		}
		//m9
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockHatchback_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.Hatchback();
			
		}
		//m10
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockYellowCar_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.YellowCar();
			
		}
		//m11
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockSilverCar_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.SilverCar();
		}
		//m12
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockBlackCar_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.BlackCar();
			
		}
		//m13
		else if (String.Equals(args.purchasedProduct.definition.id, UnlockBlueCar_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.BlueCar();
			
		}
		//m14
		else if (String.Equals(args.purchasedProduct.definition.id, Unlocksedan_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.Sedan();
			
		}
		
		//m15
		else if (String.Equals(args.purchasedProduct.definition.id, Unlockvan_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.Van();
			
		}
		//m16
		else if (String.Equals(args.purchasedProduct.definition.id, Unlockcompact4_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.Compact4();
			
		}
		
		//m17
		else if (String.Equals(args.purchasedProduct.definition.id, Unlockpickup_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.PickUp_3C();
			
		}
		//m18
		else if (String.Equals(args.purchasedProduct.definition.id, Unlocksuv_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.SUV_1A();
			
		}
		//m19
		else if (String.Equals(args.purchasedProduct.definition.id, Unlocktruck_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.Truck_1();
			
		}
		//m20
		else if (String.Equals(args.purchasedProduct.definition.id, Unlockcamryred_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			MM.CamryRed();
			
		}


	///MONEY PACKS

		else if (String.Equals(args.purchasedProduct.definition.id, MoneyPack_1_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			// Consumable branch: each delivered transaction calls the MM method once. Because
			// Complete is returned below, the same transaction is not delivered again.
			MM.TenThousands();
		}		
		else if (String.Equals(args.purchasedProduct.definition.id, MoneyPack_2_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			MM.TwentyFiveThousands();
		}		
		else if (String.Equals(args.purchasedProduct.definition.id, MoneyPack_3_id, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			MM.FiftyThousands();
		}		
	  
	    else if (String.Equals(args.purchasedProduct.definition.id, MoneyPack_4_id, StringComparison.Ordinal))
		{
	        Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
	        MM.SeventyFiveThousands();
		}		
	    else if (String.Equals(args.purchasedProduct.definition.id, MoneyPack_5_id, StringComparison.Ordinal))
		{
	        Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
	        MM.HundredThousands();
		}		
		else
		{
		// An unmatched ID is only logged. The method still returns Complete, so the store treats
		// that transaction as finished and will not deliver it again.
		Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		
		}		
		
		// Return a flag indicating whether this product has completely been received, or if the application needs 
		// to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
		// saving purchased products to the cloud, and when that save is delayed. 
		return PurchaseProcessingResult.Complete;
		}
		
	/// <summary>
	/// Logs the store-specific ID and the failure reason. No flag or UI changes, so the same button
	/// can be used to try again.
	/// </summary>
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user to guide their troubleshooting actions.
	    Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", 
		product.definition.storeSpecificId, failureReason));
	}

	 static Action<bool> cg;

}
