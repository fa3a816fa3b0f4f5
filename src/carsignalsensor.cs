/*
 * Pauses the linked car's NavMeshAgent while this trigger overlaps a collider tagged "red" and
 * resumes it on exit, mirroring that state in the car's move flag.
 */
using UnityEngine;

public class carsignalsensor : MonoBehaviour {
		public SetDestination mycar;
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		void OnTriggerEnter(Collider col)
		{
				if(col.gameObject.tag=="red")
				{
						mycar.agent.GetComponent<UnityEngine.AI.NavMeshAgent>().Stop();
						mycar.move=false;
				}
		}

		void OnTriggerExit(Collider col)
		{
				if(col.gameObject.tag=="red")
				{
						mycar.agent.GetComponent<UnityEngine.AI.NavMeshAgent>().Resume();
						mycar.move=true;
				}
		}

}
