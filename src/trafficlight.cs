/*
 * Cycles the lamps of a two-, three- or four-way junction on a single timer. Each approach in turn
 * gets 7 seconds of green, then a 5-second change split into two 2.5-second halves. In the first
 * half the approach that is finishing shows yellow while the other approaches keep their reds; in
 * the second half the next approach shows yellow with its red off, while the finishing approach
 * turns red. Each Update advances the timer, picks the time slot and sets every lamp the mode
 * uses, then restarts the cycle after 12 seconds per approach: 24, 36 or 48 seconds.
 */
using UnityEngine;

public class trafficlight : MonoBehaviour
{
    /// <summary>
    /// Mode flags, each checked on its own in Update. They share timer, so if two is set alongside
    /// three, the two block resets the timer once it passes 24 before the three block reads it, and
    /// the three-way cycle never reaches its third approach. With no flag set the timer keeps
    /// growing and no lamp changes.
    /// </summary>
    public bool two;
    public bool three;
    public bool four;
    /// <summary>
    /// Seconds into the current cycle. A non-zero starting value moves where the cycle begins; for
    /// example, 12 in two mode starts on approach 2's green. A value past the active mode's cycle
    /// length matches no slot and is reset to 0 on the first frame.
    /// </summary>
    public float timer;
    /// <summary>
    /// Lamp objects numbered by approach. The modes touch only the lamps for their own approaches:
    /// two uses 1 and 2, three uses 1 to 3 and four uses all four, so the unused lamps may be left
    /// unassigned.
    /// </summary>
    public GameObject green1;
    public GameObject green2;
    public GameObject green3;
    public GameObject green4;
    public GameObject yellow1;
    public GameObject yellow2;
    public GameObject yellow3;
    public GameObject yellow4;
    public GameObject Red1;
    public GameObject Red2;
    public GameObject Red3;
    public GameObject Red4;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // The timer grows by frame time, so a slot boundary takes effect on the first frame after
        // it is passed, not exactly on it.
        timer += Time.deltaTime;
        if (two)
        {





            // Slots are open on the left and closed on the right: a timer of exactly 7 still
            // counts as green, and 7.01 falls into the change slot.
            if (timer <= 7)
            {
                green1.SetActive(true);
                green2.SetActive(false);

                yellow1.SetActive(false);
                yellow2.SetActive(false);

                Red1.SetActive(false);
                Red2.SetActive(true);

            }
            else if (timer > 7 && timer <= 12)
            {

                // Both greens stay off for the whole 5-second change, and the inner ifs then pick
                // which half applies.
                green1.SetActive(false);
                green2.SetActive(false);



                // First half: approach 1 shows yellow with its red off, and approach 2 stays red.
                if (timer > 7 && timer <= 9.5)
                {

                    yellow1.SetActive(true);
                    yellow2.SetActive(false);

                    Red1.SetActive(false);
                    Red2.SetActive(true);

                }

                // Second half: approach 1 turns red, and approach 2 shows yellow with its red
                // already off before its green starts at 12.
                if (timer > 9.5 && timer <= 12)
                {
                    yellow1.SetActive(false);
                    yellow2.SetActive(true);

                    Red1.SetActive(true);
                    Red2.SetActive(false);

                }

            }
            else if (timer > 12 && timer <= 19)
            {
                // Approach 2's green mirrors the first slot with the numbers swapped.
                green1.SetActive(false);
                green2.SetActive(true);
                yellow1.SetActive(false);
                yellow2.SetActive(false);

                Red1.SetActive(true);
                Red2.SetActive(false);
            }
            else if (timer > 19 && timer <= 24)
            {

                green1.SetActive(false);
                green2.SetActive(false);

                // The change back to approach 1 uses the same two halves as 7 to 12, with the
                // roles swapped.
                if (timer > 19 && timer <= 21.5)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(true);

                    Red1.SetActive(true);
                    Red2.SetActive(false);

                }

                if (timer > 21.5 && timer <= 24)
                {
                    yellow1.SetActive(true);
                    yellow2.SetActive(false);

                    Red1.SetActive(false);
                    Red2.SetActive(true);

                }

            }

