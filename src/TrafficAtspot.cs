using UnityEngine;
/// <summary>
/// Hides its own object two seconds after the object first starts.
/// </summary>
public class TrafficAtspot : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		Invoke ("Cars", 2);
	}

	public void mystart2(){
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	void Cars()
	{
		// Disabling this component before deactivating the object leaves it disabled if the object
		// is later reactivated.
		gameObject.GetComponent<TrafficAtspot> ().enabled = false;

		gameObject.SetActive (false);
	}
}
