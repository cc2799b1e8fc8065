using UnityEngine;

/// <summary>
/// The game's background on the object named Background. It scrolls and loops the way the shop's
/// pozadie2 does, off until Cannon calls enabler; BackgroundSpeed is the speed both share.
/// </summary>
public class BackgroundScroller : pozadie2
{
    public static float BackgroundSpeed = 2f;
}
