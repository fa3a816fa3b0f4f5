/*
 * Drives a traffic car around a looping list of waypoints with a NavMeshAgent and halts it when
 * forward raycasts see a signal or another car. Update points the agent at target[i], then casts
 * four rays; OnTriggerEnter advances i. The go flags record which rays are blocked, and the agent
 * restarts when all four are clear or a ray hits a green signal. stopRotatingWheels mirrors the
 * stopped state for RotateWheels.
 */
using UnityEngine;
public class SetDestination : MonoBehaviour {
	public Transform[] target;
	Vector3 destination;
	public	UnityEngine.AI.NavMeshAgent agent;
	int i;
	public bool move;
	float sensorLength = 10;
	RaycastHit hit;
	Vector3 pos;
	Vector3 pos2;
	Vector3 pos3;
	Vector3 pos4;
	float sensorLength2 = 12;
	public float frontSensorstartpoint;

	bool onetime;
	public string myroute;
	bool avoidothersignals;
	public bool stopRotatingWheels;
	bool go1;
	bool go2;
	bool go3;
	bool go4; bool onetime1;
	// Use this for initialization
	void Start ()
	{  
		move = true;
		agent = GetComponent <UnityEngine.AI.NavMeshAgent> ();
		// Caching the agent's current destination lets Update skip setting it again while
		// target[i] is within one unit of it.
		destination = agent.destination;
		onetime = false;
		avoidothersignals = false;

		go1 = true; go2 = true; go3 = true; go4=true;
		onetime1 = false;

	
	} 
	void Update ()
	{Debug.Log("GO1 = " + go1);
		Debug.Log("GO2 = " + go2);
		Debug.Log("GO3 = " + go3);
		Debug.Log("GO4 = " + go4);
		// When target is empty, i equals target.Length, and this check keeps target[i] from being
		// read.
		if (i != target.Length) {
			if (move)
			{if (Vector3.Distance (destination, target [i].position) > 1) {
					destination = target [i].position;
				agent.destination = destination;
				}
			
		}

		}
		//-----------------------------back1-----------------------------//
		pos = transform.position;
		// Three forward rays start frontSensorstartpoint ahead of the car at 0.85 height; back2
		// and back3 are offset 0.85 to the car's own right and left.
		pos += transform.forward * frontSensorstartpoint;
		pos.y += 0.85f;
		if (Physics.Raycast (pos, transform.forward, out hit, sensorLength)) {

			// Red, yellow or another car ahead stops the agent and freezes the Rigidbody's
			// position and rotation. It also sets stopRotatingWheels, which RotateWheels reads to
			// hold its wheel still.
			if (hit.transform.tag == "red" || hit.transform.tag == "Traffic" || hit.transform.tag=="yellow") {
				go1 = false;

				agent.speed = 0;
				agent.Stop();
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
				stopRotatingWheels = true;

						
						Debug.DrawLine (pos, hit.point, Color.red);

			} else if (hit.transform.tag == "green") {
				
				// A green hit restarts the agent at speed 10 at once, whatever the other rays
				// report.
				agent.Resume();
				agent.speed = 10;
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				go1 = true;
				stopRotatingWheels = false;
			} else
			{
				go1 = true;
			}
		} else
		{
			go1 = true;
		}
		// Runs after the first ray but before the other three, so it reads go2, go3 and go4 as the
		// previous frame left them. A later ray can still stop the car again in this frame.
		if(go1 && go2 && go3 && go4)
		{agent.Resume();
			agent.speed = 10;
			gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			stopRotatingWheels = false;
		}
		//------------------------back2--------------------------------//

		pos2 = transform.position;
		pos2 += transform.forward * frontSensorstartpoint;
		pos2 += transform.right * 0.85f;
		pos2.y += 0.85f;
		if (Physics.Raycast (pos2, transform.forward, out hit, sensorLength)) {

			if (hit.transform.tag == "red" || hit.transform.tag == "Traffic" || hit.transform.tag=="yellow") {
				go2 = false;

				agent.speed = 0;
				agent.Stop();
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
				stopRotatingWheels = true;


				Debug.DrawLine (pos2, hit.point, Color.red);

			} else if (hit.transform.tag == "green") {
				
				agent.Resume();
				agent.speed = 10;
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				go2 = true;
				stopRotatingWheels = false;
			} else
			{
				go2 = true;
			}
		} else
		{
			go2 = true;
		}
		//----------------------back3-----------------------------//
		pos3 = transform.position;
		pos3 += transform.forward * frontSensorstartpoint;
		pos3 -= transform.right * 0.85f;
		pos3.y += 0.85f;
		if (Physics.Raycast (pos3, transform.forward, out hit, sensorLength)) {

			if (hit.transform.tag == "red" || hit.transform.tag == "Traffic" || hit.transform.tag=="yellow") {
				go3 = false;

				agent.speed = 0;
				agent.Stop();
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
				stopRotatingWheels = true;


				Debug.DrawLine (pos3, hit.point, Color.red);

			} else if (hit.transform.tag == "green") {
				
				agent.Resume();
				agent.speed = 10;
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				go3 = true;
				stopRotatingWheels = false;
			} else
			{
				go3 = true;
			}
		} else
		{
			go3 = true;
		}//------------------------last back---------------------------//
		pos4 = transform.position;
		// The fourth ray starts 1.28 to the car's right at its origin rather than at the front
		// offset, and it reaches 12 units. It reacts only to the Player tag; any other hit clears
		// go4 without resuming the agent.
		pos4 +=  transform.right * 1.28f;
		pos4.y += 0.85f;
		if (Physics.Raycast (pos4, transform.forward, out hit, sensorLength2)) {

			if (hit.transform.tag == "Player") {
				Debug.Log("PCar");
				go4 =false;
				
				agent.speed = 0;
				agent.Stop();
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
				stopRotatingWheels = true;


				Debug.DrawLine (pos4, hit.point, Color.red);

			} else
			{
				go4 = true;
			}
		} else
		{
			go4 = true;
		}
	}


	void OnTriggerEnter (Collider other)
	{
		
		// Any collider tagged with myroute advances the waypoint index and enables the next
		// waypoint's BoxCollider. For example, with three targets i goes 0, 1, 2, then 3 wraps
		// straight back to 0 and target[0]'s collider is enabled.
		if (other.gameObject.tag == myroute) {
			if (i != target.Length) {
				i++;
				if (i != target.Length) {
					target [i].GetComponent<BoxCollider> ().enabled = true;
				}
			} 

			if (i == target.Length) {
				i = 0;
				target [i].GetComponent<BoxCollider> ().enabled = true;
			}
		} 
		if (other.gameObject.tag == "red" || other.gameObject.tag == "green" || other.gameObject.tag == "yellow") {
			avoidothersignals = true;
		}

	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "red" || other.gameObject.tag == "green" || other.gameObject.tag == "yellow") {
			avoidothersignals = false;
		}
	}
}
