// Stand-in for the Unity engine: textures, geometry, raycasts, input, settings and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TextureFormat
	{
		ARGB32
	}

	public class Texture2D : Object
	{
		public int width;

		public int height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Reads only the width and height from a PNG header and returns false for any other data,
		/// while Unity decodes whole PNG or JPG images.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			byte[] potpis = { 137, 80, 78, 71, 13, 10, 26, 10 };
			if (data.Length < 24 || !data.Take(8).SequenceEqual(potpis))
			{
				return false;
			}
			this.width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			this.height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({this.x:0.##}, {this.y:0.##}, {this.z:0.##})";
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class Camera : Component
	{
		/// <summary>
		/// No projection: the ray starts at the camera position plus the point, unlike Unity.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pos) => new Ray { origin = this.transform.position + pos };
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public static class Physics
	{
		/// <summary>
		/// Ignores ray direction and tests straight along +z, unlike Unity.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			Vector3 o = ray.origin;
			hitInfo = default(RaycastHit);
			float najblize = float.PositiveInfinity;
			foreach (BoxCollider b in Svet.objekti.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<BoxCollider>()).Where(b => b != null))
			{
				Vector3 c = b.transform.position;
				float d = Math.Max(0f, c.z - b.size.z / 2f - o.z);
				if (Math.Abs(c.x - o.x) <= b.size.x / 2f && Math.Abs(c.y - o.y) <= b.size.y / 2f && c.z + b.size.z / 2f >= o.z && d <= maxDistance && d < najblize)
				{
					najblize = d;
					hitInfo.transform = b.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Input
	{
		internal static bool dole;

		internal static bool gore;

		public static Vector3 mousePosition;

		public static void Pritisni(Vector3 tacka)
		{
			Input.mousePosition = tacka;
			Input.dole = true;
		}

		public static void Pusti(Vector3 tacka)
		{
			Input.mousePosition = tacka;
			Input.gore = true;
		}

		/// <summary>
		/// Ignores the button argument, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => Input.dole;

		public static bool GetMouseButtonUp(int button) => Input.gore;
	}

	public static class Application
	{
		public static int loadedLevel => 0;

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> vrednosti = new Dictionary<string, object>();

		public static string GetString(string key, string defaultValue) => PlayerPrefs.vrednosti.TryGetValue(key, out object v) ? (string)v : defaultValue;

		public static int GetInt(string key) => PlayerPrefs.vrednosti.TryGetValue(key, out object v) ? (int)v : 0;

		public static void SetString(string key, string value) => PlayerPrefs.vrednosti[key] = value;

		public static void SetInt(string key, int value) => PlayerPrefs.vrednosti[key] = value;
	}

	public class TextAsset : Object
	{
		public string text;

		public override string ToString() => this.text;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string putanja = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
			return File.Exists(putanja) ? new TextAsset { name = path, text = File.ReadAllText(putanja) } : null;
		}
	}

	public class Font : Object
	{
		public Font(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;

		public Font font;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
