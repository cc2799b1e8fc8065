/*
 * Starts at a random z angle, then spins at RotateSpeed degrees per second divided by Spawn.wait.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	public float RotateSpeed;
    void Start()
    {
        transform.Rotate(new Vector3(0, 0, Random.Range(-180, 180)));
    }

    void Update()
    {
        transform.Rotate(new Vector3(0,0,1)*RotateSpeed*Time.deltaTime/Spawn.wait);
    }
}
