/*
 * Keeps at most one of seven groups of scene objects visible, switching between them as tagged
 * colliders pass through this object's trigger. Nothing runs at scene start: a caller must invoke
 * startStart, which two seconds later runs MyStart. MyStart hides groups 2, 3, 4 and 7, hides the
 * groups that belong to the other areas as the area flags decide, and arms one of flags 1, 5 or 6.
 * After that, OnTriggerEnter reads a tag from "1" to "7" and toggles the matching group, hiding
 * every other group whenever one is shown. The seven private flags record which group the class
 * last showed, and they decide whether the next matching tag shows or hides that group.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrafficEnabler : MonoBehaviour {

    /// <summary>
    /// Seven groups of objects switched as units. Every element of every array gets SetActive
    /// called on it, so an unassigned element throws when its group is touched. An empty array is
    /// allowed, and its loops do nothing.
    /// </summary>
    public GameObject[] phase1;
    public GameObject[] phase2;
    public GameObject[] phase3;
    public GameObject[] phase4;
    public GameObject[] phase5;
    public GameObject[] phase6;
    public GameObject[] phase7;
    /// <summary>
    /// Area flags read only by MyStart: oldtown arms group 1, ResArea arms group 5 and schoolArea
    /// arms group 6. They are checked in that order and are not exclusive. With two of them set,
    /// the later block hides the group the earlier one left alone, while both flags stay armed.
    /// </summary>
    public bool oldtown;
    public bool ResArea;
    public bool schoolArea;
    /// <summary>
    /// Both hold the trigger's tag only within one OnTriggerEnter call; nothing reads them
    /// afterwards in this class.
    /// </summary>
    private string cubeTag;
    private int cubenumber;
    /// <summary>
    /// A flag is true once this class has shown the matching group, or once MyStart armed it, and
    /// then the next matching tag hides that group instead of showing it.
    /// </summary>
    private bool phase1bool;
    private bool phase2bool;
    private bool phase3bool;
    private bool phase4bool;
    private bool phase5bool;
    private bool phase6bool;
    private bool phase7bool;

    /// <summary>
    /// MyStart hides these whichever area flag is set, and nothing else here touches them; if no
    /// area flag is set they keep the state the scene gave them.
    /// </summary>
    public GameObject[] TAS;

	void Start () 
	{
		
	}

	/// <summary>
	/// Entry point for outside callers, with a two-second delay. Calling it again schedules another
	/// run, which clears flags 2, 3, 4 and 7 and hides those groups again.
	/// </summary>
	public void startStart()
    {
        Invoke("MyStart", 2);
    }

	/// <summary>
	/// Sets the starting state. The group named by the area flag is neither shown nor hidden here,
	/// so it keeps whatever active state the scene gave it. Its flag is set true, so the first
	/// trigger with its tag hides it rather than showing it. Example: with oldtown set and group 1
	/// visible in the scene, tag "1" flips phase1bool to false and hides group 1.
	/// </summary>
	void MyStart () 
	{
        if (oldtown)
        {
            phase1bool = true; 
            for (int a = 0; a < phase5.Length; a++)
            {
                phase5[a].SetActive(false);
            }

            for (int b = 0; b < phase6.Length; b++)
            {
                phase6[b].SetActive(false);
            }

            for (int f = 0; f < TAS.Length; f++)
            {
                TAS[f].SetActive(false);
            }
        }
        if (ResArea)
        {
            phase5bool = true;

            for (int g = 0; g < phase1.Length; g++)
            {
                phase1[g].SetActive(false);
            }
            for (int i = 0; i < phase6.Length; i++)
            {
                phase6[i].SetActive(false);
            }
            for (int j = 0; j < TAS.Length; j++)
            {
                TAS[j].SetActive(false);
            }
        }
        if (schoolArea)
        {
            phase6bool = true;
            for (int m = 0; m < phase1.Length; m++)
            {
                phase1[m].SetActive(false);
            }

            for (int q = 0; q < phase5.Length; q++)
            {
                phase5[q].SetActive(false);
            }
            for (int r = 0; r < TAS.Length; r++)
            {
                TAS[r].SetActive(false);
            }
        }
		// These four flags and their groups are cleared on every run, whatever the area flags say.
		phase2bool = false;
        phase3bool = false;
        phase4bool = false;
        phase7bool = false;

		for (int t = 0; t < phase2.Length; t++)
        {
            phase2[t].SetActive(false);
        }
		for (int w = 0; w < phase3.Length; w++)
        {
            phase3[w].SetActive(false);
        }
		for (int x = 0; x < phase4.Length; x++)
        {
            phase4[x].SetActive(false);
        }
        for (int y = 0; y < phase7.Length; y++)
        {
            phase7[y].SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () 
	{
		

	}

    /// <summary>
    /// Unity calls this when another collider enters this object's trigger collider. Tags other
    /// than "1" to "7" are ignored. Every matching entry toggles, so passing the same tagged object
    /// twice in a row shows its group and then hides it again.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "1" || col.gameObject.tag == "2" || col.gameObject.tag == "3" || col.gameObject.tag == "4" || col.gameObject.tag == "5" || col.gameObject.tag == "6" || col.gameObject.tag == "7")
        {

            cubeTag = col.gameObject.tag;
            // The tag check above limits cubeTag to the digits 1 to 7, so int.Parse cannot fail
            // here and exactly one of the seven branches below runs.
            cubenumber = int.Parse(cubeTag);
            if (cubenumber == 1)
            {
                // All seven branches use the same toggle-then-branch step. A false flag turns true
                // and shows its group; a true flag turns false and hides only its own group,
                // without showing another.
                phase1bool = !phase1bool;
                if (phase1bool)
                {
                    // Example: after tag "1" and then tag "5", group 5 is shown and phase1bool is
                    // false again, so the next "1" shows group 1 rather than only hiding it.
                    phase2bool = phase3bool = phase4bool = phase5bool = phase6bool = phase7bool = false;

                    for (int w = 0; w < phase6.Length; w++)
                    {
                        phase6[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase5.Length; w1++)
                    {
                        phase5[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase4.Length; w2++)
                    {
                        phase4[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase3.Length; w3++)
                    {
                        phase3[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase2.Length; w4++)
                    {
                        phase2[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase7.Length; w5++)
                    {
                        phase7[w5].SetActive(false);
                    }
                    // The target group is shown last, after the other six are hidden. An object
                    // listed in more than one array therefore ends up active.
                    for (int i = 0; i < phase1.Length; i++)
                    {
                        phase1[i].SetActive(true);
                    }




                }
                else
                {

                    // Hiding leaves the other flags as they were. They are already false if this
                    // group was shown by this class, because showing cleared them.
                    for (int i = 0; i < phase1.Length; i++)
                    {
                        phase1[i].SetActive(false);
                    }
                }
            }
            if (cubenumber == 2)
            {
                // Showing a group clears the other phase flags, so the next trigger for a hidden
                // group shows it again.
                phase2bool = !phase2bool;
                // Same pattern as group 1, with group 2 shown and the other six hidden.
                if (phase2bool)
                {
                    phase1bool = phase3bool = phase4bool = phase5bool = phase6bool = phase7bool = false;

                    for (int w = 0; w < phase6.Length; w++)
                    {
                        phase6[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase5.Length; w1++)
                    {
                        phase5[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase4.Length; w2++)
                    {
                        phase4[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase3.Length; w3++)
                    {
                        phase3[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase7.Length; w4++)
                    {
                        phase7[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase1.Length; w5++)
                    {
                        phase1[w5].SetActive(false);
                    }
                    for (int i = 0; i < phase2.Length; i++)
                    {
                        phase2[i].SetActive(true);
                    }




                }
                else
                {
                    for (int i = 0; i < phase2.Length; i++)
                    {
                        phase2[i].SetActive(false);

                    }
                }
            }
            // Tag "3" works the same way. With phase3bool false, the first "3" shows group 3 and
            // hides groups 1, 2, 4, 5, 6 and 7; a second "3" hides group 3, leaving all seven
            // groups hidden.
            if (cubenumber == 3)
            {
                phase3bool = !phase3bool;
                if (phase3bool)
                {
                    phase1bool = phase2bool = phase4bool = phase5bool = phase6bool = phase7bool = false;

                    for (int w = 0; w < phase6.Length; w++)
                    {
                        phase6[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase5.Length; w1++)
                    {
                        phase5[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase4.Length; w2++)
                    {
                        phase4[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase7.Length; w3++)
                    {
                        phase7[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase2.Length; w4++)
                    {
                        phase2[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase1.Length; w5++)
                    {
                        phase1[w5].SetActive(false);
                    }
                    for (int i = 0; i < phase3.Length; i++)
                    {
                        phase3[i].SetActive(true);
                    }




                }
                else
                {
                    for (int i = 0; i < phase3.Length; i++)
                    {
                        phase3[i].SetActive(false);

                    }
                }
            }
            // Tag "4" follows the same pattern. Only the order of the hiding loops differs from
            // the other branches, and that has no effect because each loop only deactivates.
            if (cubenumber == 4)
            {
                phase4bool = !phase4bool;
                if (phase4bool)
                {
                    phase1bool = phase2bool = phase3bool = phase5bool = phase6bool = phase7bool = false;

                    for (int w = 0; w < phase6.Length; w++)
                    {
                        phase6[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase5.Length; w1++)
                    {
                        phase5[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase7.Length; w2++)
                    {
                        phase7[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase3.Length; w3++)
                    {
                        phase3[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase2.Length; w4++)
                    {
                        phase2[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase1.Length; w5++)
                    {
                        phase1[w5].SetActive(false);
                    }
                    for (int i = 0; i < phase4.Length; i++)
                    {
                        phase4[i].SetActive(true);
                    }




                }
                else
                {
                    for (int i = 0; i < phase4.Length; i++)
                    {
                        phase4[i].SetActive(false);

                    }
                }
            }
            // Tag "5": if ResArea armed phase5bool at start, the first "5" flips it to false and
            // hides group 5, and a second "5" then shows it.
            if (cubenumber == 5)
            {
                phase5bool = !phase5bool;
                if (phase5bool)
                {
                    phase1bool = phase2bool = phase3bool = phase4bool = phase6bool = phase7bool = false;

                    for (int w = 0; w < phase6.Length; w++)
                    {
                        phase6[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase7.Length; w1++)
                    {
                        phase7[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase4.Length; w2++)
                    {
                        phase4[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase3.Length; w3++)
                    {
                        phase3[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase2.Length; w4++)
                    {
                        phase2[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase1.Length; w5++)
                    {
                        phase1[w5].SetActive(false);
                    }
                    for (int i = 0; i < phase5.Length; i++)
                    {
                        phase5[i].SetActive(true);
                    }




                }
                else
                {
                    for (int i = 0; i < phase5.Length; i++)
                    {
                        phase5[i].SetActive(false);

                    }
                }
            }
            // Tag "6" behaves the same way, with schoolArea in place of ResArea.
            if (cubenumber == 6)
            {
                phase6bool = !phase6bool;
                if (phase6bool)
                {
                    phase1bool = phase2bool = phase3bool = phase4bool = phase5bool = phase7bool = false;

                    for (int w = 0; w < phase7.Length; w++)
                    {
                        phase7[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase5.Length; w1++)
                    {
                        phase5[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase4.Length; w2++)
                    {
                        phase4[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase3.Length; w3++)
                    {
                        phase3[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase2.Length; w4++)
                    {
                        phase2[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase1.Length; w5++)
                    {
                        phase1[w5].SetActive(false);
                    }
                    for (int i = 0; i < phase6.Length; i++)
                    {
                        phase6[i].SetActive(true);
                    }




                }
                else
                {
                    for (int i = 0; i < phase6.Length; i++)
                    {
                        phase6[i].SetActive(false);

                    }
                }
            }
            // Tag "7": no area flag arms this group, so right after MyStart its flag is false and
            // the next "7" shows it.
            if (cubenumber == 7)
            {
                phase7bool = !phase7bool;
                if (phase7bool)
                {
                    phase1bool = phase2bool = phase3bool = phase4bool = phase5bool = phase6bool = false;

                    for (int w = 0; w < phase6.Length; w++)
                    {
                        phase6[w].SetActive(false);
                    }
                    for (int w1 = 0; w1 < phase5.Length; w1++)
                    {
                        phase5[w1].SetActive(false);
                    }
                    for (int w2 = 0; w2 < phase4.Length; w2++)
                    {
                        phase4[w2].SetActive(false);
                    }
                    for (int w3 = 0; w3 < phase3.Length; w3++)
                    {
                        phase3[w3].SetActive(false);
                    }
                    for (int w4 = 0; w4 < phase2.Length; w4++)
                    {
                        phase2[w4].SetActive(false);
                    }
                    for (int w5 = 0; w5 < phase1.Length; w5++)
                    {
                        phase1[w5].SetActive(false);
                    }
                    for (int i = 0; i < phase7.Length; i++)
                    {
                        phase7[i].SetActive(true);
                    }




                }
                else
                {
                    // Hides group 7 only; the other groups keep their current states.
                    for (int i = 0; i < phase7.Length; i++)
                    {
                        phase7[i].SetActive(false);

                    }
                }
            }

         
        }
    }
    
}
