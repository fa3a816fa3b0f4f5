using UnityEngine;

/// <summary>
/// Spins the wheel mesh while its car is driving and holds it while the car is stopped.
/// </summary>
public class RotateWheels : MonoBehaviour {
public SetDestination obj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (obj.stopRotatingWheels == false)
		{
		
			// A fixed 10 degrees per frame, so the visible spin speed depends on frame rate.
			transform.Rotate(Vector3.right * 10);
		}
	
	}
}