            // The reset is checked after the slot chain, so on the frame the timer passes 24 no
            // slot matches and the lamps keep their last state. The overshoot is dropped: for
            // example, 24.03 becomes 0, and the next frame starts from 0 plus that frame's time.
            if (timer > 24)
            {
                timer = 0;
            }
        }
        // Three-way cycle: the same 12-second pattern for each approach, with the approaches not
        // in play held on red.
        if (three)
        {
            if (timer <= 7)
            {
                green1.SetActive(true);
                green2.SetActive(false);
                green3.SetActive(false);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);
                Red1.SetActive(false);
                Red2.SetActive(true);
                Red3.SetActive(true);
            }
            else if (timer > 7 && timer <= 12)
            {

                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);


                if (timer > 7 && timer <= 9.5)
                {

                    yellow1.SetActive(true);
                    yellow2.SetActive(false);
                    yellow3.SetActive(false);
                    Red1.SetActive(false);
                    Red2.SetActive(true);
                    Red3.SetActive(true);
                }

                // From 9.5 to 12, approach 3 stays red while approach 1 turns red and approach 2
                // shows yellow.
                if (timer > 9.5 && timer <= 12)
                {
                    yellow1.SetActive(false);
                    yellow2.SetActive(true);
                    yellow3.SetActive(false);


                    Red1.SetActive(true);
                    Red2.SetActive(false);
                    Red3.SetActive(true);
                }

            }
            else if (timer > 12 && timer <= 19)
            {
                green1.SetActive(false);
                green2.SetActive(true);
                green3.SetActive(false);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);

                Red1.SetActive(true);
                Red2.SetActive(false);
                Red3.SetActive(true);
            }
            else if (timer > 19 && timer <= 24)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                if (timer > 19 && timer <= 21.5)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(true);
                    yellow3.SetActive(false);

                    Red1.SetActive(true);
                    Red2.SetActive(false);
                    Red3.SetActive(true);
                }
                // Second half of the change to approach 3: yellow3 is on with Red3 off, and
                // approaches 1 and 2 are red.
                if (timer > 21.5 && timer <= 24)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(false);
                    yellow3.SetActive(true);

                    Red1.SetActive(true);
                    Red2.SetActive(true);
                    Red3.SetActive(false);
                }
            }
            else if (timer > 24 && timer <= 31)
            {
                // Approach 3's green, from 24 to 31 seconds.
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(true);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);
                Red1.SetActive(true);
                Red2.SetActive(true);
                Red3.SetActive(false);
            }
            else if (timer > 31 && timer <= 36)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                if (timer > 31 && timer <= 33.5)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(false);
                    yellow3.SetActive(true);
                    Red1.SetActive(true);
                    Red2.SetActive(true);
                    Red3.SetActive(false);
                }
                // Hand-back to approach 1: yellow1 is on with Red1 off, so the cycle restarts on
                // its green.
                if (timer > 33.5 && timer <= 36)
                {
                    yellow1.SetActive(true);
                    yellow2.SetActive(false);
                    yellow3.SetActive(false);



                    Red1.SetActive(false);
                    Red2.SetActive(true);
                    Red3.SetActive(true);
                }
            }
            // Reset at 36 seconds, after the last slot, dropping the overshoot the same way as the
            // two-way reset.
            if (timer > 36)
            {
                timer = 0;
            }
        }
        // Four-way cycle: the same pattern extended to a fourth approach, with green4 lit from 36
        // to 43 seconds.
        if (four)
        {
            if (timer <= 7)
            {
                green1.SetActive(true);
                green2.SetActive(false);
                green3.SetActive(false);
                green4.SetActive(false);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);
                yellow4.SetActive(false);
                Red1.SetActive(false);
                Red2.SetActive(true);
                Red3.SetActive(true);
                Red4.SetActive(true);
            }
            else if (timer > 7 && timer <= 12)
            {

                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                green4.SetActive(false);


                if (timer > 7 && timer <= 9.5)
                {

                    yellow1.SetActive(true);
                    yellow2.SetActive(false);
                    yellow3.SetActive(false);
                    yellow4.SetActive(false);
                    Red1.SetActive(false);
                    Red2.SetActive(true);
                    Red3.SetActive(true);
                    Red4.SetActive(true);
                }

                // From 9.5 to 12, approach 1 turns red and approach 2 shows yellow, with
                // approaches 3 and 4 held red.
                if (timer > 9.5 && timer <= 12)
                {
                    yellow1.SetActive(false);
                    yellow2.SetActive(true);
                    yellow3.SetActive(false);
                    yellow4.SetActive(false);

                    Red1.SetActive(true);
                    Red2.SetActive(false);
                    Red3.SetActive(true);
                    Red4.SetActive(true);
                }

            }
            else if (timer > 12 && timer <= 19)
            {
                green1.SetActive(false);
                green2.SetActive(true);
                green3.SetActive(false);
                green4.SetActive(false);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);
                yellow4.SetActive(false);
                Red1.SetActive(true);
                Red2.SetActive(false);
                Red3.SetActive(true);
                Red4.SetActive(true);
            }
            else if (timer > 19 && timer <= 24)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                green4.SetActive(false);
                if (timer > 19 && timer <= 21.5)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(true);
                    yellow3.SetActive(false);
                    yellow4.SetActive(false);
                    Red1.SetActive(true);
                    Red2.SetActive(false);
                    Red3.SetActive(true);
                    Red4.SetActive(true);
                }
                // Second half of the 19 to 24 change: yellow3 is on with Red3 off, and approaches
                // 1, 2 and 4 are red.
                if (timer > 21.5 && timer <= 24)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(false);
                    yellow3.SetActive(true);
                    yellow4.SetActive(false);
                    Red1.SetActive(true);
                    Red2.SetActive(true);
                    Red3.SetActive(false);
                    Red4.SetActive(true);
                }
            }
            else if (timer > 24 && timer <= 31)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(true);
                green4.SetActive(false);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);
                yellow4.SetActive(false);
                Red1.SetActive(true);
                Red2.SetActive(true);
                Red3.SetActive(false);
                Red4.SetActive(true);
            }
            else if (timer > 31 && timer <= 36)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                green4.SetActive(false);
                if (timer > 31 && timer <= 33.5)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(false);
                    yellow3.SetActive(true);
                    yellow4.SetActive(false);

                    Red1.SetActive(true);
                    Red2.SetActive(true);
                    Red3.SetActive(false);
                    Red4.SetActive(true);
                }
                // Second half of the change to approach 4: yellow4 is on and Red4 is off.
                if (timer > 33.5 && timer <= 36)
                {
                    yellow1.SetActive(false);
                    yellow2.SetActive(false);
                    yellow3.SetActive(false);
                    yellow4.SetActive(true);


                    Red1.SetActive(true);
                    Red2.SetActive(true);
                    Red3.SetActive(true);
                    Red4.SetActive(false);
                }
            }
            else if (timer > 36 && timer <= 43)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                green4.SetActive(true);
                yellow1.SetActive(false);
                yellow2.SetActive(false);
                yellow3.SetActive(false);
                yellow4.SetActive(false);
                Red1.SetActive(true);
                Red2.SetActive(true);
                Red3.SetActive(true);
                Red4.SetActive(false);
            }
            else if (timer > 43 && timer <= 48)
            {
                green1.SetActive(false);
                green2.SetActive(false);
                green3.SetActive(false);
                green4.SetActive(false);
                if (timer > 43 && timer <= 45.5)
                {

                    yellow1.SetActive(false);
                    yellow2.SetActive(false);
                    yellow3.SetActive(false);
                    yellow4.SetActive(true);
                    Red1.SetActive(true);
                    Red2.SetActive(true);
                    Red3.SetActive(true);
                    Red4.SetActive(false);
                }
                // The last half of the cycle hands back to approach 1 before the reset at 48.
                if (timer > 45.5 && timer <= 48)
                {
                    yellow1.SetActive(true);
                    yellow2.SetActive(false);
                    yellow3.SetActive(false);
                    yellow4.SetActive(false);


                    Red1.SetActive(false);
                    Red2.SetActive(true);
                    Red3.SetActive(true);
                    Red4.SetActive(true);
                }
            }
            // Same reset rule at 48 seconds. With four set alone, the resets at 24 and 36 in the
            // other blocks never run.
            if (timer > 48)
            {
                timer = 0;
            }
        }


    }
}
