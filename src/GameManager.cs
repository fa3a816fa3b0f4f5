/*
 * Sets up the chosen level when the scene starts and lets the player turn the follow camera by
 * dragging. Start activates the level object and moves the player car to the spawn point picked by
 * the static PLevel, then finds the car's camera pivot. StartDrag and EndDrag set a flag that
 * LateUpdate reads each frame. While the flag is set, LateUpdate turns mouse motion into pivot yaw
 * and camera height.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Lvls and CarPos are parallel arrays: index n holds the level root and the car's spawn
    /// transform for PLevel n, so both need at least PLevel+1 entries.
    /// </summary>
    public GameObject[] Lvls, CarPos;
    /// <summary>
    /// Static, so one value is shared by every instance and keeps its value when a scene is
    /// reloaded. Only values 0 to 9 select a level in Start; any other value leaves every level as
    /// it is and the car unmoved.
    /// </summary>
    public static int PLevel;
    /// <summary>
    /// Accumulated yaw in degrees and camera height; yAxis stays within 0 to 10 once a drag frame
    /// has run.
    /// </summary>
    float xAxis, yAxis;
    float xSpeed, ySpeed;
    public SmoothFollow SmoothFollowCamera;
   
    public Tutorial Tutorialscript;
    public Transform CarCamObj;              
    private void Start()
    {
        xSpeed = 35;
        ySpeed = 20;
        // Replaces any Inspector value with the SmoothFollow found on the player car or its
        // children.
        SmoothFollowCamera = Tutorialscript.playerCar.GetComponentInChildren<SmoothFollow>();
        if (PLevel == 0)
        {
            Lvls[0].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[0].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[0].transform.rotation;
        }
        if (PLevel == 1)
        {
            Lvls[1].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[1].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[1].transform.rotation;
        }
        if (PLevel == 2)
        {
            Lvls[2].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[2].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[2].transform.rotation;
        }
        if (PLevel == 3)
        {
            Lvls[3].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[3].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[3].transform.rotation;
        }
        if (PLevel == 4)
        {
            Lvls[4].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[4].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[4].transform.rotation;
        }
        if (PLevel == 5)
        {
            Lvls[5].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[5].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[5].transform.rotation;
        }
        if (PLevel == 6)
        {
            Lvls[6].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[6].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[6].transform.rotation;
        }
        if (PLevel == 7)
        {
            Lvls[7].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[7].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[7].transform.rotation;
        }
        if (PLevel == 8)
        {
            Lvls[8].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[8].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[8].transform.rotation;
        }
        if (PLevel == 9)
        {
            Lvls[9].SetActive(true);
            Tutorialscript.playerCar.gameObject.transform.position = CarPos[9].transform.position;
            Tutorialscript.playerCar.gameObject.transform.rotation = CarPos[9].transform.rotation;
        }
        // GetComponentsInChildren includes the car's own transform. The loop keeps the last
        // transform named Target, and if none exists CarCamObj keeps its Inspector value.
        Transform[] children = Tutorialscript.playerCar.transform.GetComponentsInChildren<Transform>();

        foreach(Transform child in children)
        {
            if(child.name == "Target")
            {
                CarCamObj = child;
            }
        }
    }
    bool clicked = false;

    public void StartDrag()
    {
        clicked = true;
        
    }
    public void EndDrag()
    {
        clicked = false;
    }    

    private void LateUpdate()
    {
        if (clicked)
        {

            // Example: a Mouse X of 0.5 at a deltaTime of 0.02 adds 0.5 × 35 × 0.02 = 0.35 degrees
            // of yaw. The Mouse Y term is subtracted, so dragging upward lowers the camera.
            xAxis += (Input.GetAxis("Mouse X") * xSpeed * Time.deltaTime);
            yAxis -= (Input.GetAxis("Mouse Y") * ySpeed * Time.deltaTime);
            CarCamObj.rotation = Quaternion.Euler(0, xAxis, 0);
            // Example: a height of 9.8 with a Mouse Y of −1 at a deltaTime of 0.02 becomes 10.2
            // and is clamped to 10, which is then written to SmoothFollow.height.
            yAxis = Mathf.Clamp(yAxis, 0f, 10f);
            SmoothFollowCamera.GetComponent<SmoothFollow>().height = yAxis;
        }
        else
        {
            // While not dragging, xAxis follows the pivot's current yaw, so the next drag
            // continues from the actual angle instead of jumping back to an old one.
            xAxis = CarCamObj.eulerAngles.y;
        }
    }
}
