/*
 * Runs a parking level. Start loads the level's scoring values, OnTriggerStay checks whether the
 * player's car sits in this bay at the heading the level requires, and Update counts how long it
 * stays there. Holding an accepted pose for more than three seconds completes the mission and
 * records the level in PlayerPrefs. Every frame, Update also shows the mistake count from
 * FollowRules.Hits and fails the mission when it reaches zero before parking. Forward and reverse
 * parking use different heading checks, chosen by reverseParking.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkCar : MonoBehaviour {
    /// <summary>
    /// Set by OnTriggerStay when a pose is accepted and cleared on completion or exit; Update only
    /// adds to timer while it is true.
    /// </summary>
    bool start;
    /// <summary>
    /// Seconds spent in an accepted pose; reset only in OnTriggerExit.
    /// </summary>
    float timer;
    public GameObject parkingsign;
    public GameObject DeductPoints;
    public GameObject TotalPoints;
    int TotalPointsPerLevel;
    public Text Hits;
/// <summary>
/// Static, so the value set in Start is shared by every ParkCar and can be read from other classes.
/// </summary>
public static int PointsDeductionPerLevel;
    public bool reverseParking;
    /// <summary>
    /// Becomes true once the mission completes and is never cleared here. After that, forward
    /// parking ignores the bay and MissionFail is no longer called.
    /// </summary>
    private bool parked;
    public GameObject[] Rings;
  public GameObject reverseIns;
    Tutorial tutorial;
    // Use this for initialization
    void Start () {
        start = false; parked = false;
        // Uses the first Tutorial found in the scene; Update later calls MissionComplete and
        // MissionFail on it.
        tutorial = (Tutorial)FindObjectOfType(typeof(Tutorial));
        
        // Levels 0 to 9 each set the deduction, store the total under TotalScoreF, reset
        // TotalScoreForP to 0 and set FollowRules.Hits to 2. Levels 0 to 2 deduct 50, level 3
        // deducts 70 and levels 4 to 9 deduct 100. Totals are 400 at level 0, 450 at levels 1 and
        // 2, 500 at level 3, 550 at level 4 and 600 from level 5 on. Any other level sets nothing.
        if (GameManager.PLevel == 0)
        {
            ParkCar.PointsDeductionPerLevel = 50;
            TotalPointsPerLevel = 400;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
       else if (GameManager.PLevel == 1)
        {
            ParkCar.PointsDeductionPerLevel = 50;
            TotalPointsPerLevel = 450;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
        else if (GameManager.PLevel == 2)
        {
            ParkCar.PointsDeductionPerLevel = 50;
            TotalPointsPerLevel = 450;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
        else if (GameManager.PLevel == 3)
        {
            ParkCar.PointsDeductionPerLevel =70;
            TotalPointsPerLevel = 500;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
       else if (GameManager.PLevel == 4)
        {
            ParkCar.PointsDeductionPerLevel = 100;
            TotalPointsPerLevel = 550;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
       else if (GameManager.PLevel == 5)
        {
           ParkCar.PointsDeductionPerLevel = 100;
            TotalPointsPerLevel = 600;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
       else if (GameManager.PLevel == 6)
        {
            ParkCar.PointsDeductionPerLevel = 100;
            TotalPointsPerLevel = 600;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }

        else if (GameManager.PLevel == 7)
        {
            ParkCar.PointsDeductionPerLevel = 100;
            TotalPointsPerLevel = 600;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
        else if (GameManager.PLevel == 8)
        {
           ParkCar.PointsDeductionPerLevel = 100;
            TotalPointsPerLevel = 600;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
        else if (GameManager.PLevel == 9)
        {
            ParkCar.PointsDeductionPerLevel =100;
            TotalPointsPerLevel = 600;
            PlayerPrefs.SetInt("TotalScoreForP", 0);
            PlayerPrefs.SetInt("TotalScoreF", TotalPointsPerLevel);
            FollowRules.Hits = 2;
        }
    }
    // Update is called once per frame
    void Update () {
        if(start)
        {timer += Time.deltaTime;
        // Completion needs timer above 3, checked after this frame's deltaTime is added. For
        // example, at 60 frames per second each frame adds about 0.0167, so completion comes
        // around the 180th frame after the pose is accepted.
        if(timer>3)
            {parkingsign.SetActive(false);
                tutorial.MissionComplete();
                // Stores 1 under a key made of LevelNus and the level number, such as LevelNus4
                // for level 4.
                PlayerPrefs.SetInt("LevelNus" + GameManager.PLevel, 1);
        parked = true;
                    start = false;
            }
    }
        // Checked every frame, so once mistakes reach zero MissionFail is called again each frame
        // until the car has parked.
        if(FollowRules.Hits<=0 && !parked)
        {
            tutorial.MissionFail();
        }
        // Refreshed every frame, so the label follows changes made to FollowRules.Hits elsewhere.
        Hits.text = "Number\nof\nmistakes: " + FollowRules.Hits;
    }
    /// <summary>
    /// Runs on every physics step while a collider is inside, so the pose is checked again and
    /// again and accepted as soon as the heading enters the window.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        
        if (col.gameObject.tag=="Player")
        { if(!reverseParking)
            { if(GameManager.PLevel == 0)
                {
                    if(!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                    if (heading > 140 && heading< 200)
                    {
                        parkingsign.SetActive(true);
                        // Making the root Rigidbody kinematic keeps physics from moving the car
                        // while the timer runs; nothing here turns that back.
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 1)
                {



                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        // Levels 1 to 3 use a narrow window of 88 to 92 degrees with both ends
                        // excluded, so 90 passes and 92 does not.
                        if (heading > 88 && heading < 92)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 2)
                {

                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        if (heading > 88 && heading < 92)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 3)
                {
                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        if (heading > 88 && heading < 92)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 4)
                {if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        // Level 4 widens the window to 80 to 95 degrees, ends excluded.
                        if (heading > 80 && heading < 95)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 5)
                {
                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        // This window wraps around 0 degrees, so two ranges are tested: a yaw of
                        // 357 passes through the second range and 3 through the first.
                        if ((heading >= 0 && heading <= 5) || (heading >= 355 && heading <= 360))
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                 else if (GameManager.PLevel == 6)
                {
                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        // Levels 6 to 9 include both ends of their windows: 290 to 300, 85 to 95,
                        // 260 to 270 and 150 to 160 in that order.
                        if (heading>=290&&heading<=300)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }

else if (GameManager.PLevel == 7)
                {
                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        if (heading>=85&&heading<=95)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 8)
                { if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        if (heading >= 260 && heading <= 270)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
                else if (GameManager.PLevel == 9)
                {
                    if (!parked)
                    {var heading = col.transform.root.gameObject.transform.eulerAngles.y;
                        print(heading);
                        if (heading >= 150 && heading <= 160)
                    {
                        parkingsign.SetActive(true);
                        col.transform.root.GetComponent<Rigidbody>().isKinematic = true;
                        for (int a = 0; a < Rings.Length; a++)
                        {
                            Rings[a].SetActive(false);
                        }
                        start = true;
                    }
                }
                }
            }
            else if (reverseParking)
            {
               // Reverse parking accepts a yaw strictly between 230 and 300 degrees. Any other
               // yaw, including exactly 230 or 300, shows reverseIns on every physics step
               // instead.
               if (col.transform.root.gameObject.transform.eulerAngles.y > 230)
                {
                    if(col.transform.root.gameObject.transform.eulerAngles.y < 300)
                    {
                      // The parked check sits only in the accepted branch, so reverseIns can still
                      // appear after the mission is done if the car turns outside the window.
                      if(!parked)
                      {
                        parkingsign.SetActive(true);
						// Unlike forward parking, the car is not made kinematic and the rings are not
						// hidden.
						start = true;
                      }
                    }
                    else
                    {
                        reverseIns.SetActive(true);
                    }
                }
else
{
reverseIns.SetActive(true);
}
            }
        }
    }
    void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            // Leaving the bay hides the sign and restarts the count from zero, so the three
            // seconds must be spent in one unbroken stay.
            parkingsign.SetActive(false);
            start = false;
            timer = 0;
            
        }
    }
}
