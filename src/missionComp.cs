/*
 * Completes a parking mission: when the player enters the trigger, and faces the required angle
 * for reverse parking, a sign shows and a three-second timer runs. If the player stays that long,
 * the level is marked complete in PlayerPrefs and Tutorial.MissionComplete is called; leaving the
 * trigger resets the timer.
 */
using UnityEngine;

public class missionComp : MonoBehaviour {


	private bool start;
	private float timer;
	public GameObject parkingsign;
	public bool reverseParking;
	public GameObject reverseIns;
	private Tutorial tutorial;
	public GameObject[] Rings;
	// Use this for initialization
	void Start () {
		start = false;
		tutorial = (Tutorial) GameObject.FindObjectOfType(typeof(Tutorial));
	}
	
	// Update is called once per frame
	void Update () {
		if (start) {
			timer += Time.deltaTime;
			if (timer > 3) {
				parkingsign.SetActive (false);
				// The key is the level index as a string, for example "4", and its value is set to
				// 1.
				PlayerPrefs.SetInt (Application.loadedLevel.ToString(), 1);
				print ("loaded level :" + Application.loadedLevel.ToString ());
				tutorial.MissionComplete ();
				start = false;
			}
		}

	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {

			if (reverseParking == false) {
				parkingsign.SetActive (true);
				// Making the root Rigidbody kinematic takes the car out of physics so it stays in
				// the spot, and the guide rings are hidden.
				col.transform.root.GetComponent<Rigidbody> ().isKinematic = true;
				for (int i = 0; i < Rings.Length; i++) {
					Rings [i].SetActive (false);
				}
				start = true;
			} else if (reverseParking == true) {
				// Only a root yaw strictly between 230 and 300 degrees counts: 270 passes, while
				// 310 or 200 shows the reverse instructions instead. This branch leaves the car
				// and rings unchanged.
				if (col.transform.root.gameObject.transform.eulerAngles.y > 230f) {
					if (col.transform.root.gameObject.transform.eulerAngles.y < 300f) {
						parkingsign.SetActive (true);					
						start = true;
					} else {
						reverseIns.SetActive (true);
					}
				} else {
					reverseIns.SetActive (true);
				}
					
			
			}
		}

	}
	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {
			parkingsign.SetActive (false);
			start = false;
			timer = 0;
		}

	}
}
