/*
 * Spins about z by a fresh random whole 3 to 12 degrees every frame.
 */
using UnityEngine;

public class Meteor : MonoBehaviour
{
    float RotSpeed;
    void Update()
    {
        RotSpeed = Random.Range(3,13);
        transform.Rotate(new Vector3(0,0,RotSpeed));
    }
}
