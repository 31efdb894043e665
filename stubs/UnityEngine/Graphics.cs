// Stand-in for the Unity engine's on-screen parts (UnityEngine.GUI, GUISkin, GUIElement, GUIText,
// GUITexture, Texture, Texture2D, Material, Renderer, MeshRenderer, MeshFilter, Mesh, Camera,
// Cloth): they keep what the scripts set; nothing is rendered. GUI.Box and GUI.Button record what
// was drawn for the host, and a Button is pressed by a touch that ends inside it, once a frame.
namespace UnityEngine
{
	public class Texture : Object
	{
		internal Texture() { }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }
	}

	public sealed class GUISkin : Object
	{
		internal GUISkin() { }
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }

		internal Material() { }
	}

	public class GUIElement : Behaviour
	{
		/// <summary>True when a screen point lies inside the element's pixel inset (origin bottom left).</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			GUITexture image = this as GUITexture;
			return image != null && image.pixelInset.Contains(screenPosition.x, screenPosition.y);
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
	}

	public sealed class GUIText : GUIElement
	{
		readonly Material ownMaterial = new Material();

		public string text { get; set; } = "";
		public Vector2 pixelOffset { get; set; }
		public Material material { get { return ownMaterial; } }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void Box(Rect position, string text) { Host.Drawn.Add(new System.Collections.Generic.KeyValuePair<string, Rect>("Box: " + text, position)); }

		/// <summary>
		/// True in the frame where a touch ends inside the rectangle (GUI y counts from the top).
		/// The button that takes the touch uses it: buttons drawn after it in that frame ignore it.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Host.Drawn.Add(new System.Collections.Generic.KeyValuePair<string, Rect>("Button: " + text, position));
			foreach (Touch t in Input.touches)
				if (!Host.touchUsed && t.phase == TouchPhase.Ended && position.Contains(t.position.x, Screen.height - t.position.y)) return Host.touchUsed = true;
			return false;
		}
	}

	public class Renderer : Component
	{
		readonly Material ownMaterial = new Material();

		public bool enabled { get; set; } = true;
		public Material material { get { return ownMaterial; } }

		/// <summary>Every mesh stands as a unit cube.</summary>
		public Bounds bounds { get { return new Bounds(new Vector3(1, 1, 1)); } }
	}

	public class MeshRenderer : Renderer
	{
		internal MeshRenderer() { }
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector3[] normals { get; set; }
		public Vector4[] tangents { get; set; }
		public Color[] colors { get; set; }
		public Vector2[] uv { get; set; }
		public int[] triangles { get; set; }

		public Mesh() { }

		public void Clear() { vertices = null; normals = null; tangents = null; colors = null; uv = null; triangles = null; }
	}

	public sealed class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
	}

	public sealed class Cloth : Component
	{
		public bool enabled { get; set; } = true;
	}
}
