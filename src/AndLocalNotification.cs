/*
 * Schedules a two-day repeating local reminder under notification id 1, with text chosen by the
 * player's progress as saved in PlayerPrefs keys "1" to "7" and per-stage "Push" keys. Start
 * cancels any pending id 1 reminder. A new one is scheduled while Escape is held in Update, or
 * when OnApplicationPause runs. Both paths repeat the same seven checks and texts, so a change to
 * any stage must be made in both places.
 */
using UnityEngine;

public class AndLocalNotification : MonoBehaviour {

	/// <summary>
	/// Seconds in two days (2 × 24 × 3600 = 172800), used as both the first delay and the repeat
	/// interval of every reminder.
	/// </summary>
	private int TwodayTime=172800;
	private float sleepUntil;

	// Use this for initialization
	void Start() {
		// Removes any reminder with id 1 left scheduled from an earlier run, so it returns only
		// when Update or OnApplicationPause schedules it again.
		LocalNotification.CancelNotification (1);
	}
	
	// Update is called once per frame
	void Update() {
		// GetKey is true on every frame the key is held, so the matching reminder is scheduled
		// again each frame until Escape is released. In Unity on Android the back button reports
		// as Escape.
		if (Input.GetKey(KeyCode.Escape)) {
// PlayerPrefs.GetInt returns 0 for a key never set, so with no saved keys this first stage matches
// unless "Push1" is non-zero.
if(PlayerPrefs.GetInt("1")==0 && PlayerPrefs.GetInt("Push1")==0)
	{


			// All seven calls share id 1, the TwodayTime delay and interval, the title and the
			// colour (255, 68, 68); only the body text differs.
			LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Hey Learner! Have you tried second level\nLet's Play!", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
			sleepUntil = Time.time + 99999;
	}

// Each stage needs the previous level key at 1 and the next still at 0. For example, "1"=1, "2"=0
// and "Push2"=0 pick this message, while "2"=1 moves on to the third check.
if(PlayerPrefs.GetInt("1")==1 && PlayerPrefs.GetInt("2")==0 && PlayerPrefs.GetInt("Push2")==0) 
	{


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Hey Learner! What are you waiting for\nComplete levels and explore more driving rules", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
		sleepUntil = Time.time + 99999;
	}

// These are separate ifs, not else-if, so more than one block can match in one pass if the saved
// keys are out of order, such as "1"=0, "2"=1, "3"=0. Each matching block then schedules under the
// same id 1.
if(PlayerPrefs.GetInt("2")==1 && PlayerPrefs.GetInt("3")==0 && PlayerPrefs.GetInt("Push3")==0) {


			LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Always give way to pedestrians\nLet's sharpen our driving skills on the road", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
			sleepUntil = Time.time + 99999;
	}

if(PlayerPrefs.GetInt("3")==1 && PlayerPrefs.GetInt("4")==0 && PlayerPrefs.GetInt("Push4")==0) {


			LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Do you get panic at roundabouts?\nNo worries we are here to help!", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty);
			sleepUntil = Time.time + 99999;
	}

if(PlayerPrefs.GetInt("4")==1 && PlayerPrefs.GetInt("5")==0 && PlayerPrefs.GetInt("Push5")==0) {


			LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Remember We taught you the give way rule\nLet's see how you follow it", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
			sleepUntil = Time.time + 99999;
	}

if(PlayerPrefs.GetInt("5")==1 && PlayerPrefs.GetInt("6")==0 && PlayerPrefs.GetInt("Push6")==0) {


			LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Amazing highways are waiting for you to Roll!\nTurn on the sports mode and get flying feeling", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
			sleepUntil = Time.time + 99999;
	}

// Final stage. Once key "7" is 1, no block matches and nothing is scheduled.
if(PlayerPrefs.GetInt("6")==1 && PlayerPrefs.GetInt("7")==0 && PlayerPrefs.GetInt("Push7")==0) {


			LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "We are almost there Dont loose your license now!\nComplete Levels and get your Driving License", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
			sleepUntil = Time.time + 99999;
	}
	

		}
	}



	/// <summary>
	/// Runs the same seven checks as the Escape branch of Update, with no key needed.
	/// </summary>
	void OnApplicationPause()
	{
if(PlayerPrefs.GetInt("1")==0 && PlayerPrefs.GetInt("Push1")==0)
	{


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Hey Learner! Have you tried second level\nLet's Play!", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
		sleepUntil = Time.time + 99999;
}

if(PlayerPrefs.GetInt("1")==1 && PlayerPrefs.GetInt("2")==0 && PlayerPrefs.GetInt("Push2")==0) 
{


	LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Hey Learner! What are you waiting for\nComplete levels and explore more driving rules", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
	sleepUntil = Time.time + 99999;
}

if(PlayerPrefs.GetInt("2")==1 && PlayerPrefs.GetInt("3")==0 && PlayerPrefs.GetInt("Push3")==0) {


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Always give way to pedestrians\nLet's sharpen our driving skills on the road", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
		sleepUntil = Time.time + 99999;
}

if(PlayerPrefs.GetInt("3")==1 && PlayerPrefs.GetInt("4")==0 && PlayerPrefs.GetInt("Push4")==0) {


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Do you get panic at roundabouts?\nNo worries we are here to help!", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty);
		sleepUntil = Time.time + 99999;
}

if(PlayerPrefs.GetInt("4")==1 && PlayerPrefs.GetInt("5")==0 && PlayerPrefs.GetInt("Push5")==0) {


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Remember We taught you the give way rule\nLet's see how you follow it", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
		sleepUntil = Time.time + 99999;
}

if(PlayerPrefs.GetInt("5")==1 && PlayerPrefs.GetInt("6")==0 && PlayerPrefs.GetInt("Push6")==0) {


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "Amazing highways are waiting for you to Roll!\nTurn on the sports mode and get flying feeling", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
		sleepUntil = Time.time + 99999;
}

if(PlayerPrefs.GetInt("6")==1 && PlayerPrefs.GetInt("7")==0 && PlayerPrefs.GetInt("Push7")==0) {


		LocalNotification.SendRepeatingNotification (1, TwodayTime, TwodayTime, "Driving Test Simulator: School", "We are almost there Dont loose your license now!\nComplete Levels and get your Driving License", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty );
		sleepUntil = Time.time + 99999;
}

	
	}
}
