/*
 * Draws skid trails as one dynamic mesh built from a fixed ring buffer of sections. AddSkidMark
 * stores a section at its running index modulo marksAmount and links it to an earlier section
 * through lastIndex, working out the trail's left and right edges. Callers feed each returned
 * index back in as lastIndex to extend a trail. AddSkidMark sets updateMesh, and the next
 * LateUpdate rebuilds the whole mesh with one quad per linked section whose predecessor has not
 * yet been overwritten.
 */
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class Skidmarks : MonoBehaviour
{
    /// <summary>
    /// Ring buffer size; once more marks than this have been added, the oldest slots are reused.
    /// </summary>
    public int marksAmount = 1024;
    public float markWidth = 0.275f;
    public float groundOffset = 0.02f;
    public float fadeDelay = 0.1f;
    /// <summary>
    /// Running count of sections ever added, never wrapped; the slot is this value modulo
    /// marksAmount.
    /// </summary>
    private int currentMarkIndex;
    private int marksAdded;
    private markSection[] skidmarks;
    /// <summary>
    /// Set by AddSkidMark and cleared by LateUpdate, so the mesh is rebuilt at most once per frame
    /// and only after a change.
    /// </summary>
    private bool updateMesh;
    public Skidmarks()
    {
        marksAmount = 1024;
        markWidth = 0.275f;
        groundOffset = 0.02f;
        fadeDelay = 0.1f;
    }
    public virtual void Awake()
    {
        // The buffer is sized once here, while AddSkidMark and LateUpdate index with the current
        // marksAmount, so that value must not change after Awake.
        skidmarks = new markSection[marksAmount];
        {
            var i = 0;
            for (; i < marksAmount; i++)
                skidmarks[i] = new markSection();
        }
        if (((MeshFilter)GetComponent(typeof(MeshFilter))).mesh == null)
            ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh = new Mesh();
    }
    /// <summary>
    /// Pass -1 as lastIndex to start a new trail, or the index returned for the previous section to
    /// continue one; returns -1 and stores nothing when intensity is negative.
    /// </summary>
    public new virtual int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
    {
        // Intensity above 1 is clamped to 1; the negated test also sends NaN here, so NaN becomes
        // 1.
        if (!(intensity <= 1))
            intensity = 1;
        if (!(intensity >= 0))
            return (int)-1;
        markSection curSection = skidmarks[currentMarkIndex % marksAmount];
        // Lifted along the normal by groundOffset so the mark sits just above the surface, e.g.
        // 0.02 units with the default.
        curSection.position = pos + normal * groundOffset;
        curSection.normal = normal;
        curSection.intensity = intensity;
        curSection.lastIndex = lastIndex;
        if (lastIndex != -1)
        {
            markSection lastSection = skidmarks[(int)(lastIndex % marksAmount)];
            Vector3 dir = curSection.position - lastSection.position;
            // The cross product of travel direction and surface normal points sideways; each edge
            // sits half the width out, 0.1375 with the default 0.275.
            Vector3 newDir = Vector3.Cross(dir, normal).normalized;
            curSection.leftPosition = curSection.position + newDir * markWidth * 0.5f;
            curSection.rightPosition = curSection.position - newDir * markWidth * 0.5f;
            curSection.tangent = new Vector4((float)newDir.x, (float)newDir.y, (float)newDir.z, (float)1);
            // A trail's first section had no direction to build edges from, so it takes this
            // section's tangent and edge points.
            if (lastSection.lastIndex == -1)
            {
                lastSection.tangent = curSection.tangent;
                lastSection.leftPosition = curSection.position + newDir * markWidth * 0.5f;
                lastSection.rightPosition = curSection.position - newDir * markWidth * 0.5f;
            }
        }
        // The value before this increment is returned as the section's index.
        currentMarkIndex++;
        updateMesh = true;
        return (int)(currentMarkIndex - 1);
    }
    public virtual void LateUpdate()
    {
        if (!updateMesh)
            return;
        updateMesh = false;
        Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
        mesh.Clear();
        // The first pass only counts quads so every array can be allocated at its exact size.
        int triCount = 0;
        {
            var i = 0;
            // A quad is drawn only if the section is linked and its predecessor is still stored;
            // with marksAmount 1024 and currentMarkIndex 1500, lastIndex must exceed 476, since
            // index 1500 has overwritten slot 476.
            for (; i < currentMarkIndex && i < marksAmount; i++)
                if (skidmarks[i].lastIndex != -1 && skidmarks[i].lastIndex > currentMarkIndex - marksAmount)
                    triCount++;
        }
        // Each quad needs four vertices and six triangle indices.
        Vector3[] vertices = new Vector3[triCount * 4];
        Vector3[] normals = new Vector3[triCount * 4];
        Vector4[] tangents = new Vector4[triCount * 4];
        Color[] colors = new Color[triCount * 4];
        Vector2[] uvs = new Vector2[triCount * 4];
        int[] triangles = new int[triCount * 6];
        // Reset so the second pass can reuse the count as its write cursor.
        triCount = 0;
        {
            var i = 0;
            for (; i < currentMarkIndex && i < marksAmount; i++)
                if (skidmarks[i].lastIndex != -1 && skidmarks[i].lastIndex > currentMarkIndex - marksAmount)
                {
                    markSection curSection = skidmarks[i];
                    markSection lastSection = skidmarks[(int)(curSection.lastIndex % marksAmount)];
                    // Each quad spans from the previous section's edges to this section's edges.
                    vertices[triCount * 4 + 0] = lastSection.leftPosition;
                    vertices[triCount * 4 + 1] = lastSection.rightPosition;
                    vertices[triCount * 4 + 2] = curSection.leftPosition;
                    vertices[triCount * 4 + 3] = curSection.rightPosition;
                    normals[triCount * 4 + 0] = lastSection.normal;
                    normals[triCount * 4 + 1] = lastSection.normal;
                    normals[triCount * 4 + 2] = curSection.normal;
                    normals[triCount * 4 + 3] = curSection.normal;
                    tangents[triCount * 4 + 0] = lastSection.tangent;
                    tangents[triCount * 4 + 1] = lastSection.tangent;
                    tangents[triCount * 4 + 2] = curSection.tangent;
                    tangents[triCount * 4 + 3] = curSection.tangent;
                    // Only alpha varies, carrying each end's intensity along the quad.
                    colors[triCount * 4 + 0] = new Color((float)0, (float)0, (float)0, lastSection.intensity);
                    colors[triCount * 4 + 1] = new Color((float)0, (float)0, (float)0, lastSection.intensity);
                    colors[triCount * 4 + 2] = new Color((float)0, (float)0, (float)0, curSection.intensity);
                    colors[triCount * 4 + 3] = new Color((float)0, (float)0, (float)0, curSection.intensity);
                    // U runs across the mark's width and V from the previous section to the
                    // current one.
                    uvs[triCount * 4 + 0] = new Vector2((float)0, (float)0);
                    uvs[triCount * 4 + 1] = new Vector2((float)1, (float)0);
                    uvs[triCount * 4 + 2] = new Vector2((float)0, (float)1);
                    uvs[triCount * 4 + 3] = new Vector2((float)1, (float)1);
                    // Indices are written out of order, forming triangles 0-2-1 and 2-3-1; this
                    // winding decides which face of the quad is the front.
                    triangles[triCount * 6 + 0] = triCount * 4 + 0;
                    triangles[triCount * 6 + 2] = triCount * 4 + 1;
                    triangles[triCount * 6 + 1] = triCount * 4 + 2;
                    triangles[triCount * 6 + 3] = triCount * 4 + 2;
                    triangles[triCount * 6 + 5] = triCount * 4 + 1;
                    triangles[triCount * 6 + 4] = triCount * 4 + 3;
                    triCount++;
                }
        }
        mesh.vertices = vertices;
        mesh.normals = normals;
        mesh.tangents = tangents;
        // Vertices are assigned before triangles because Unity rejects triangle indices that point
        // past the current vertex count.
        mesh.triangles = triangles;
        mesh.colors = colors;
        mesh.uv = uvs;
    }
    public virtual void Main()
    {
    }
}
