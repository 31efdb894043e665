/*
 * Turns touches on this GUI texture into "Turn" notifications every frame. A touch that begins or
 * stays still on it posts turnDirection, one that ends on it posts releaseDirection, and turnCount
 * counts every post.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent (typeof(GUITexture))]
public class Left : MonoBehaviour
{
    public int turnCount = 0;
    public float turnDirection = -1f;
    /// <summary>
    /// Defaults to 0 in code, so a release posts 0 unless it is set in the inspector.
    /// </summary>
    public float releaseDirection;

    public void Update ()
    {
        for (int i = 0; i < Input.touchCount; i++) {
            Touch touch = Input.GetTouch (i);
            Touch sameTouch = Input.GetTouch (i);
            bool began = touch.phase == TouchPhase.Began && ((GUIElement)((Component)this).guiTexture).HitTest ((Vector3)touch.position);
            // A stationary touch matches again on every frame it stays still, so holding posts one
            // Turn per frame.
            bool held = sameTouch.phase == TouchPhase.Stationary && ((GUIElement)((Component)this).guiTexture).HitTest ((Vector3)touch.position);
            bool ended = touch.phase == TouchPhase.Ended && ((GUIElement)((Component)this).guiTexture).HitTest ((Vector3)touch.position);

            if (began) {
                this.turnCount++;
                NotificationCenter.DefaultCenter().PostNotification((object)this, "Turn", (object)this.turnDirection);
            }
            if (held) {
                this.turnCount++;
                NotificationCenter.DefaultCenter().PostNotification((object)this, "Turn", (object)this.turnDirection);
            }
            if (ended) {
                this.turnCount++;
                NotificationCenter.DefaultCenter().PostNotification((object)this, "Turn", (object)this.releaseDirection);
            }
        }
    }
}
