/*
 * Runs the start of a play session once, when CANNON is called. It hides the start button, spawns
 * balls[0] one unit above itself and starts the background scroller. Then, between short real-time
 * pauses, it lets itself drift down, sets Spawn.Phase to 1, fires the start menu animation,
 * removes Menu-tagged objects a second later and finally destroys itself. Awake disables the
 * component, so the drift in Update waits for enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Cannon : MonoBehaviour
{
    public GameObject[] balls;
    public Vector3 Startpos;
    int a;
    GameObject[] menu;
    public float fadeOutTime;
    public Animator startmenuanim;

    public float wait = 0.5f;
    public float speed = 1f;

    private void Awake()
    {
        enabled = false;
    }
    public void CANNON()
    {
        StartCoroutine("SHT");
    }

    public IEnumerator SHT()
    {
        // Later calls find a already at 1 and skip everything, so repeated presses start only one
        // run.
        if (a < 1)
        {
            GameObject.Find("StartButton").SetActive(false);
            a++ ;
            Shoot();
            GameObject.Find("Background").GetComponent<BackgroundScroller>().enabler();
            yield return new WaitForSecondsRealtime(0.1f);
            enable();
            yield return new WaitForSecondsRealtime(0.1f);
            Spawn.Phase = 1;
            startmenuanim.SetTrigger("funguj");
            yield return new WaitForSecondsRealtime(0.1f);
            GameObject[] menu = GameObject.FindGameObjectsWithTag("Menu");
            foreach (var t in menu)
            {
                Destroy(t,1);
            }
            yield return new WaitForSecondsRealtime(0.1f);
            yield return new WaitForSecondsRealtime(2);
            Destroy(gameObject);
        }
    }

    void Update()
    {
        transform.Translate(0, -speed * Time.deltaTime, 0);
    }
    public void enable()
    {
        enabled = true;
    }
    public void Shoot()
    {
        Startpos = transform.position + new Vector3(0, 1f, 0); 
        Instantiate(balls[0], Startpos, Quaternion.identity);
    }
}
