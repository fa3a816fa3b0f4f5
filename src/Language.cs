/*
 * Chooses the UI language at startup: two seconds in, it reads the system language, stores 1 in
 * "Lang" for any Chinese variant and 0 otherwise, then loads "Carselection" asynchronously behind
 * the matching loading screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Language : MonoBehaviour {

	public GameObject loading;
	public GameObject loadingchina;
	public Image cone;
	public Image conechina;
	private AsyncOperation asyncLoad;
	public static SystemLanguage SL;

	// Use this for initialization
	void Start () {
	
		PlayerPrefs.SetInt ("Lang", 0);
		// "Lang" is reset to 0 first, so a non-Chinese system never keeps an earlier value when
		// Whichone runs after its 2-second delay.
		Invoke ("Whichone",2f);
	}

		

	// Update is called once per frame
	void Update () {
		if (asyncLoad != null) {
			// Each frame the fill moves toward 1 by the load-progress fraction; for example, fill
			// 0.2 with progress 0.5 gives 0.6. The conechina fill is computed from cone's updated
			// fill rather than its own.
			cone.GetComponent<Image> ().fillAmount = Mathf.Lerp (cone.GetComponent<Image> ().fillAmount, 1, asyncLoad.progress);
			conechina.GetComponent<Image> ().fillAmount = Mathf.Lerp (cone.GetComponent<Image> ().fillAmount, 1, asyncLoad.progress);

		}
	}

	public void LoadLEvelEnglish(){
		loading.SetActive (true);
		LoadAsync ("Carselection");

	}

	public void Whichone(){
		SL = Application.systemLanguage;
		if (SL == SystemLanguage.Chinese || SL == SystemLanguage.ChineseSimplified || SL == SystemLanguage.ChineseTraditional) {
			Debug.Log ("China");
			PlayerPrefs.SetInt ("Lang", 1);
			LoadLEvelChina ();
		}else{
			LoadLEvelEnglish ();
		}
	}

	public void LoadLEvelChina(){
		loadingchina.SetActive (true);

		LoadAsync ("Carselection");	
	}

	void LoadAsync(string name){
		asyncLoad = Application.LoadLevelAsync(name);
		Load ();
	}

	IEnumerator Load(){
		yield return asyncLoad;
	}

}
