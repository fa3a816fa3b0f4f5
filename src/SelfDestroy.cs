using UnityEngine;

/// <summary>
/// Hides this object about 3 seconds after it becomes active.
/// </summary>
public class SelfDestroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
// Called every frame, so a new Invoke is queued each frame; the object is hidden by the first one
// to fire.
Invoke ("destroy", 3);

	}
	void destroy()
	{

		gameObject.SetActive (false);

}}
