/*
 * Controls the player ball. For the first four real-time seconds, Start_check lifts it toward y 0
 * with growing flames. Touch drags move it sideways within the screen, and hitting an Obstacle
 * kills it unless it is Boosted, in which case the obstacle is destroyed. Boost triggers run
 * boosted, which retags the ball, raises the shared gravity.speed by 5 for BoostTime and shows
 * fire and smoke. Death stores the score, plays the firework, destroys the ball and lets
 * gamemanager pick a continue or a reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class movement : MonoBehaviour
{
    public float speed;
    score script;
    gamemanager script2;
    public Ball[] balls;
    /// <summary>
    /// Static, so it is shared by every instance and keeps its value across scene loads.
    /// </summary>
    public static bool isDead = false;
	ParticleSystem PS;
    ParticleSystem PSS;
    ParticleSystem PSSS;
    GameObject Firework;
    float deltaPos;
    GameObject Smoke;
    GameObject Fire;
    public float BoostTime;
    bool Start_check;
    Vector3 pos;
    float diameter;
    // Boosts still running on this ball, so one ending does not end another picked up meanwhile.
    int boosts;

    void Awake()
    {
        // The ball survives scene loads, so its cached particle references must still point to
        // live objects after a load.
        DontDestroyOnLoad(gameObject);
        string Equip = PlayerPrefs.GetString("Equiped");
        foreach (Ball b in balls)
        {
            if (b.Name == Equip)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = b.Texture;
            }
        }
        // Find only returns active objects, so these are fetched here, before Start deactivates
        // Firework.
        Firework = GameObject.Find("firework");
        Fire = GameObject.Find("FX_Fire");
        Smoke = GameObject.Find("FX_Smoke");
        PS = Fire.GetComponent<ParticleSystem>();
        PSS = Smoke.GetComponent<ParticleSystem>();
        PSSS = Firework.GetComponent<ParticleSystem>();
    }
    public void Start()
    {
        Firework.SetActive(false);
        StartCoroutine("StartChecker");
        // Half the diagonal of the collider's bounds, so the clamp in Update keeps a quarter of
        // that diagonal from each screen edge.
        diameter = GetComponent<Collider2D>().bounds.extents.magnitude;
    }

    // Update is called once per frame
    void Update()
    {
        if (Start_check == true)
        {
            var jmePS = PS.main;
            var jmePSS = PSS.main;
            if (transform.position.y < 0  && tag == "Player")
            {
                // The lift is 0.1 units per frame, not per second, so the rise rate follows the
                // frame rate.
                transform.Translate(0, 0.1f, 0);
                // Raises both lifetimes in 0.2 steps until the fire's goes past 2.5; from 0, both
                // end near 2.6 after 13 steps.
                while (jmePS.startLifetimeMultiplier <= 2.5f)
                {
                    jmePS.startLifetimeMultiplier += 0.2f;
                    jmePSS.startLifetimeMultiplier += 0.2f;
                }
            }
            else if (transform.position.y >= 0f && tag == "Player")
            {
                jmePS.startLifetimeMultiplier -= 0.2f;
                jmePSS.startLifetimeMultiplier -= 0.1f;
            }
        }
        // A Boosted ball is lifted back toward y 0 at any time, not only in the start window.
        if (transform.position.y < 0 && tag == "Boosted")
        {
            transform.Translate(0, 0.1f, 0);
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 posJoueur = Input.GetTouch(0).deltaPosition;
                float timejoueur = Input.GetTouch(0).deltaTime;
                // deltaPosition divided by the touch's deltaTime gives pixels per second, and
                // multiplying by the frame time gives this frame's share. Dividing by the screen
                // width and multiplying by speed gives world units: a 100 px drag over 0.02 s, a
                // 0.02 s frame, a 1000 px screen and a speed of 10 give 1 unit.
                transform.Translate(posJoueur.x * Time.deltaTime / timejoueur / Screen.width * speed, 0, 0);
                // World x of the screen's right and left edges, used as the limits for the clamp.
                Vector2 xmax = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0));
                Vector2 xmin = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));
                pos = transform.position;
                pos.x = Mathf.Clamp(pos.x, xmin.x + diameter /2, xmax.x - diameter/2);
                transform.position = pos;
            }

        }
    }
    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == "Obstacle")
        {
            if (gameObject.tag == "Player")
            {
                Death();
                isDead = true;
            }
            if (gameObject.tag == "Boosted")
            {
                Destroy(collision.gameObject);
            }
        }
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Boost")
        {
            StartCoroutine("boosted");
		}
	}

    public void Death()
    {
        isDead = true;
        // The score is saved before the ball is destroyed.
        GetComponent<score>().OnDeath();
        Firework.SetActive(true);
        PSSS.transform.position = gameObject.transform.position;
        PSSS.Play();
        // Unity destroys the object at the end of the frame, so the rest of this method still
        // runs.
        Destroy(gameObject);
        GameObject.Find("Canvas").GetComponent<gamemanager>().onDeath();
    // If a continue is still available, all hazards, boosts, coins and rain are cleared for the
    // restart; otherwise the shared speed is set to 0, stopping everything that falls.
    if (GameObject.Find("restartgame") != null)
        {
            GameObject[] g = GameObject.FindGameObjectsWithTag("Obstacle");
            foreach (GameObject g1 in g)
            {
                Destroy(g1);
            }
            GameObject[] g6 = GameObject.FindGameObjectsWithTag("Boost");
            foreach (GameObject g7 in g6)
            {
                Destroy(g7);
            }
            GameObject[] g2 = GameObject.FindGameObjectsWithTag("Coin");
            foreach (GameObject g3 in g2)
            {
                Destroy(g3);
            }
            GameObject[] g4 = GameObject.FindGameObjectsWithTag("rain");
            foreach(GameObject g5 in g4)
            {
                Destroy(g5);
            }
        }
		else
		{
            gravity.speed = 0;
		}
    }
    public IEnumerator boosted()
    {
        boosts += 1;
        Smoke.SetActive(true);
        Fire.SetActive(true);

        var main = PS.main;

        var main2 = PSS.main;

        transform.tag = "Boosted";
        // Adding 5 here and subtracting 5 later lets overlapping boosts stack and unwind: 4 goes
        // to 9, then 14, then back to 9 and 4.
        gravity.speed += 5;
        main.startLifetimeMultiplier = 2.5f;
        main2.startLifetimeMultiplier = 3f;
        // A real-time wait, unaffected by Time.timeScale.
        yield return new WaitForSecondsRealtime(BoostTime);
        boosts -= 1;

        // Flames and tag stay while another boost still runs.
        if (boosts == 0)
        {
            main.startLifetimeMultiplier = 0f;
            main2.startLifetimeMultiplier = 0f;
            Smoke.SetActive(false);
            Fire.SetActive(false);
        }
        gravity.speed -= 5;
        // The Boosted tag stays one second longer, so the ball still breaks obstacles just after
        // the flames go out.
        yield return new WaitForSecondsRealtime(1f);
        if (boosts == 0)
        {
            transform.tag = "Player";
        }
    }

    /// <summary>
    /// Opens the four-second start window read by Update, then turns the fire and smoke off.
    /// </summary>
    IEnumerator StartChecker()
    {
        Start_check = true;
        yield return new WaitForSecondsRealtime(4);
        Start_check = false;
        Smoke.SetActive(false);
        Fire.SetActive(false);
		yield return null;
    }
}
