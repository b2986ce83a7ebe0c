// Stand-in for the Unity engine (not rebuilt): screen, input, saved values, scene loading and GUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>
	/// The host sets mousePosition, mouseHeld, keysHeld and touches; "Down" and "Up" last one frame.
	/// </summary>
	public static class Input
	{
		internal static bool heldLastFrame;
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		public static List<KeyCode> keysHeld = new List<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseHeld && !heldLastFrame;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && !mouseHeld && heldLastFrame;
		}

		public static bool GetKey (KeyCode key)
		{
			return keysHeld.Contains(key);
		}
	}

	/// <summary>
	/// Saved values, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey (string key)
		{
			return values.ContainsKey(key);
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
	}

	public static class Application
	{
		internal static string pending;
		public static string loadedLevelName = "";

		/// <summary>
		/// The scene is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			pending = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class GUI
	{
		/// <summary>
		/// True in the frame in which the mouse button is released inside position; GUI rects count y from the top.
		/// </summary>
		public static bool Button (Rect position, string text)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Time
	{
		public static float time;
	}
}
