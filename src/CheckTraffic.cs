using UnityEngine;

public class CheckTraffic : MonoBehaviour
{

	private int count;
	public GameObject Red;
	public GameObject Green;


    // Start is called before the first frame update
    void Start()
    {
		count = 0;
    }

    // Update is called once per frame
    void Update()
    {

        
    }

	
	/// <summary>
	/// Counts every "Traffic"-tagged collider that enters the trigger. Nothing resets count or
	/// re-enables Red after Start, so once green the light stays green.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Traffic")
		{
			count++;
			Debug.Log("Count=" + count);

			// The light turns green from the third entry on.
			if (count >= 3)
			{
				Red.SetActive(false);
				Green.SetActive(true);
				Debug.Log((Red.gameObject.name)+ "Red Count=" + count);
				Debug.Log((Green.gameObject.name) + "Green Count=" + count);
			}
		}
	}


}
