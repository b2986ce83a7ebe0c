// Stand-in for the Unity engine (not rebuilt): scene objects and their components.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;
		public string name;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			all.Add(this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find (string name)
		{
			return all.Find(item => item.active && item.name == name);
		}

		public static T[] FindObjectsOfType<T> ()
		{
			return all.Where(item => item.active).SelectMany(item => item.components).OfType<T>().ToArray();
		}

		public GUITexture guiTexture
		{
			get { return components.OfType<GUITexture>().FirstOrDefault(); }
		}

		public bool activeInHierarchy
		{
			get { return active; }
		}

		public void SetActive (bool value)
		{
			active = value;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.guiTexture; }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color;

		/// <summary>
		/// This stub sizes the rect from pixelInset alone; Unity's GUITexture also adds
		/// transform.localScale times the screen size, which is ignored here.
		/// </summary>
		public Rect GetScreenRect ()
		{
			Vector3 position = transform.position;
			return new Rect(position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition)
		{
			return GetScreenRect().Contains(screenPosition);
		}
	}

	public class GUIText : Component
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			EngineLoop.Schedule(time, () => EngineLoop.Call(this, methodName));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			EngineLoop.Step(routine);
		}
	}
}
