// Stand-in for the Unity engine, which can't be had here and is not rebuilt: only the types and
// members that the game's scripts call, with behaviour enough for them to run, plus Engine, the
// frame loop that a host drives. There is no renderer, physics engine or sound device: rays meet
// axis-aligned boxes, and forces and sounds do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the host calls: Load builds the scene with buildScene, Step runs one frame.
	/// </summary>
	public static class Engine
	{
		public static Action buildScene;

		internal static float clock;
		internal static bool reload;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		internal static List<(float due, Object target)> destroys = new List<(float, Object)>();

		public static void Load()
		{
			scene.Clear();
			invokes.Clear();
			destroys.Clear();
			reload = false;
			buildScene();
		}

		/// <summary>
		/// Runs Start and Update, fires the Invokes and Destroys that are due on scaled time, removes
		/// what was destroyed, clears the frame's input and carries out a LoadLevel.
		/// </summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			List<MonoBehaviour> live = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.call("Start");
			}
			foreach (MonoBehaviour behaviour in live.Where(b => b.gameObject.activeInHierarchy))
			{
				behaviour.call("Update");
			}
			var dueinvokes = invokes.FindAll(i => i.due <= clock);
			invokes.RemoveAll(i => i.due <= clock);
			foreach (var due in dueinvokes)
			{
				due.target.call(due.method);
			}
			var duedestroys = destroys.FindAll(d => d.due <= clock);
			destroys.RemoveAll(d => d.due <= clock);
			foreach (var due in duedestroys)
			{
				due.target.remove();
			}
			Input.touches = new Touch[0];
			Input.mousePressed = false;
			if (reload)
			{
				Load();
			}
		}
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.transform.localScale = from.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// What is destroyed stays usable until the end of the frame in which it is due.
		/// </summary>
		public static void Destroy(Object obj, float seconds = 0)
		{
			Engine.destroys.Add((Engine.clock + seconds, obj));
		}

		internal virtual void remove()
		{
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		internal bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Sends Awake and OnEnable to a new MonoBehaviour; Start waits for its first frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.call("Awake");
			(component as MonoBehaviour)?.call("OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// This object's components of type T and its children's, active objects only.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			if (!activeInHierarchy)
			{
				return new T[0];
			}
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SendMessage(string method)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				behaviour.call(method);
			}
		}

		internal override void remove()
		{
			transform.parent = null;
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.remove();
			}
			Engine.scene.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		internal override void remove()
		{
			gameObject.components.Remove(this);
		}
	}

	/// <summary>
	/// Position only follows the parent's position; a new parent keeps the world position.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 keep = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
				position = keep;
			}
		}

		/// <summary>
		/// Runs by index over the live children, so detaching a child on the way skips the next one.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < children.Count; i++)
			{
				yield return children[i];
			}
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Calls the method of that name, private ones included, when the script has one.
		/// </summary>
		internal void call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public void Invoke(string method, float seconds)
		{
			Engine.invokes.Add((Engine.clock + seconds, this, method));
		}

		public void CancelInvoke(string method)
		{
			Engine.invokes.RemoveAll(i => i.target == this && i.method == method);
		}

		public bool IsInvoking(string method)
		{
			return Engine.invokes.Exists(i => i.target == this && i.method == method);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// A plain orthographic camera looking along +z; orthographicSize is half the screen's height
	/// in world units.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public Ray ScreenPointToRay(Vector3 point)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 offset = new Vector3((point.x - Screen.width / 2f) * unit, (point.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	/// <summary>
	/// An axis-aligned box centred on the transform's position, its size the localScale.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider of an active object that the ray crosses.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.PositiveInfinity;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (Collider collider in Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled))
			{
				Vector3 centre = collider.transform.position, size = collider.transform.localScale;
				float[] low = { centre.x - size.x / 2, centre.y - size.y / 2, centre.z - size.z / 2 };
				float[] high = { centre.x + size.x / 2, centre.y + size.y / 2, centre.z + size.z / 2 };
				float enter = 0, exit = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					if (direction[axis] == 0)
					{
						exit = origin[axis] < low[axis] || origin[axis] > high[axis] ? -1 : exit;
						continue;
					}
					float near = (low[axis] - origin[axis]) / direction[axis], far = (high[axis] - origin[axis]) / direction[axis];
					enter = Math.Max(enter, Math.Min(near, far));
					exit = Math.Min(exit, Math.Max(near, far));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	/// <summary>
	/// A plain stand-in: there is no physics engine, so forces move nothing.
	/// </summary>
	public class Rigidbody : Component
	{
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier)
		{
		}
	}

	/// <summary>
	/// A plain stand-in: there is no sound device.
	/// </summary>
	public class AudioSource : Component
	{
		public void Play()
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color;

		/// <summary>
		/// The position as a fraction of the screen, plus localScale times the screen's size centred
		/// on it, plus pixelInset, in pixels from the bottom left.
		/// </summary>
		public Rect GetScreenRect()
		{
			Vector3 at = transform.position, scale = transform.localScale;
			return new Rect(at.x * Screen.width - scale.x * Screen.width / 2 + pixelInset.x, at.y * Screen.height - scale.y * Screen.height / 2 + pixelInset.y, scale.x * Screen.width + pixelInset.width, scale.y * Screen.height + pixelInset.height);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	/// <summary>
	/// Set by the host for each frame; Engine.Step clears it when the frame ends.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mousePressed;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mousePressed;
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>
	/// Set by the host.
	/// </summary>
	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working folder, so that they last from one run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, string> prefs;

		private static Dictionary<string, string> all()
		{
			if (prefs == null)
			{
				prefs = new Dictionary<string, string>();
				foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
				{
					string[] pair = line.Split('\t', 2);
					prefs[pair[0]] = pair[1];
				}
			}
			return prefs;
		}

		public static string GetString(string key)
		{
			return all().TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			all()[key] = value;
			File.WriteAllLines(file, all().Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key)
		{
			int.TryParse(GetString(key), out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}
	}

	/// <summary>
	/// LoadLevel takes effect at the end of the frame: every object goes and the host's scene is
	/// built anew, while static fields keep their values.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static void LoadLevel(int level)
		{
			loadedLevel = level;
			Engine.reload = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float value)
		{
			return (int)Math.Ceiling(value);
		}
	}

	public static class Random
	{
		private static System.Random source = new System.Random();

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 point = new Vector3((float)source.NextDouble() * 2 - 1, (float)source.NextDouble() * 2 - 1, (float)source.NextDouble() * 2 - 1);
					if (point.x * point.x + point.y * point.y + point.z * point.z <= 1)
					{
						return point;
					}
				}
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}
}
