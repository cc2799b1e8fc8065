/*
 * Falls at the shared gravity.speed times SpeedMultiplayer per second, and destroys any
 * Obstacle-tagged object it collides with.
 */
using UnityEngine;

public class Down : MonoBehaviour
{
    public float SpeedMultiplayer;
    void Update()
    {
        transform.Translate(0, -(gravity.speed * Time.deltaTime * SpeedMultiplayer), 0);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.gameObject.tag == "Obstacle")
        {
            Destroy(collision.gameObject);
        }
    }
}
