using UnityEngine;

public class drawtex : MonoBehaviour {

	public RenderTexture minimaptex;

	public Material minimapMat;
	public float x,y;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Draws the minimap every GUI pass; a small rect anchored at fractions x and y of the screen.
	/// </summary>
	void OnGUI() {
		
		// OnGUI runs for layout and input events too; drawing only on Repaint avoids drawing more
		// than once per frame.
		if (Event.current.type.Equals(EventType.Repaint)) {
			// Size is 18% by 14% of the screen, e.g. 345x151 px on 1920x1080; x and y should stay
			// at or below 0.82 and 0.86 to keep it on screen.
			Graphics.DrawTexture (new Rect (Screen.width*x,Screen.height*y, Screen.width * 0.18f, Screen.height * 0.14f), minimaptex, minimapMat);
			
		}
	}
}
