/*
 * Awards a one-time 50-point parking bonus: the player entering the trigger shows a parking sign,
 * and after three seconds the bonus UI appears, TotalScore rises by 50 and this object destroys
 * itself.
 */
using UnityEngine;

public class Ingameparking : MonoBehaviour {

	private bool start;
	private float timer;
	public GameObject parkingsign;
	public GameObject bonus;
	public GameObject nextarrow;
	public GameObject moveforward;
	// Use this for initialization
	void Start () {
		start = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (start) {
			timer += Time.deltaTime;
			if (timer > 3) {
				parkingsign.SetActive (false);
				bonus.SetActive (true);
				nextarrow.SetActive (true);
				moveforward.SetActive (true);
				int totalScore = PlayerPrefs.GetInt ("TotalScore");
				totalScore = totalScore + 50;
				PlayerPrefs.SetInt ("TotalScore",totalScore);
				start = false;
				// Destroying the object ends further triggers and updates, so the 50 points are
				// added only once.
				Destroy (this.gameObject);
			}
		}

	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			parkingsign.SetActive (true);
			start = true;
		}
	}
}
