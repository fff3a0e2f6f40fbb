// Stands in for the Unity engine: objects, components, the running scene and its frame loop,
// with just the members that the project's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// This is only a null check. Unity's bool conversion is also false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool started;

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// This includes components on inactive children, which Unity's GetComponentsInChildren
		/// skips unless asked.
		/// </summary>
		public T[] GetComponentsInChildren<T>() { return gameObject.InChildren<T>().ToArray(); }

		// Calls the parameterless method of that name, public or private, if the component has one.
		internal void Invoke(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				m.Invoke(this, null);
		}
	}

	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Component> toStart = new List<Component>();
		internal List<Component> components = new List<Component>();
		public string name;
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			// As the serializer leaves a scene's components: no public array field is null.
			foreach (FieldInfo f in typeof(T).GetFields())
				if (f.FieldType.IsArray && f.GetValue(c) == null)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			components.Add(c);
			toStart.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return InChildren<T>().FirstOrDefault(); }

		internal IEnumerable<T> InChildren<T>()
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.InChildren<T>()));
		}

		/// <summary>
		/// This sets only this object's flag, so children of an inactive object still update here,
		/// unlike in Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public void SendMessage(string methodName)
		{
			// A message that no component takes is ignored here, whereas Unity's SendMessage logs
			// an error for it by default.
			foreach (Component c in components.ToArray())
				c.Invoke(methodName);
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(go => go.activeSelf && go.name == name);
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}
	}

	public class GUIText : Behaviour { public string text; }
	public class TextMesh : Component { public string text; }
	public class GUITexture : Behaviour { public Texture texture; }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class Sprite : Object { }
	public class Texture : Object { }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		// There is no renderer here: lines are not drawn.
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName = "";

		// Scenes are not written here, so the new level starts empty.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			// The change is immediate here, whereas Unity's LoadLevel finishes at the end of the
			// frame.
			GameObject.scene.Clear();
			GameObject.toStart.Clear();
		}

		// The host's part: plays one frame. New components get Start, then the active objects' components Update.
		public static void PlayFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			while (GameObject.toStart.Count > 0)
			{
				Component c = GameObject.toStart[0];
				GameObject.toStart.RemoveAt(0);
				c.started = true;
				c.Invoke("Start");
			}
			foreach (GameObject go in GameObject.scene.ToArray())
				if (go.activeSelf)
					foreach (Component c in go.components.ToArray())
						if (c.started)
							c.Invoke("Update");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}
}
