using UnityEngine;

public class drawtexgarage : MonoBehaviour {
		
		public RenderTexture minimaptex;
		
		public Material minimapMat;
		public float x,y;
		
		// Use this for initialization
		void Start () {
				
		}
		
		// Update is called once per frame
		void Update () {
				
		}
		
		void OnGUI() {
				
				if (Event.current.type.Equals(EventType.Repaint)) {
						// The garage view is 65% of each screen side, so x and y above 0.35 push
						// it past the edge; e.g. 1248x702 px on 1920x1080.
						Graphics.DrawTexture (new Rect (Screen.width*x,Screen.height*y, Screen.width*.65f, Screen.height*.65f), minimaptex, minimapMat);
						
				}
		}
}
