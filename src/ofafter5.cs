/*
 * Hides its own GameObject four seconds after Start, by calling OFF through Invoke.
 */
using UnityEngine;

public class ofafter5 : MonoBehaviour
{
    void Start()
    {
        Invoke("OFF", 4f);
    }
    void Update()
    {

    }
    public void OFF()
    {
        gameObject.SetActive(false);
    }
}
