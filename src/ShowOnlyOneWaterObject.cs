/*
 * Toggles between two renderers, one shown while inside a trigger and the other outside. Awake
 * applies the initial isInside value.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowOnlyOneWaterObject : MonoBehaviour {
    public GameObject insideObject;
    public GameObject outsideObject;
    public bool isInside;

    public virtual void Awake() {
        UpdateVisibility();
    }
    /// <summary>
    /// The trigger callbacks take no collider, so any object entering or leaving flips the state.
    /// </summary>
    public virtual void OnTriggerEnter() {
        isInside = true;
        UpdateVisibility();
    }
    public virtual void OnTriggerExit() {
        isInside = false;
        UpdateVisibility();
    }
    public virtual void UpdateVisibility() {
        insideObject.renderer.enabled = isInside;
        outsideObject.renderer.enabled = !isInside;
    }
    public virtual void Main() {
    }
}
