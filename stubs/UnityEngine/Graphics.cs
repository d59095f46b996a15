// Stand-in for Unity's textures, materials, GL, GUI and screen: nothing is rendered; the screen
// keeps the textures drawn in the last frame and GL records each vertex with its texture coordinate.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;

		// The global shader textures, by property name.
		public static readonly Dictionary<string, Texture> globals = new Dictionary<string, Texture>();

		public void SetGlobalShaderProperty(string propertyName) => globals[propertyName] = this;
	}

	public class Material : Object
	{
		public int passCount = 1;

		public bool SetPass(int pass) => true;
	}

	public static class GL
	{
		public const int QUADS = 7;

		public static readonly List<Vector3> vertices = new List<Vector3>();
		public static readonly List<Vector3> texCoords = new List<Vector3>();
		static Vector3 texCoord;

		public static void PushMatrix()
		{
		}

		public static void PopMatrix()
		{
		}

		public static void LoadOrtho()
		{
		}

		public static void Begin(int mode)
		{
		}

		public static void End()
		{
		}

		public static void TexCoord2(float x, float y) => texCoord = new Vector3(x, y, 0);

		public static void Vertex3(float x, float y, float z)
		{
			vertices.Add(new Vector3(x, y, z));
			texCoords.Add(texCoord);
		}
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) => Screen.drawn.Add(image);
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
		public static bool showCursor = true;

		// The textures drawn in the last frame.
		public static readonly List<Texture> drawn = new List<Texture>();
	}
}
