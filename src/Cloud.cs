/*
 * On awake, gives the sprite a material picked at random from materials.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{
    public Material[] materials;

    void Awake()
    {
        GetComponent<SpriteRenderer>().material = materials[Random.Range(0, materials.Length)];
    }
}
