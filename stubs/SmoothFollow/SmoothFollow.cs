// Stand-in for the SmoothFollow camera script that sits under the player car: GameManager sets the
// height it follows at. Nothing here moves a camera.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public float height = 5;
}
