/*
 * Swaps a scene's UI sprites and label strings for the alternate set assigned in the Inspector
 * when the saved "Lang" preference is 1; otherwise the scene keeps its authored content. Language
 * writes that preference before loading scenes, and all the work here happens once in Awake.
 * Common panels are reached by hierarchy path, while scene-specific labels come from Text fields
 * wired in the Inspector. Which of those fields must be assigned depends on the loaded level
 * index, since each index runs a different set of branches.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameLanguage : MonoBehaviour {

	/// <summary>
	/// Sprites for the pause, completion, failure and score panels; restart and mainmenu are each
	/// reused on the pause, completion and failure panels.
	/// </summary>
	public Sprite pauseback;
	public Sprite resume;
	public Sprite restart;
	public Sprite mainmenu;

	public Sprite failback;
	public Sprite compback;
	public Sprite scoreback;
	public Sprite next;
	public Sprite Continue;
	//score
	public string ipoints;
	public string spoints;
	public string ppoints;
	public string gpoints;
	public string tpoints;
	public string nom;
	public string loadingtext;
	public string BE;

	void Awake(){


		// Any other value keeps the scene's built-in content, including the 0 that Language writes
		// and a missing key, for which GetInt returns 0.
		if (PlayerPrefs.GetInt ("Lang") == 1) {
			// GameObject.Find only returns active objects, so every path must exist and be active
			// when Awake runs; a null result makes GetComponent throw and stops the rest of Awake.
			GameObject.Find ("Canvas/Pause/Background").GetComponent<Image> ().sprite = pauseback;
			GameObject.Find ("Canvas/Pause/Resume").GetComponent<Image> ().sprite = resume;
			GameObject.Find ("Canvas/Pause/Restart").GetComponent<Image> ().sprite = restart;
			GameObject.Find ("Canvas/Pause/MainMenu").GetComponent<Image> ().sprite = mainmenu;

			// Index 10 skips the completion, failure, video-offer and score panels, so only the
			// pause panel is swapped in that scene.
			if (Application.loadedLevel != 10) {
				GameObject.Find ("Canvas/Com/Background").GetComponent<Image> ().sprite = compback;
				GameObject.Find ("Canvas/Com/Next").GetComponent<Image> ().sprite = next;
				GameObject.Find ("Canvas/Com/Restart").GetComponent<Image> ().sprite = restart;
				GameObject.Find ("Canvas/Com/MainMenu").GetComponent<Image> ().sprite = mainmenu;

				GameObject.Find ("Canvas/Fail/Background").GetComponent<Image> ().sprite = failback;
				GameObject.Find ("Canvas/Fail/Restart").GetComponent<Image> ().sprite = restart;
				GameObject.Find ("Canvas/Fail/MainMenu").GetComponent<Image> ().sprite = mainmenu;

				GameObject.Find ("Canvas/WatchVideo/Background").GetComponent<Image> ().sprite = watchback;
				GameObject.Find ("Canvas/WatchVideo/Yes").GetComponent<Image> ().sprite = YES;
				GameObject.Find ("Canvas/WatchVideo/NO").GetComponent<Image> ().sprite = NO;

				GameObject.Find ("Canvas/Score/background").GetComponent<Image> ().sprite = scoreback;
				GameObject.Find ("Canvas/Score/Cont").GetComponent<Image> ().sprite = Continue;



				GameObject.Find ("Canvas/Score/ipoints").GetComponent<Text> ().text = ipoints;
				GameObject.Find ("Canvas/Score/spoints").GetComponent<Text> ().text = spoints;
				GameObject.Find ("Canvas/Score/ppoints").GetComponent<Text> ().text = ppoints;
				GameObject.Find ("Canvas/Score/gpoints").GetComponent<Text> ().text = gpoints;
				GameObject.Find ("Canvas/Score/tpoints").GetComponent<Text> ().text = tpoints;
				// These Text references are assigned in the Inspector rather than found by path,
				// so every scene except index 10 needs them set whenever Lang is 1.
				seatbelton1.text = seatbelton;
				seatbeltoff1.text = seatbeltoff;
				blinkerUSage1.text = blinkerUSage;
				noblinker1.text = noblinker;
				greenlight1.text = greenlight;
				redlight1.text = redlight;
				speedlimit1.text = speedlimit;
				crashed1.text = crashed;
				leftindicatorOnce1.text = leftindicatorOnce;
				rightindicatoronce1.text = rightindicatoronce;
				brakeonce1.text = brakeonce;

				// Extra score labels are added by level index: index 7, for example, gets the
				// pedestrian, reverse and long-vehicle lines but not the parking ones, which only
				// index 9 receives.
				if (Application.loadedLevel > 2) {
					pedcrossed1.text = pedcrossed;
					pedcrossing1.text = pedcrossing;
					giveway1.text = giveway;
					gaveway1.text = gaveway;
				}
				if (Application.loadedLevel == 9) {
					parkingbonus1.text = parkingbonus;
					move1.text = move;
					parkhere1.text = parkhere;
				}
				if (Application.loadedLevel > 5) {
					revins1.text = revins;
				}
				if (Application.loadedLevel > 6) {
					longvehicle1.text = longvehicle;
				}

			}
			// Indices 1 to 5 also carry tutorial text, and these branches run in addition to the
			// panel block above, because that block excludes only index 10.
			if (Application.loadedLevel == 1) {
				intro1.text = intro;
				welcome1.text = welcome;
				// In this branch the welcome label's font size is also set to 35, besides its
				// text.
				welcome1.fontSize = 35;
				descript1.text = descript;
				nexxt1.text = nexxt;
				quick1.text = quick;
				letstart1.text = letstart;
				lin1.text = lin;
				note1.text = note;
				Line11.text = Line1;
				Line21.text = Line2;
				Line31.text = Line3;
				start1.text = start;
				// One nexxt string fills both next-button labels, and one start string fills every
				// start button on the tutorial pages.
				Nextin2.text = nexxt;
				quickcheck1.text = quickcheck;
				working1.text = working;
				in3line1.text = in3line;
				in3line21.text = in3line2;
				in3line31.text = in3line3;
				in3start.text = start;



				drivingrules1.text = drivingrules;
				in4line1.text = in4line;
				in4line21.text = in4line2;
				in4start.text = start;
			}
			// Index 2 fills two tutorial pages (in5 and in6), and index 4 likewise fills in8 and
			// in9.
			if (Application.loadedLevel == 2) {

				in5line0.text = in5line;
				in5line11.text = in5line1;
				in5line21.text = in5line2;
				in5line31.text = in5line3;
				in5line41.text = in5line4;
				in5intro.text = drivingrules;
				in5start.text = start;

				in6intro.text = drivingrules;
				in6start.text = start;
				in6line0.text = in6line;
				in6line11.text = in6line1;
			}
			if (Application.loadedLevel == 3) {


				in7intro.text = drivingrules;
				in7start.text = start;
				in7line0.text = in7line;
				in7line11.text = in7line1;


			}
			if (Application.loadedLevel == 4) {

				in8intro.text = drivingrules;
				in8start.text = start;
				in8line0.text = in8line;
				in8line11.text = in8line1;
				in9intro.text = drivingrules;
				in9start.text = start;
				in9line0.text = in9line;
				in9line11.text = in9line1;

			}
			if (Application.loadedLevel == 5) {

				in10intro.text = drivingrules;
				in10start.text = start;
				in10line0.text = in10line;
				in10line11.text = in10line1;

			}
		}

	}

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Score-panel message strings, each copied into the Text field of the same name with a 1
	/// suffix.
	/// </summary>
	public string seatbelton; 
	public string seatbeltoff;
	public string blinkerUSage;
	public string noblinker;
	public string greenlight;
	public string redlight;
	public string speedlimit;
	public string crashed;
	public string leftindicatorOnce;
	public string pedcrossed;
	public string pedcrossing;
	public string giveway;
	public string gaveway;
	public string parkingbonus;
	public string move;
	public string revins;
	public string parkhere;
	public string longvehicle;
	public string rightindicatoronce;
	public string brakeonce;

	public Text seatbelton1;
	public Text seatbeltoff1;
	public Text blinkerUSage1;
	public Text noblinker1;
	public Text greenlight1;
	public Text redlight1;
	public Text speedlimit1;
	public Text crashed1;
	public Text leftindicatorOnce1;
	public Text pedcrossed1;
	public Text pedcrossing1;
	public Text giveway1;
	public Text gaveway1;
	public Text parkingbonus1;
	public Text move1;
	public Text revins1;
	public Text parkhere1;
	public Text longvehicle1;
	public Text rightindicatoronce1;
	public Text brakeonce1;

	//new scenes


	public string intro;
	public string welcome;
	public string descript;
	public string nexxt;

	/// <summary>
	/// Tutorial strings for index 1 and their target labels; the pairing follows the assignments in
	/// Awake, not the order of declaration.
	/// </summary>
	public Text intro1;
	public Text welcome1;
	public Text descript1;
	public Text nexxt1;
	public string quick;
	public string letstart;
	public string lin;
	public string note;
	public string Line1;
	public string Line2;
	public string Line3;
	public string start;
	public Text quick1;
	public Text letstart1;
	public Text lin1;
	public Text Nextin2;
	public Text note1;
	public Text Line11;
	public Text Line21;
	public Text Line31;
	public Text start1;
	public string quickcheck;
	public string working;
	public string in3line;
	public string in3line2;
	public string in3line3;
	public Text quickcheck1;
	public Text working1;
	public Text in3line1;
	public Text in3line21;
	public Text in3line31;
	public Text in3start;
	/// <summary>
	/// Shared heading copied to drivingrules1 on index 1 and to the in5 to in10 intro labels on
	/// indices 2 to 5.
	/// </summary>
	public string drivingrules;
	public string in4line;
	public string in4line2;
	public Text drivingrules1;
	public Text in4line1;
	public Text in4line21;
	public Text in4start;
	public string in5line;
	public string in5line1;
	public string in5line2;
	public string in5line3;
	public string in5line4;
	public Text in5line0;
	public Text in5line11;
	public Text in5line21;
	public Text in5line31;
	public Text in5line41;
	public Text in5intro;
	public Text in5start;

	public string in6line;
	public string in6line1;
	public Text in6line0;
	public Text in6line11;
	public Text in6intro;
	public Text in6start;

	public string in7line;
	public string in7line1;
	public Text in7line0;
	public Text in7line11;
	public Text in7intro;
	public Text in7start;
	public string in8line;
	public string in8line1;
	public Text in8line0;
	public Text in8line11;
	public Text in8intro;
	public Text in8start;
	public string in9line;
	public string in9line1;
	public Text in9line0;
	public Text in9line11;
	public Text in9intro;
	public Text in9start;

	public string in10line;
	public string in10line1;
	public Text in10line0;
	public Text in10line11;
	public Text in10intro;
	public Text in10start;

	//video reward

	public Sprite watchback;
	/// <summary>
	/// Sprites for the WatchVideo panel, whose background is watchback above.
	/// </summary>
	public Sprite YES;
	public Sprite NO;


}
