/*
 * Scores the player at a give-way zone when the object tagged Player enters this trigger. A
 * penalty shows one object, takes 50 from the TotalScore and gpoints player preferences and
 * reports a mistake to Tutorial. A reward shows another object and adds 50 to both. Start picks
 * the car whose speed is checked, based on the WhichCar preference. A plain zone judges by speed,
 * while a zone marked newgiveway judges by its red or green flag instead.
 */
using UnityEngine;

public class Giveway : MonoBehaviour
{

    /// <summary>
    /// gaveway is shown on a reward and giveway on a penalty; neither is hidden again here.
    /// </summary>
    public GameObject gaveway;
    public GameObject giveway;
    public RCC_CarControllerV3 obj;
    /// <summary>
    /// When set, speed is ignored and red, then green, decides the result; with neither flag set an
    /// entry does nothing.
    /// </summary>
    public bool newgiveway;
    public bool red, green;


    private void Start()
    {
        
        // WhichCar values 1 to 16 each map to one named car object in the scene. Any other value,
        // including the default 0 for a missing key, leaves obj as assigned in the Inspector.
        if (PlayerPrefs.GetInt("WhichCar") == 1)
        {
            obj = GameObject.Find("BMW").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 2)
        {
            obj = GameObject.Find("Toyo86").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 3)
        {
            obj = GameObject.Find("Camry").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 4)
        {
            obj = GameObject.Find("Hatchback").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 5)
        {
            obj = GameObject.Find("MayBach").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 6)
        {
            obj = GameObject.Find("YellowCar").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 7)
        {
            obj = GameObject.Find("SilverCar").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 8)
        {
            obj = GameObject.Find("BlackCar").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 9)
        {
            obj = GameObject.Find("BlueCar").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 10)
        {
            obj = GameObject.Find("Sedan").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 11)
        {
            obj = GameObject.Find("Van").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 12)
        {
            obj = GameObject.Find("Compact4").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 13)
        {
            obj = GameObject.Find("PickUp_3C").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 14)
        {
            obj = GameObject.Find("SUV_1A").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 15)
        {
            obj = GameObject.Find("Truck_1").GetComponent<RCC_CarControllerV3>();
        }
        else if (PlayerPrefs.GetInt("WhichCar") == 16)
        {
            obj = GameObject.Find("CamryRed").GetComponent<RCC_CarControllerV3>();
        }
    }
    private void Update()
    {
    }
    /// <summary>
    /// Fires on every entry, so driving through the zone again scores again.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            if (!newgiveway)
            {
                // A speed of exactly 40 matches neither branch, so no score change happens at that
                // speed.
                if (obj.speed > 40)
                {
                    giveway.SetActive(true);
                    // Read-modify-write through PlayerPrefs with no lower limit, so scores can go
                    // negative. Example: a TotalScore of 30 at speed 45 becomes −20, and a missing
                    // key reads as 0 and becomes −50.
                    int score = PlayerPrefs.GetInt("TotalScore");
                    score = score - 50;
                    PlayerPrefs.SetInt("TotalScore", score);
                    PlayerPrefs.SetInt("gpoints", PlayerPrefs.GetInt("gpoints") - 50);
                    // DeductMis is called once per penalty, after both scores have been written.
                    Tutorial tut = (Tutorial)FindObjectOfType(typeof(Tutorial));
                    tut.DeductMis();
                }

                else if (obj.speed < 40)
                {
                    gaveway.SetActive(true);
                    int score = PlayerPrefs.GetInt("TotalScore");
                    score = score + 50;
                    PlayerPrefs.SetInt("TotalScore", score);
                    PlayerPrefs.SetInt("gpoints", PlayerPrefs.GetInt("gpoints") + 50);
                }

            }
            else if (red)
            {
                // red is checked before green, so a newgiveway zone with both flags set gives the
                // penalty.
                giveway.SetActive(true);
                int score = PlayerPrefs.GetInt("TotalScore");
                score = score - 50;
                PlayerPrefs.SetInt("TotalScore", score);
                PlayerPrefs.SetInt("gpoints", PlayerPrefs.GetInt("gpoints") - 50);
                Tutorial tut = (Tutorial)FindObjectOfType(typeof(Tutorial));
                tut.DeductMis();
            }
            else if (green)
            {
                // A green result adds the reward without calling Tutorial, matching the
                // speed-based reward branch.
                gaveway.SetActive(true);
                int score = PlayerPrefs.GetInt("TotalScore");
                score = score + 50;
                PlayerPrefs.SetInt("TotalScore", score);
                PlayerPrefs.SetInt("gpoints", PlayerPrefs.GetInt("gpoints") + 50);
            }
        }
    }
}
