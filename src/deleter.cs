/*
 * Destroys each object whose 2D collider enters this trigger.
 */
using UnityEngine;

public class deleter : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Destroy(collision.gameObject);
    }
}
