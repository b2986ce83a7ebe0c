// Stand-in for the Unity engine (not rebuilt). Not a Unity class: the engine's frame loop, which the
// host calls to run frames; sceneBuilder is the host's hook that builds a scene when it is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		public static Action<string> sceneBuilder;

		/// <summary>
		/// Runs one frame: Start for new behaviours, Update, due invokes and coroutines, OnGUI, then a pending LoadLevel.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.time += seconds;
			foreach (MonoBehaviour behaviour in GameObject.FindObjectsOfType<MonoBehaviour>())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in GameObject.FindObjectsOfType<MonoBehaviour>())
			{
				Call(behaviour, "Update");
			}
			foreach (KeyValuePair<float, Action> timer in timers.ToArray())
			{
				if (timer.Key <= Time.time)
				{
					timers.Remove(timer);
					timer.Value();
				}
			}
			foreach (MonoBehaviour behaviour in GameObject.FindObjectsOfType<MonoBehaviour>())
			{
				Call(behaviour, "OnGUI");
			}
			Input.heldLastFrame = Input.mouseHeld;
			if (Application.pending != null)
			{
				string name = Application.pending;
				Application.pending = null;
				GameObject.all.Clear();
				timers.Clear();
				Application.loadedLevelName = name;
				if (sceneBuilder != null)
				{
					sceneBuilder(name);
				}
			}
		}

		/// <summary>
		/// Clears every object, timer, input and saved value, for a fresh start.
		/// </summary>
		public static void Reset ()
		{
			GameObject.all.Clear();
			timers.Clear();
			Application.pending = null;
			Application.loadedLevelName = "";
			Time.time = 0;
			Input.mouseHeld = Input.heldLastFrame = false;
			Input.keysHeld.Clear();
			Input.touches = new Touch[0];
			PlayerPrefs.values.Clear();
			AudioListener.volume = 1;
		}

		internal static void Call (MonoBehaviour behaviour, string method)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				info.Invoke(behaviour, null);
			}
		}

		internal static void Schedule (float delay, Action action)
		{
			timers.Add(new KeyValuePair<float, Action>(Time.time + delay, action));
		}

		/// <summary>
		/// Runs a coroutine to its next yield and schedules the rest after the WaitForSeconds it yields, else the next frame.
		/// </summary>
		internal static void Step (IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Schedule(wait == null ? 0 : wait.seconds, () => Step(routine));
			}
		}
	}
}
