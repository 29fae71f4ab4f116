// Stand-in for the Unity engine (not rebuilt): the members the game's scripts call, doing their
// work on a plain object tree that Host.cs runs frame by frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		public virtual string name { get { return m_name; } set { m_name = value; } }

		public static void Destroy(Object obj) { Host.destroyed.Add((GameObject)obj); }

		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(map);
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
							f.SetValue(c, mapped);
			return copy;
		}

		internal Object Clone() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isDestroyed;
		bool m_active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.roots.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { m_active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.m_gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		/// <summary>
		/// Calls the method on every script of this object that has it, private ones too, with the
		/// argument where the method takes one. Inactive objects receive nothing.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToList())
				{
					MethodInfo m = Host.FindMethod(c.GetType(), methodName);
					if (m == null) continue;
					received = true;
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
				}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return Host.Active().FirstOrDefault(go =>
			{
				Transform t = go.transform;
				for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
					if (t == null || t.name != path[i]) return false;
				return true;
			});
		}

		internal GameObject Copy(Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name);
			copy.m_active = m_active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components.Skip(1))
			{
				Component clone = (Component)c.Clone();
				clone.m_gameObject = copy;
				clone.OnCopied();
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(map).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return m_gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
		internal virtual void OnCopied() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void OnCopied() { awoken = started = false; }

		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invoke(this, methodName, Host.time + time, 0f)); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.invokes.Add(new Host.Invoke(this, methodName, Host.time + time, repeatRate)); }

		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		/// <summary>
		/// This stand-in runs no coroutines, so there is none to stop.
		/// </summary>
		public void StopCoroutine(string methodName) { }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform m_parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if (m_parent != null) m_parent.children.Remove(this); else Host.roots.Remove(gameObject);
				m_parent = value;
				if (value != null) value.children.Add(this); else Host.roots.Add(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
				if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
			return t;
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect;
		public Rect pixelRect;
		public float GetScreenWidth() { return Host.screenWidth; }
		public float GetScreenHeight() { return Host.screenHeight; }
	}

	public class AudioSource : Behaviour { }

	public class BoxCollider : Behaviour { }

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return key == Host.keyDown; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Host.resources.TryGetValue(path, out Object o) ? o : null; }
	}

	public static class Application
	{
		public static string persistentDataPath { get { return Host.dataPath; } }

		public static void LoadLevel(string name) { Host.pendingLevel = name; }

		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.quit = true;
		}
	}

	/// <summary>
	/// Keeps its values in PlayerPrefs.txt in the data folder, a "key TAB kind TAB value" line each,
	/// read when the host sets the folder and written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string File { get { return Path.Combine(Host.dataPath, "PlayerPrefs.txt"); } }

		internal static void Load()
		{
			values.Clear();
			if (!System.IO.File.Exists(File)) return;
			foreach (string line in System.IO.File.ReadAllLines(File))
			{
				string[] parts = line.Split('\t', 3);
				values[parts[0]] = parts[1] == "i" ? int.Parse(parts[2]) : parts[2];
			}
		}

		public static void Save()
		{
			System.IO.File.WriteAllLines(File, values.Select(v => v.Key + "\t" + (v.Value is int ? "i" : "s") + "\t" + v.Value));
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public class WWW
	{
		public readonly string text;
		public readonly string error;

		public WWW(string url)
		{
			try
			{
				using (var client = new HttpClient()) text = client.GetStringAsync(url).Result;
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}
	}
}
