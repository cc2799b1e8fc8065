using UnityEngine;

/// <summary>
/// One ball skin: the shop sells it for cost coins once the high score reaches Score, and the ball
/// wears Texture when it is equipped by Name.
/// </summary>
public class Ball : ScriptableObject
{
    public Sprite Texture;
    public int cost;
    public string Name;
    public float Score;
}
