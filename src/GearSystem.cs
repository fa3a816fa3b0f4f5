/*
 * Drives the gear selector UI. A press on a gear button named D, R or P plays the lever animation
 * for the change, and it switches the pedal controls, the PDR indicator objects, the speed cap and
 * the brake button mapping. Start sets the starting gear to D and records the car's max speed so D
 * can restore it. Each press blocks further presses until off runs one second later and clears the
 * animation flag.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class GearSystem : MonoBehaviour
{
    /// <summary>
    /// prev holds the last gear the lever moved to; Full holds the Animator bool name for that
    /// move.
    /// </summary>
    string prev;
    public string current;
    string Full, fullprev;
    public Animator lever;
    public RCC_CarControllerV3 obj;
    public GameObject gas, brake, brake2, handbrake;

    RCC_MobileButtons mobileButtons;
    FollowRules followRules;
    Tutorial tutorial;
    float originalspeed;
    /// <summary>
    /// True when a new press is accepted; each accepted press clears it and off sets it again.
    /// </summary>
    bool clicklater;

    public GameObject[] PDR;

    void Start()
    {
        clicklater = true;
        prev = "D";
        current = null;
        Full = null;

        // Overrides any Inspector value with the controller on the car referenced by the Tutorial
        // on the object named Canvas.
        obj = GameObject.Find("Canvas").GetComponent<Tutorial>().playerCar.GetComponent<RCC_CarControllerV3>();
        originalspeed = obj.maxspeed;
        mobileButtons = FindObjectOfType(typeof(RCC_MobileButtons)) as RCC_MobileButtons;
        followRules = FindObjectOfType(typeof(FollowRules)) as FollowRules;
        tutorial = FindObjectOfType(typeof(Tutorial)) as Tutorial;

        PDR[0].SetActive(false);
    }

    public void gearbuttonClick()
    {
        if (clicklater)
        {
            // The gear comes from the name of the UI object the EventSystem has selected, so the
            // buttons must be named exactly D, R or P; other names only play the lever transition.
            current = EventSystem.current.currentSelectedGameObject.name;
            clicklater = false;
            if (current != prev)
            {
                // Example: moving from D to R sets the Animator bool DToR; pressing the current
                // gear again sets no bool.
                Full = prev + "To" + current;
                prev = current;
                lever.SetBool(Full, true);
            }
            // Invoke looks up off by its name string, so renaming that method stops the press lock
            // from ever clearing.
            Invoke("off", 1);

            if (current == "D")
            {
                followRules.indicutting = true;
                gas.SetActive(true);
                brake.SetActive(true);
                brake2.SetActive(false);
                handbrake.SetActive(false);
                mobileButtons.brakeButton = brake.GetComponent<RCC_UIController>();
                if (!tutorial.sportModeBool)
                {
                    obj.maxspeed = originalspeed;
                }
                PDR[0].SetActive(false);
                PDR[1].SetActive(true);
            }
            else if (current == "R")
            {
                followRules.indicutting = false;
                gas.SetActive(false);
                brake.SetActive(false);
                brake2.SetActive(true);
                handbrake.SetActive(true);
                mobileButtons.brakeButton = brake2.GetComponent<RCC_UIController>();
                if (!tutorial.sportModeBool)
                {
                    // Reverse caps speed at 20 unless sport mode is on; switching back to D
                    // restores the value read in Start.
                    obj.maxspeed = 20;
                }
                PDR[1].SetActive(false);
                PDR[0].SetActive(true);
            }
            else if (current == "P")
            {
                // Park hides all four pedal objects but leaves indicutting, maxspeed and the brake
                // button mapping as the previous gear set them.
                gas.SetActive(false);
                brake.SetActive(false);
                brake2.SetActive(false);
                handbrake.SetActive(false);
                PDR[2].SetActive(true);
                PDR[1].SetActive(true);
                PDR[0].SetActive(true);
            }
        }
    }
    private void Update()
    {
    }

    void off()
    {
        lever.SetBool(Full, false);
        clicklater = true;
    }
}
