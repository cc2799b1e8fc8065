/*
 * Logs a message when a particle collision involves an object named Rain.
 */
using UnityEngine;

public class Rain : MonoBehaviour
{
    GameObject P;
    private void OnParticleCollision(GameObject other)
    {
        if (other.name == "Rain")
        {
            Debug.Log("Its Raining Men");
        }
    }
}
