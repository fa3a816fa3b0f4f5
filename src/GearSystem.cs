using UnityEngine;

using UnityEngine.EventSystems;

/// <summary>
/// Switches between P, D and R from the pressed button's name, plays the lever animation and swaps
/// pedals and speed limit.
/// </summary>
public class GearSystem : MonoBehaviour
{
    string prev;
    public string current;
    string Full, fullprev;
    public Animator lever;
    public RCC_CarControllerV3 obj;
    public GameObject gas, brake, brake2, handbrake;

    RCC_MobileButtons objl;
    FollowRules obj2;
    Tutorial obj3;
    float originalspeed;
    bool clicklater;

    public GameObject[] PDR;

    void Start()
    {
        clicklater = true;
        prev = "D";
        current = null;
        Full = null;

        // Needs an object named "Canvas" holding a Tutorial whose player car has the car
        // controller.
        obj = GameObject.Find("Canvas").GetComponent<Tutorial>().playerCar.GetComponent<RCC_CarControllerV3>();
        // Saved once so Drive can restore the limit after Reverse lowered it.
        originalspeed = obj.maxspeed;
        objl = FindObjectOfType(typeof(RCC_MobileButtons)) as RCC_MobileButtons;
        obj2 = FindObjectOfType(typeof(FollowRules)) as FollowRules;
        obj3 = FindObjectOfType(typeof(Tutorial)) as Tutorial;

        PDR[0].SetActive(false);
    }

    public void gearbuttonClick()
    {
        // Ignores presses until off() runs one second later, so the lever animation is not
        // interrupted.
        if (clicklater)
        {
            current = EventSystem.current.currentSelectedGameObject.name;
            clicklater = false;
            if (current != prev)
            {
                // The Animator needs a bool parameter for every pair, e.g. "DToR" or "PToD".
                Full = prev + "To" + current;
                prev = current;
                lever.SetBool(Full, true);
            }
            // Runs even when the gear did not change, so the lock is always released.
            Invoke("off", 1);

            if (current == "D")
            {
                obj2.indicutting = true;
                gas.SetActive(true);
                brake.SetActive(true);
                brake2.SetActive(false);
                handbrake.SetActive(false);
                // The brake button the mobile controls read follows whichever brake object is
                // shown.
                objl.brakeButton = brake.GetComponent<RCC_UIController>();
                if (!obj3.sportModeBool)
                {
                    obj.maxspeed = originalspeed;
                }
                PDR[0].SetActive(false);
                PDR[1].SetActive(true);
            }
            else if (current == "R")
            {
                obj2.indicutting = false;
                gas.SetActive(false);
                brake.SetActive(false);
                brake2.SetActive(true);
                handbrake.SetActive(true);
                objl.brakeButton = brake2.GetComponent<RCC_UIController>();
                if (!obj3.sportModeBool)
                {
                    obj.maxspeed = 20;
                }
                PDR[1].SetActive(false);
                PDR[0].SetActive(true);
            }
            else if (current == "P")
            {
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
