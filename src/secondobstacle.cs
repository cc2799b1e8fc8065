/*
 * Sways sideways by up to Delta around its starting x, keeping its current y but forcing z to 0.
 * The Lerp factor (sin(speed × time) + 1) / 2 stays between 0 and 1 and gives the center when the
 * sine is 0. Its polygon collider stops colliding with any other Obstacle it touches.
 */
using UnityEngine;

public class secondobstacle : MonoBehaviour
{
    public float Delta = 2.2f;
    Vector3 pos1;
    Vector3 pos2;
    public float speed;
    float ik;
    float Ycko;
    void Start()
    {
        ik = transform.position.x;
    }

    void Update()
    {
        Ycko = transform.position.y;
        pos1 = new Vector3(ik - Delta, Ycko, 0);
        pos2 = new Vector3(ik + Delta, Ycko, 0);
        transform.position = Vector3.Lerp(pos1, pos2, (Mathf.Sin(speed * Time.time) + 1.0f) / 2.0f);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == "Obstacle")
        {
            Physics2D.IgnoreCollision(collision.collider, GetComponent<PolygonCollider2D>());
        }
    }
}
