/*
 * Sets global fog to this component's enabled state during this camera's render, then restores it.
 */
using UnityEngine;

public class FOGDISable : MonoBehaviour {
	private bool revertFogState;
	void OnPreRender()
	{
		revertFogState = RenderSettings.fog;
		RenderSettings.fog = enabled;
	}
	
	void OnPostRender()
	{
		RenderSettings.fog = revertFogState;
	}
}
