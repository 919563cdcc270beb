// Stand-in for the Unity engine (not Unity itself): the renderer's part. It draws nothing; it keeps
// what it is given so that the host and the tests can read it back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public int renderQueue;
		public Vector2 mainTextureOffset;
		public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string property, Color color) => colors[property] = color;
		public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : default;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Clone(GameObject target)
		{
			var copy = (Renderer)base.Clone(target);
			copy.material = new Material { renderQueue = material.renderQueue, mainTextureOffset = material.mainTextureOffset };
			foreach (var c in material.colors)
				copy.material.colors[c.Key] = c.Value;
			return copy;
		}
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public class Texture : Object { }

	// A blank texture.
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public static class GUI
	{
		public static int depth;
		// The rectangles drawn in the current frame.
		public static readonly List<Rect> drawn = new List<Rect>();
		public static void DrawTexture(Rect position, Texture image) => drawn.Add(position);
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static int frameCount;
	}
}
