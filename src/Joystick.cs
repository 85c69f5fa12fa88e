using UnityEngine;

/// <summary>
/// On-screen stick: while a touch that began inside zone is held, position is its offset from the
/// zone's centre over half the zone's size, each axis clamped to -1..1; otherwise zero.
/// </summary>
public class Joystick : MonoBehaviour
{
    /// <summary>
    /// Screen area in pixels, bottom-left origin like Input.mousePosition.
    /// </summary>
    public Rect zone;
    public Vector2 position;
    bool wasHeld;
    bool tracking;

    // Update is called once per frame
    void Update()
    {
        bool held = Input.GetMouseButton(0);
        if (held && !wasHeld)
        {
            tracking = zone.Contains(Input.mousePosition);
        }
        wasHeld = held;
        if (held && tracking)
        {
            Vector3 touch = Input.mousePosition;
            position = new Vector2(
                Mathf.Clamp((touch.x - (zone.x + zone.width / 2)) / (zone.width / 2), -1, 1),
                Mathf.Clamp((touch.y - (zone.y + zone.height / 2)) / (zone.height / 2), -1, 1));
        }
        else
        {
            position = new Vector2(0, 0);
        }
    }
}
