/*
 * A background that stays disabled until enabler, then scrolls down at
 * BackgroundScroller.BackgroundSpeed and loops back to y -4.43 once it reaches -24.895 or lower.
 */
using UnityEngine;

public class pozadie2 : MonoBehaviour
{
    void Awake()
    {
        enabled = false;
    }

    void Update()
    {
        transform.Translate(0, -BackgroundScroller.BackgroundSpeed * Time.deltaTime, 0f);
        if (transform.position.y <= -24.895f)
        {
            transform.position = new Vector3(transform.position.x, -4.43f, transform.position.z);
        }
    }
    public void enabler()
    {
        enabled = true;
    }
}
