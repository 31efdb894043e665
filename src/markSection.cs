/*
 * Holds one sample of a mark strip: its centre, normal, tangent, left and right edge points, an
 * intensity and an index.
 */
using System;
using UnityEngine;

[Serializable]
public class markSection {
    public Vector3 position;
    public Vector3 normal;
    public Vector4 tangent;
    public Vector3 leftPosition;
    public Vector3 rightPosition;
    public float intensity;
    public int lastIndex;

    /// <summary>
    /// Vectors start at zero. intensity and lastIndex keep their default of 0.
    /// </summary>
    public markSection() {
        position = Vector3.zero;
        normal = Vector3.zero;
        tangent = Vector4.zero;
        leftPosition = Vector3.zero;
        rightPosition = Vector3.zero;
    }
}
