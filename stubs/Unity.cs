// A plain stand-in for the Unity engine and Unity Ads, not the real ones: only the members that src/ and
// example/ call. Ads are printed and play to their end.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	/// <summary>
	/// Nothing here reads enabled, so a disabled behaviour still gets Update through SendMessage;
	/// Unity stops calling Update on a disabled one.
	/// </summary>
	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { }

	public class GameObject
	{
		internal static readonly List<GameObject> _scene = new List<GameObject>();
		readonly List<Component> _components = new List<Component>();
		bool _awake;
		public string name;
		public bool activeSelf;
		public Transform transform;

		// Created inactive: fields are set before Awake, as when a scene loads.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			_scene.Add(this);
		}

		public static GameObject Find(string name) => _scene.Find(o => o.activeSelf && o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			_components.Add(c);
			return c;
		}

		public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling && !_awake)
			{
				_awake = true;
				SendMessage("Awake");
			}
			if (enabling)
			{
				SendMessage("OnEnable");
			}
		}

		/// <summary>
		/// A method that no component has is skipped silently; Unity's SendMessage by default
		/// requires a receiver and logs an error.
		/// </summary>
		public void SendMessage(string methodName) => _components.ToList().ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 up => new Vector3 { y = 1 };
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3 { x = a.x - b.x, y = a.y - b.y, z = a.z - b.z };
	}

	// Holds the turns about the up axis, summed: the scripts turn about no other.
	public struct Quaternion { public Vector3 eulerAngles; }

	public enum Space { World }

	public class Transform : Component
	{
		public Quaternion rotation;
		/// <summary>
		/// The angle is summed without wrapping, so it may go negative or past 360, whereas Unity's
		/// eulerAngles read back within 0 to 360.
		/// </summary>
		public void Rotate(Vector3 axis, float angle, Space relativeTo) => rotation.eulerAngles.y += axis.y * angle;
	}

	public static class Input
	{
		internal static bool _down, _up;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) => _down;
		public static bool GetMouseButtonUp(int button) => _up;
	}

	public static class Screen { public static int width; }

	public static class Time { public static float deltaTime; }

	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static SystemLanguage systemLanguage => (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) => _ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => _ints[key] = value;
		public static void DeleteAll() => _ints.Clear();
	}

	public class AudioSource : Behaviour { public bool mute; }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action _calls;
		public void AddListener(Action call) => _calls += call;
		public void RemoveAllListeners() => _calls = null;
		public void Invoke() => _calls?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour { public Events.UnityEvent onClick = new Events.UnityEvent(); }

	public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback; }

	public static class Advertisement
	{
		public static void Show(string placementId, ShowOptions showOptions)
		{
			Console.WriteLine("Ad shown: " + placementId);
			showOptions?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
