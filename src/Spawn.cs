/*
 * Drives obstacle spawning onto the child transforms 0 to 4 of this object, in three phases
 * selected by the static Phase. Update counts Cas down, with steps scaled by wait, and each time
 * it reaches zero it places a random wave through AutomaticSpawner. After ten waves it starts one
 * scripted pattern coroutine chosen by name from corList and freezes the countdown through ended
 * until that coroutine sets ended back to true. Three patterns move phase 1 to phase 2, six more
 * move phase 2 to phase 3, and each step cuts WaitTime by 0.3. Phase 3 places meteor waves on a
 * plain timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawn : MonoBehaviour
{
    /// <summary>
    /// Prefabs indexed by every spawn call; the calls below use indices 0, 1, 2, 3, 5 and 6, so the
    /// array needs at least seven entries.
    /// </summary>
    public GameObject[] zoznam;
    /// <summary>
    /// Because it is static, every Spawn instance shares this one value, and the last Update to run
    /// sets it.
    /// </summary>
    public static float wait;// pocas trvania efektu spomalenia (a aj normalneho behu) sa nastavi tato hodnota na (s1/gravity.speed)
    /// <summary>
    /// Each entry is passed to StartCoroutine(string), so it must exactly match the name of one of
    /// the IEnumerator methods below; an empty array makes Random.Range(0, 0) return 0 and the
    /// index throws.
    /// </summary>
    public string[] corList;

    /// <summary>
    /// Baseline speed captured in Start, used as the numerator of wait.
    /// </summary>
    private float s1;
    /// <summary>
    /// Countdown until the next random wave.
    /// </summary>
    private float Cas;
    /// <summary>
    /// Set from the inspector; lowered by 0.3 at each phase change.
    /// </summary>
    public float WaitTime;
    /// <summary>
    /// Waves placed since the last pattern; reset to 0 as soon as it reaches 10.
    /// </summary>
    private int Change;
    private int Rand;
    /// <summary>
    /// False while a pattern coroutine runs; phases 1 and 2 only count Cas down while it is true.
    /// </summary>
    private bool ended;

    /// <summary>
    /// Phase 0 matches none of the branches in Update, so nothing spawns until Phase changes, and
    /// nothing in this class sets it to 1.
    /// </summary>
    public static int Phase;
    /// <summary>
    /// Patterns played in the current phase.
    /// </summary>
    private int PhaseChanger;


    void Start()
    {
        Phase = 0;
        ended = true;

        // Speed is set before s1 is captured, so wait starts at exactly 1.
        gravity.speed = 4;
        s1 = gravity.speed;

        


    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame so a change to gravity.speed applies at once: s1 4 with speed 4
        // gives wait 1, and speed 8 gives 0.5, which doubles the countdown rate below and halves
        // every coroutine delay created afterwards.
        wait = s1 / gravity.speed;

        if (Phase == 1)
        {
            // When the countdown has run out, one wave of three picks goes out, two zoznam[1] and
            // one zoznam[0] because Diamonds is 1, and the countdown restarts at WaitTime.
            if (Cas <= 0 && Change < 10)
            {
                AutomaticSpawner(3, "Cloud", 1);
                Cas = WaitTime;
                Change += 1;
            }
            else
            {
                // Dividing by wait speeds the countdown up when wait is below 1: WaitTime 2 at
                // wait 0.5 lasts one real second.
                if(ended == true) { Cas -= Time.deltaTime / wait; }
                
            }

            // This is checked in the same frame as the tenth increment, so Change never stays at
            // 10 across frames.
            if(Change == 10)
            {
                
                // Clearing ended before the coroutine starts freezes the countdown; the
                // coroutine's last line sets it true again.
                ended = false;
                Rand = Random.Range(0, corList.Length);
                StartCoroutine(corList[Rand]);
                Change = 0;
                // Once the pattern ends, the next wave follows after 0.8 scaled seconds.
                Cas = 0.8f;
                PhaseChanger += 1;
                // PhaseChanger is reset here so that phase 2 counts its own patterns from zero;
                // the Cas of 4 gives a longer pause before the first phase 2 wave.
                if(PhaseChanger == 3)
                {
                    // The phase checks are separate ifs, so the phase 2 block also runs in this
                    // frame, but with Cas at 4 and ended false it neither spawns nor counts down.
                    Phase = 2;
                    WaitTime -= 0.3f;
                    Cas = 4;
                    PhaseChanger = 0;
                }

                
            }

            
        }
        if (Phase == 2)
        {
            if (Cas <= 0 && Change < 10)
            {
                // Integer Random.Range excludes the upper bound, so test is 1, 2 or 3 with equal
                // odds: a moving cloud wave, a cloud wave with one zoznam[0], or a cloud wave of
                // three zoznam[1].
                int test = Random.Range(1, 4);
                if (test == 1) {AutomaticSpawner(3, "MovingCloud", 2); }
                if(test == 2) { AutomaticSpawner(3, "Cloud", 1);}
                if (test == 3) { AutomaticSpawner(3, "Cloud", 0); }
                // Phase 2 waves sit 0.2 further apart than WaitTime, which was already lowered by
                // 0.3 on entry.
                Cas = WaitTime + 0.2f;
                Change += 1;
            }
            else if(ended == true)
            {
                Cas -= Time.deltaTime / wait;
            }

            if (Change == 10)
            {

                ended = false;
                Rand = Random.Range(0, corList.Length);
                StartCoroutine(corList[Rand]);
                Change = 0;
                Cas = 0.8f;
                PhaseChanger += 1;
                // Six patterns played in phase 2 switch to phase 3.
                if (PhaseChanger == 6)
                {
                    // The phase 3 block runs in this same frame, and the pattern just started
                    // keeps running alongside the meteor waves, because phase 3 does not check
                    // ended.
                    Phase = 3;
                    WaitTime -= 0.3f;
                    Cas = 4;
                }

                
            }

            
        }
        if (Phase == 3)
        {
            // Phase 3 has no ten-wave limit and starts no patterns: every WaitTime seconds it
            // places four picks, the first a zoznam[5] and the other three zoznam[0] because
            // Diamonds is 3.
            if (Cas <= 0)
            {
                AutomaticSpawner(4, "Meteor", 3);
                Cas = WaitTime;
                Change += 1;
            }
            else
            {
                // Unlike phases 1 and 2, this countdown uses plain Time.deltaTime and is not
                // divided by wait, so gravity.speed does not change the meteor rate.
                Cas -= Time.deltaTime;

            }
        }
    }

    /// <summary>
    /// Parents zoznam[a] to child b of this object, and with this Instantiate overload the prefab's
    /// position is applied relative to that child; b must be below the child count and a below
    /// zoznam.Length, or the lookup throws.
    /// </summary>
    public void Spawn1(int a, int b)
    {

        Instantiate(zoznam[a], gameObject.transform.GetChild(b));
    }

    /// <summary>
    /// Spawn2 to Spawn5 repeat the Spawn1 step for each (prefab, child) pair in argument order, all
    /// within one frame.
    /// </summary>
    public void Spawn2(int a, int b, int c, int d)
    {
        Instantiate(zoznam[a], gameObject.transform.GetChild(b));
        Instantiate(zoznam[c], gameObject.transform.GetChild(d));
    }

    public void Spawn3(int a, int b, int c, int d, int e, int f)
    {
        Instantiate(zoznam[a], gameObject.transform.GetChild(b));
        Instantiate(zoznam[c], gameObject.transform.GetChild(d));
        Instantiate(zoznam[e], gameObject.transform.GetChild(f));
    }

    public void Spawn4(int a, int b, int c, int d, int e, int f, int g, int h)
    {
        Instantiate(zoznam[a], gameObject.transform.GetChild(b));
        Instantiate(zoznam[c], gameObject.transform.GetChild(d));
        Instantiate(zoznam[e], gameObject.transform.GetChild(f));
        Instantiate(zoznam[g], gameObject.transform.GetChild(h));
    }

    public void Spawn5(int a, int b, int c, int d, int e, int f, int g, int h, int i, int j)
    {
        Instantiate(zoznam[a], gameObject.transform.GetChild(b));
        Instantiate(zoznam[c], gameObject.transform.GetChild(d));
        Instantiate(zoznam[e], gameObject.transform.GetChild(f));
        Instantiate(zoznam[g], gameObject.transform.GetChild(h));
        Instantiate(zoznam[i], gameObject.transform.GetChild(j));
    }


    /// <summary>
    /// Every pattern waits with WaitForSecondsRealtime, which ignores Time.timeScale, and
    /// multiplies each delay by wait as read when that yield is created, so a speed change
    /// mid-pattern affects only later gaps; simple1 totals 0.7+0.2+0.2+0.2+0.7 = 2.0 units, which
    /// is 2 seconds at wait 1 and 1 second at wait 0.5.
    /// </summary>
    IEnumerator simple1()
    {
        yield return new WaitForSecondsRealtime(0.7f*wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        // This must stay last, because setting ended any earlier would restart the wave countdown
        // while spawns from this pattern are still due.
        ended = true;

    }
    IEnumerator simple2()
    {
        // Five 0.7 gaps make this pattern 3.5 units long.
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 1);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 4, 1, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        ended = true;

    }
    IEnumerator simple3()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 0, 1, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(1, 1, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 1);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 0, 1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        ended = true;

    }
    IEnumerator simple4()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 1, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 2, 1, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 3);
        ended = true;

    }
    IEnumerator simple5()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 2, 0, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 1);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 1);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 0);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 0);
        ended = true;

    }
    IEnumerator simple6()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 3, 1, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 2, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 2, 0, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 0);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 1);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 4);
        ended = true;

    }
    IEnumerator simple7()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 0, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn2(0, 1, 0, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 0, 0, 4);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn2(0, 3, 0, 1);
        ended = true;

    }
    IEnumerator simple8()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 2, 1, 4);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(1, 1, 1, 3, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn2(0, 1, 0, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 4);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn2(1, 3, 1, 1);
        ended = true;

    }
    IEnumerator simple9()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        // Spawn3 places one prefab on each of three different children in the same frame.
        Spawn3(0, 0, 1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(1, 0, 1, 2, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 4, 1, 0, 1, 3);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn1(0, 4);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 4);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn3(0, 0, 1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn2(1, 4, 1, 2);
        ended = true;

    }
    IEnumerator simple10()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 0, 0, 1);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn2(1, 1, 0, 2);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn2(1, 2, 0, 3);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn2(0, 3, 1, 4);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn3(1, 0, 1, 3, 0, 4);
        yield return new WaitForSecondsRealtime(0.4f * wait);
        Spawn2(1, 2, 1, 0);
        ended = true;

    }
    IEnumerator simple11()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 2, 1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn4(1, 0, 1, 2, 1, 4, 0, 1);
        yield return new WaitForSecondsRealtime(0.8f * wait);
        Spawn3(1, 1, 1, 3, 0, 4);
        yield return new WaitForSecondsRealtime(0.6f * wait);
        // This is the only simple pattern that uses zoznam[6], placed here on child 4.
        Spawn3(1, 1, 1, 3, 6, 4);
        ended = true;

    }
    IEnumerator medium1()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        // The medium patterns add zoznam[2] and zoznam[3], which the random waves never use.
        Spawn1(2, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn1(3, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn2(0, 1, 0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 1);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(2, 0);
        yield return new WaitForSecondsRealtime(1.2f * wait);
        Spawn3(0, 0, 3, 2, 0, 4);
        ended = true;

    }
    IEnumerator medium2()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(2, 0, 3, 2, 2, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(2, 0, 1, 2, 2, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        // Spawn5 puts zoznam[0] on all five children 0 to 4 at once.
        Spawn5(0, 0, 0, 1, 0, 2, 0, 3, 0, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 0, 2, 2, 1, 4);
        yield return new WaitForSecondsRealtime(1.2f * wait);
        Spawn3(1, 0, 1, 2, 1, 4);
        ended = true;

    }
    IEnumerator medium3()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(3, 1, 3, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(2, 2);
        // At 2.3 units, this is the longest single gap in any pattern.
        yield return new WaitForSecondsRealtime(2.3f * wait);
        Spawn2(2, 3, 2, 1);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 0, 0, 2, 0, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(2, 3, 2, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        ended = true;

    }
    IEnumerator medium4()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(2, 1, 2, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(2, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 2, 2, 0, 2, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 1, 0, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 3, 1, 1);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 0);
        ended = true;

    }
    IEnumerator medium5()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(3, 3, 2, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 2, 2, 0, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 1, 2, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 3, 2, 2, 1, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 3, 0, 4);
        ended = true;

    }
    IEnumerator medium6()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 0, 1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(2, 0, 3, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 2, 1, 1, 3, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 4, 0, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(2, 1, 2, 3);
        ended = true;

    }
    IEnumerator medium7()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(0, 1, 1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(2, 0, 2, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 1, 2, 4, 0, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(3, 2);
        ended = true;

    }
    IEnumerator medium8()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(2, 0, 2, 2, 2, 4);
        yield return new WaitForSecondsRealtime(1.2f * wait);
        Spawn2(2, 1, 2, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 2, 3, 3, 1, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(2, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(1, 0, 0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        // zoznam[6] closes this pattern on child 1.
        Spawn1(6, 1);
        ended = true;

    }
    IEnumerator medium9()
    {
        // At 8.6 units in total, the longest pattern: five 0.7 gaps, 1.2, two 1.0 gaps, five 0.2
        // gaps and three 0.3 gaps.
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(2, 0, 2, 4);
        yield return new WaitForSecondsRealtime(1.2f * wait);
        Spawn2(3, 1, 2, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(0, 0, 0, 2, 0, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(2, 0, 1, 2, 2, 4);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(3, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        // This run sweeps zoznam[0] across children 0 to 4 at 0.2 gaps, then zoznam[1] back from
        // child 4 to child 1 at 0.3 gaps.
        Spawn1(0, 0);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 1);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(0, 4);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(1, 4);
        yield return new WaitForSecondsRealtime(0.3f * wait);
        Spawn1(1, 3);
        yield return new WaitForSecondsRealtime(0.3f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.3f * wait);
        Spawn1(1, 1);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn1(2, 1);
        ended = true;

    }
    IEnumerator medium10()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        // zoznam[3] goes on children 0, 1, 2 and 3 and then on 0 again, 0.2 units apart.
        Spawn1(3, 0);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(3, 1);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(3, 2);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(3, 3);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn1(3, 0);
        yield return new WaitForSecondsRealtime(0.2f * wait);
        Spawn2(0, 1, 0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 2, 3, 3, 1, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(2, 0);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(1, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(2, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(3, 1, 3, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(6, 2);
        ended = true;

    }
    IEnumerator medium11()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 0, 1, 4, 1, 2);
        yield return new WaitForSecondsRealtime(0.9f * wait);
        Spawn3(2, 1, 2, 3, 0, 2);
        yield return new WaitForSecondsRealtime(0.9f * wait);
        Spawn3(2, 3, 3, 0, 0, 1);
        yield return new WaitForSecondsRealtime(0.9f * wait);
        Spawn2(3, 1, 2, 3);
        ended = true;

    }
    IEnumerator medium12()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 0, 1, 2, 1, 4);
        yield return new WaitForSecondsRealtime(0.8f * wait);
        Spawn3(3, 1, 1, 3, 0, 2);
        yield return new WaitForSecondsRealtime(0.8f * wait);
        Spawn2(2, 1, 2, 4);
        yield return new WaitForSecondsRealtime(0.8f * wait);
        Spawn2(2, 1, 2, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 1, 0, 2, 1, 3);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 1, 0, 2, 1, 3);
        ended = true;

    }
    IEnumerator medium13()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(1, 1, 1, 3, 0, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        // zoznam[6] goes here on child 1 together with three zoznam[1].
        Spawn4(6, 1, 1, 0, 1, 4, 1, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(1, 1, 3, 2, 0, 4);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(1, 4, 2, 2, 1, 0);
        ended = true;

    }
    IEnumerator medium14()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn4(3, 0, 3, 2, 3, 4, 0, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(1, 0, 2, 2, 1, 4);
        ended = true;

    }
    IEnumerator medium15()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(0.3f * wait);
        Spawn2(0, 1, 0, 3);
        yield return new WaitForSecondsRealtime(0.3f * wait);
        Spawn1(0, 2);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(2, 1, 2, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(3, 1, 3, 3, 0, 4);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn3(1, 4, 1, 2, 1, 0);
        ended = true;

    }
    IEnumerator medium16()
    {
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn2(1, 1, 1, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        // Spawn4 puts zoznam[3] on children 0 to 3 and nothing on child 4 in this call.
        Spawn4(3, 0, 3, 1, 3, 2, 3, 3);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(1, 4, 0, 2);
        yield return new WaitForSecondsRealtime(0.7f * wait);
        Spawn3(2, 1, 1, 3, 0, 4);
        yield return new WaitForSecondsRealtime(1 * wait);
        Spawn2(2, 1, 2, 3);
        ended = true;

    }

    /// <summary>
    /// Places a picks on distinct children chosen at random; any string other than the three
    /// checked leaves c at 0, so every pick becomes zoznam[0].
    /// </summary>
    public void AutomaticSpawner(int a, string Obstacle, int Diamonds)//a je pocet nahodnych vygenerovanych objektov
    {
        int c=0;
        if(Obstacle == "Cloud") {c = 1;}
        if(Obstacle == "Meteor") {c = 5;}
        if(Obstacle == "MovingCloud") {c = 2;}

        // Numbers records children already used in this call so that each pick lands on a
        // different child; a must be at most 5, because a sixth pass finds Numbers2 empty and
        // indexing it throws.
        List<int> Numbers = new List<int>();

        for (int i = 1; i <= a; i++)
        {
            // The free list is rebuilt in ascending order each pass, so Rand is a position in it
            // and not a child index: after child 2 is taken, Numbers2 is [0,1,3,4] and Rand 2
            // selects child 3.
            List<int> Numbers2 = new List<int>();
            for (int y = 0; y <= 4; y++)
            {
                if (!Numbers.Contains(y))
                {
                    Numbers2.Add(y);
                }
            }
            // This local Rand shadows the field, so the field keeps the pattern index.
            int Rand = Random.Range(0, Numbers2.Count);
            // For Cloud and Meteor the first a - Diamonds passes get the obstacle and the rest get
            // zoznam[0], so a 3 with Diamonds 1 gives obstacle, obstacle, zoznam[0]; MovingCloud
            // ignores Diamonds and gets the obstacle only on pass 1.
            if ((i <= a - Diamonds && Obstacle == "Cloud") || (i <= a - Diamonds && Obstacle == "Meteor") || (i == 1 && Obstacle == "MovingCloud"))
            {
                if (Obstacle == "MovingCloud")
                {
                    // Rand2 is 1 or 2, so the moving cloud gets extra copies half the time.
                    int Rand2 = Random.Range(1, 3);
                    Instantiate(zoznam[c], gameObject.transform.GetChild(Numbers2[Rand]));
                    if (Rand2 == 1) {
                        // On pass 1 nothing is used yet, so Numbers2 is [0..4] and Rand equals the
                        // child index; copies go two slots away: Rand 2 adds children 4 and 0,
                        // Rand 0 or 1 adds 2 or 3, and Rand 3 or 4 adds 1 or 2, always within 0 to
                        // 4.
                        if (Rand == 2)
                        {
                            Instantiate(zoznam[c], gameObject.transform.GetChild(Numbers2[Rand + 2]));
                            Instantiate(zoznam[c], gameObject.transform.GetChild(Numbers2[Rand - 2]));
                        }
                        if (Rand < 2) { Instantiate(zoznam[c], gameObject.transform.GetChild(Numbers2[Rand + 2])); }
                        if (Rand > 2) { Instantiate(zoznam[c], gameObject.transform.GetChild(Numbers2[Rand - 2])); }
                    }
                }
                else
                {
                    Instantiate(zoznam[c], gameObject.transform.GetChild(Numbers2[Rand]));
                }
            }
            else
            {
                Instantiate(zoznam[0], gameObject.transform.GetChild(Numbers2[Rand]));
            }
            // Recording the chosen child removes it from the free list on the next pass.
            Numbers.Add(Numbers2[Rand]);
        }
    }
}
