using UnityEngine;

public class takeScreenShot : MonoBehaviour
{
    private string resolution;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.G))
        {
            // Rebuilt on each G press so the file name carries the window size at the moment of
            // capture, e.g. "1920X1080".
            resolution = "" + Screen.width + "X" + Screen.height;
            //                     prefix screen resolution + number of screenshot + png extension.
            ScreenCapture.CaptureScreenshot("ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png");
            // The counter persists in PlayerPrefs, so numbering continues across sessions; without
            // it a new shot would overwrite an earlier file.
            PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
        }
    }
}
