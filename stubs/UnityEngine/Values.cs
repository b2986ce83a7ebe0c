// Stand-in for the Unity engine (not rebuilt): the value types and assets that the scripts use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>
	/// This stub defines two keys; Unity's KeyCode has a member for every key.
	/// </summary>
	public enum KeyCode
	{
		UpArrow,
		DownArrow
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyle
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
