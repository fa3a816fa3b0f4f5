using UnityEngine;

/// <summary>
/// Finish line: the first AI car to cross blocks any later player win; a player crossing ends the
/// race.
/// </summary>
public class RaceLevelComplete : MonoBehaviour {
	// Use this for initialization

	public static bool PlayerWon;
	public static bool racecomplete;
	bool AIAlreadyWon;
	bool PlayerAlreadyWon;
	void Start () {
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "AI")
		{
		// An AI car crossing after the player leaves the player's win standing.
		if(!PlayerAlreadyWon)
		PlayerWon = false;
		AIAlreadyWon = true;
		}
		else{
			// AIAlreadyWon is only set by an AI crossing, so the player wins only by arriving
			// first.
			if(!AIAlreadyWon)
			{
			PlayerWon = true;
			PlayerAlreadyWon = true;
			}
		// Set for any non-AI collider, not only the player.
		racecomplete= true;
		}
	}
}
