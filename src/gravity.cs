/*
 * Moves the object down at the static speed shared by all instances. Each enabled instance adds
 * 0.01 to that speed each time its one-second countdown runs out, while the speed is below 7, so
 * several enabled instances speed it up together. Player-tagged objects start disabled until
 * enabler is called.
 */
using UnityEngine;

public class gravity : MonoBehaviour
{
    public static float speed = 3;
    float Cas;
    float speeder = 0.01f;
    float Wait = 1;
    void Awake()
    {
        Cas = Wait;
        if (gameObject.tag == "Player")
        {
            enabled = false;
        }
    }

    void Update()
    {
        transform.Translate(0, -speed * Time.deltaTime, 0);
        if (speed < 7 && Cas <= 0)
        {
            speed += speeder;
            Cas = Wait;
        }
        else
        {
            Cas -= Time.deltaTime;
        }
        if (Input.GetKeyDown("space"))
        {
            Debug.Log(speed);
        }
    }
    public void enabler()
    {
        enabled = true;
    }
    public void disabler()
    {
        enabled = false;
    }
}
