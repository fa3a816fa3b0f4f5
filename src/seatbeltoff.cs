using UnityEngine;

public class seatbeltoff : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Removes this object one second after the call.
	/// </summary>
	public void del()
	{

		Invoke ("Des", 1f);
	}


	public void Des()
	{

		Destroy (gameObject);
	}
}
