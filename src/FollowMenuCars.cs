/*
 * Cycles through sixteen menu cars, keeping one active at a time, and can look up the current
 * car's transform by scene name. next and prev step the shared carnum counter, wrapping between 1
 * and 16, then update every slot; setTarget maps the same counter to a GameObject.Find call.
 */
using UnityEngine;

public class FollowMenuCars : MonoBehaviour {
		private UnityEngine.Transform m_Target;
		private int carnum;
		/// <summary>
		/// Indexed from 1 to 16, so the array needs at least 17 entries; next and prev never touch
		/// element 0.
		/// </summary>
		public GameObject[] Cars;
		// Use this for initialization
		void Start () {
				carnum = 1;
		}
		
		// Update is called once per frame
		void Update () {
				
		}

		public void next()
		{
				carnum++;
				// Wraps 16 back to 1; prev does the reverse, taking 1 back to 16.
				if(carnum>16)
				{
						carnum = 1;
				}
				// Every slot is set on each call, so a car left active elsewhere is switched off.
				for(int i=1;i<=16;i++)
				{
						if(i!=carnum)
						{
								Cars[i].SetActive(false);
						}
						else
								Cars[i].SetActive(true);
				}
		}

		public void prev()
		{
				carnum--;
				if(carnum<1)
				{
						carnum = 16;
				}
				for(int i=1;i<=16;i++)
				{
						
						if(i!=carnum)
						{
								Cars[i].SetActive(false);
						}
						else
								Cars[i].SetActive(true);
				}
		}

		public void setTarget()
		{
				// GameObject.Find returns only active objects, so the named car must be active
				// here; if it is not found, .transform throws.
				if(carnum==1)
				{
						m_Target = GameObject.Find("BMW").transform;
				}
				if(carnum==2)
				{
						m_Target = GameObject.Find("Toyo86").transform;
				}
				
				if(carnum==3)
				{
						m_Target = GameObject.Find("Camry").transform;
				}
				
				if(carnum==4)
				{
						m_Target = GameObject.Find("Hatchback").transform;
				}
				if(carnum==5)
				{
						m_Target = GameObject.Find("MayBach").transform;
				}
				if(carnum==6)
				{
						m_Target = GameObject.Find("YellowCar").transform;
				}
				
				if(carnum==7)
				{
						m_Target = GameObject.Find("SilverCar").transform;
				}
				
				if(carnum==8)
				{
						m_Target = GameObject.Find("BlackCar").transform;
				}
				if(carnum==9)
				{
						m_Target = GameObject.Find("BlueCar").transform;
				}
				if(carnum==10)
				{
						m_Target = GameObject.Find("Sedan").transform;
				}

				if(carnum==11)
				{
						m_Target = GameObject.Find("Van").transform;
				}
				if(carnum==12)
				{
						m_Target = GameObject.Find("Compact4").transform;
				}
				if(carnum==13)
				{
						m_Target = GameObject.Find("PickUp_3C").transform;
				}
				if(carnum==14)
				{
						m_Target = GameObject.Find("SUV_1A").transform;
				}
				
				if(carnum==15)
				{
						m_Target = GameObject.Find("Truck_1").transform;
				}
				
				if(carnum==16)
				{
						m_Target = GameObject.Find("CamryRed").transform;
				}

		}
}
