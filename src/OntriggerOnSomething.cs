/*
 * Handles a scene trigger. When the player enters, it turns on a set of cars and can set the
 * timers of two traffic lights found by path. When an object tagged PC enters, it calls PDC on the
 * player car's FollowRules and switches itself off. Start must run first, because it finds the
 * chosen player car by name from the WhichCar setting and caches the Rigidbody and FollowRules
 * that the PC branch uses. Once the player leaves, the trigger turns itself off and stops reacting
 * until something turns it on again.
 */
using UnityEngine;

public class OntriggerOnSomething : MonoBehaviour
{
     public GameObject[] cars;
    public FollowRules Frobj;
    public GameObject rcccam;
    public GameObject rcccanvas;
    public Rigidbody playercar;
    public GameObject pedcam;
    public bool pedTutorail;

    public bool aikboolhai, aikorboolhai;
public bool ifKoiorchezoff;
public GameObject koiorchez;
    // Use this for initialization
    void Start()
    {
        
        // WhichCar values 1 to 16 each map to one scene object name; for example, 3 looks up
        // Camry. Any other value, including the 0 that GetInt returns when the key is missing,
        // leaves playercar and Frobj as set in the inspector. GameObject.Find only finds active
        // objects, so the chosen car must be active in the scene, or GetComponent is called on
        // null and throws.
        if (PlayerPrefs.GetInt("WhichCar") == 1)
        {
            playercar = GameObject.Find("BMW").GetComponent<Rigidbody>();
               
            Frobj = GameObject.Find("BMW").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 2)
        {
            playercar = GameObject.Find("Toyo86").GetComponent<Rigidbody>();
           
            Frobj = GameObject.Find("Toyo86").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 3)
        {
            playercar = GameObject.Find("Camry").GetComponent<Rigidbody>();
          
            Frobj = GameObject.Find("Camry").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 4)
        {
            playercar = GameObject.Find("Hatchback").GetComponent<Rigidbody>();
           
            Frobj = GameObject.Find("Hatchback").GetComponent<FollowRules>();
        }



        else if (PlayerPrefs.GetInt("WhichCar") == 5)
        {
            playercar = GameObject.Find("MayBach").GetComponent<Rigidbody>();
         
            Frobj = GameObject.Find("MayBach").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 6)
        {
            playercar = GameObject.Find("YellowCar").GetComponent<Rigidbody>();
          
            Frobj = GameObject.Find("YellowCar").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 7)
        {
            playercar = GameObject.Find("SilverCar").GetComponent<Rigidbody>();
           
            Frobj = GameObject.Find("SilverCar").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 8)
        {
            playercar = GameObject.Find("BlackCar").GetComponent<Rigidbody>();
                    
            Frobj = GameObject.Find("BlackCar").GetComponent<FollowRules>();
        }


        else if (PlayerPrefs.GetInt("WhichCar") == 9)
        {
            playercar = GameObject.Find("BlueCar").GetComponent<Rigidbody>();
                       
            Frobj = GameObject.Find("BlueCar").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 10)
        {
            playercar = GameObject.Find("Sedan").GetComponent<Rigidbody>();
                      
            Frobj = GameObject.Find("Sedan").GetComponent<FollowRules>();
        }

       else if (PlayerPrefs.GetInt("WhichCar") == 11)
        {
            playercar = GameObject.Find("Van").GetComponent<Rigidbody>();
                     
            Frobj = GameObject.Find("Van").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 12)
        {
            playercar = GameObject.Find("Compact4").GetComponent<Rigidbody>();
                   
            Frobj = GameObject.Find("Compact4").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 13)
        {
            playercar = GameObject.Find("PickUp_3C").GetComponent<Rigidbody>();
                
            Frobj = GameObject.Find("PickUp_3C").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 14)
        {
            playercar = GameObject.Find("SUV_1A").GetComponent<Rigidbody>();
                 
            Frobj = GameObject.Find("SUV_1A").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 15)
        {
            playercar = GameObject.Find("Truck_1").GetComponent<Rigidbody>();
                        
            Frobj = GameObject.Find("Truck_1").GetComponent<FollowRules>();
        }

        else if (PlayerPrefs.GetInt("WhichCar") == 16)
        {
            playercar = GameObject.Find("CamryRed").GetComponent<Rigidbody>();
                        
            Frobj = GameObject.Find("CamryRed").GetComponent<FollowRules>();
        }
    }
    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Debug.Log("Name= " + gameObject.name);
            for (int a = 0; a < cars.Length; a++)
            {
                // Empty slots in cars are skipped, so the array may hold unassigned entries.
                if (cars[a] != null)
                {
                    cars[a].SetActive(true);
                }
            }
            if (aikboolhai)
            {
                // Looks up the light by its hierarchy path on every entry and overwrites its timer
                // field. If the path does not match an active object, the call throws.
                GameObject.Find("Modular_City_Pieces/signallights1 (11)").GetComponent<trafficlight>().timer = 10;
            }
            if(aikorboolhai)
            {
                GameObject.Find("Modular_City_Pieces/signallights1 (12)").GetComponent<trafficlight>().timer = 25;
            }
        }

        if (col.gameObject.tag == "PC")
        {
            // In the tutorial variant, the light timer is set, the view moves from pedcam back to
            // rcccam and its canvas, and physics can move the player car again, all before PDC is
            // called.
            if (pedTutorail)
            {
                GameObject.Find("Modular_City_Pieces/signallights1 (11)").GetComponent<trafficlight>().timer = 10;
                pedcam.SetActive(false);
                rcccam.SetActive(true);
                rcccanvas.SetActive(true);
                playercar.isKinematic = false;
                // Frobj comes from Start, so if WhichCar matched no car and none was set in the
                // inspector, this call fails.
                Frobj.PDC();
                gameObject.SetActive(false);
                // Destroys only the entering Collider component and leaves its GameObject in the
                // scene; the else branch below destroys the whole object instead.
                Destroy(col);
            }
            else
            {
                Frobj.PDC();
                Destroy(col.gameObject);
                gameObject.SetActive(false);
            }

        }
    }
    void OnTriggerExit(Collider col1)
    {
        if (col1.gameObject.tag == "Player")
        {
// koiorchez is hidden only when ifKoiorchezoff is set, and it must be assigned in that case.
if(ifKoiorchezoff)
{
koiorchez.SetActive(false);
}
            gameObject.SetActive(false);
        }
    }
}
