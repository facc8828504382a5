using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends each touch to the object whose box lies under it: OnTouchDown(point) when the touch
/// begins, OnTouchStay(point) while it is held there, OnTouchUp() when it lifts, and
/// OnTouchExit() when it leaves the object. An object without such a method is skipped.
/// </summary>
public class TouchInput : MonoBehaviour
{
    Dictionary<int, GameObject> touched = new Dictionary<int, GameObject>();

    // Runs on the physics step after the D-pad's keyboard step, so that the step applies what a
    // touch sets rather than the keyboard's zero.
    void FixedUpdate()
    {
        foreach (Touch touch in Input.touches)
        {
            Vector3 point = Camera.main.ScreenToWorldPoint(touch.position);
            Collider2D hit = Physics2D.OverlapPoint(point);
            GameObject recipient = hit ? hit.gameObject : null;
            touched.TryGetValue(touch.fingerId, out GameObject previous);
            if (previous && previous != recipient)
            {
                previous.SendMessage("OnTouchExit", null, SendMessageOptions.DontRequireReceiver);
            }
            touched[touch.fingerId] = touch.phase == TouchPhase.Ended ? null : recipient;
            if (!recipient)
            {
                continue;
            }
            if (touch.phase == TouchPhase.Began)
            {
                recipient.SendMessage("OnTouchDown", point, SendMessageOptions.DontRequireReceiver);
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                recipient.SendMessage("OnTouchUp", null, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                recipient.SendMessage("OnTouchStay", point, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
