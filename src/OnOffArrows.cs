/*
 * Reveals arrows one by one: each onoff call advances the private index up to size - 1, activates
 * that arrow, and activates GreenParking at the end.
 */
using UnityEngine;

public class OnOffArrows : MonoBehaviour
{
    public GameObject[] arrows;
    public int size;
    private int i;
    public GameObject GreenParking;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void onoff()
    {
        if(i < size - 1)
        {
            i++;
        }
        if (i == size - 1)
        {
            GreenParking.SetActive(true);
        }
        arrows[i].SetActive(true);
    }

}
