/*
 * Runs up to three jobs on one trigger, each switched on by an inspector flag and checked on its
 * own, so one entry can set off several of them. The jobs are counting traffic cars through a work
 * zone, showing Gaveway or giveway when chosen cars or the player enter, and removing any car
 * whose root object has one of six given names.
 */
using UnityEngine;

public class OTnew : MonoBehaviour
{
     public GameObject redzone;
    public GameObject brakezone;
    public GameObject workzone;
    int trafficCount;
    public GameObject[] array;


    public GameObject stop;
    public GameObject go;

    public bool LVBOOL;
    public GameObject giveway;
    public GameObject Gaveway;

    public bool eleven, Twnty5,thrteen,sevnteen,twnty6,twnty7;
   public bool workzonebool;
    // Use this for initialization
    void Start()
    {
             }

    // Update is called once per frame
    void Update()
    {

    }
void OnTriggerEnter(Collider col)
{if(workzonebool)
{
// trafficCount counts traffic cars entering; at 2 the red zone becomes a brake zone, at 3 the stop
// sign turns to go, at 8 the work zone and its props are hidden.
if (col.gameObject.tag == "Traffic")
{trafficCount++;
if(trafficCount==2)
{
redzone.SetActive(false);
brakezone.SetActive(true);
}
if(trafficCount==3)
{
stop.SetActive(false);
go.SetActive(true);
}
if (trafficCount == 8)
{
workzone.SetActive(false);
for (int a = 0; a < array.Length; a++)
{
   array[a].SetActive(false);
}
}

// Removes the parent of the entering collider, so each car is gone once it is counted.
// trafficCount is never reset, so each threshold fires once for the life of this component.
Destroy(col.transform.parent.gameObject);
}}
 if(LVBOOL)
 {
     if (col.gameObject.tag == "Traffic")
     {
         if(col.transform.root.name=="1.25"||col.transform.root.name == "1.17"|| col.transform.root.name == "1.27")
         {
           Gaveway.SetActive(true);
             // Unity carries out Destroy after this call returns, so the flag checks below still
             // run for the same collider.
             Destroy(gameObject);
         }
     }

     if (col.gameObject.tag == "Player")
     {
         giveway.SetActive(true);
         Destroy(gameObject);
     }
 }
    if(Twnty5)
  { if(col.transform.root.name == "1.25")
    {
     Destroy(col.transform.root.gameObject);
    }
}
      if(thrteen)
      {
         if(col.transform.root.name == "1.13")
    {
     Destroy(col.transform.root.gameObject);
    }
         

      }
       if(eleven)
      {
         if(col.transform.root.name == "1.11")
    {
     Destroy(col.transform.root.gameObject);
    }
         

      }
       if(sevnteen)
      {
         if(col.transform.root.name == "1.17")
    {
     Destroy(col.transform.root.gameObject);
    }

      }
       if(twnty6)
      {
         if(col.transform.root.name == "1.26")
    {
     Destroy(col.transform.root.gameObject);
    }

      }
       if(twnty7)
      {
         if(col.transform.root.name == "1.27")
    {
     Destroy(col.transform.root.gameObject);
    }

      }
}
}
