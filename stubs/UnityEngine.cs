// A plain stand-in for the Unity engine, which does not run here: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
	}

	public class MonoBehaviour : Component
	{
	}

	public class Sprite : Object
	{
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name && o.activeSelf);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			foreach(Component component in components)
			{
				// Missing methods are skipped silently here, while Unity's SendMessage by default
				// logs an error when no receiver exists.
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class Animator : Component
	{
		public void Play(string stateName)
		{
			Console.WriteLine(name + " plays " + stateName);
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine(name + " sounds");
		}
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			// Any path yields a new object here, while Unity returns null for a missing resource.
			return new T { name = path };
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static int buttonDown = -1;

		public static bool GetMouseButtonDown(int button)
		{
			return button == buttonDown;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			// Unity would load the level's objects, but this only empties the list.
			GameObject.scene.Clear();
			loadedLevelName = name;
			Console.WriteLine(name + " loaded");
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite overrideSprite;
	}
}
