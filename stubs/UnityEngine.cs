// Stand-in for the Unity engine (UnityEngine and its UI, SceneManagement, AI and SocialPlatforms
// namespaces): only the members that the scripts in src/ call. Unity is not rebuilt here; what a
// player would see or hear is printed, one line per change, and Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class GameObject
	{
		public string name, tag;
		public bool activeSelf { get; private set; }
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool awake;

		public GameObject(string name, bool shown = true)
		{
			this.name = name;
			activeSelf = shown;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Engine.Log(name + (value ? " shown" : " hidden"));
			if (value)
				Engine.Awake(this);
		}

		public bool CompareTag(string value) => tag == value;
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>
		/// Unlike Unity, which runs a new script's Awake at once on an active object, this stub
		/// only adds the component; Awake comes from Engine.Awake at scene load or on
		/// SetActive(true).
		/// </summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>This object's own components first, then its children's, depth first.</summary>
		public T[] GetComponentsInChildren<T>() =>
			gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// This only appends to the new parent's children; unlike Unity, the transform is not taken
		/// out of an earlier parent's list.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName);
		public static void print(object message) => Engine.Log(message.ToString());
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Vector3
	{
		internal N.Vector3 v;
		public Vector3(float x, float y, float z) => v = new N.Vector3(x, y, z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3 { v = a.v - b.v };
		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.v, b.v);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
			Distance(current, target) <= maxDistanceDelta ? target : new Vector3 { v = current.v + N.Vector3.Normalize(target.v - current.v) * maxDistanceDelta };

		public override string ToString() => v.ToString();
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		const float degrees = MathF.PI / 180;

		/// <summary>Unity's order: z, then x, then y, which is the order of yaw, pitch and roll.</summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * degrees, x * degrees, z * degrees) };

		/// <summary>+z turned to forward, +y kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.v == N.Vector3.Zero)
			{
				Engine.Log("look rotation viewing vector is zero");
				return Euler(0, 0, 0);
			}
			var f = N.Vector3.Normalize(forward.v);
			var r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			var u = N.Vector3.Cross(f, r);
			return new Quaternion { q = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)) };
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
		public override string ToString() => q.ToString();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary and go when the process ends, whereas Unity saves
		/// PlayerPrefs to disk.
		/// </summary>
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public class WaitForSeconds
	{
		internal float left;
		public WaitForSeconds(float seconds) => left = seconds;
	}

	public class AudioSource : Component
	{
		public void Play() => Engine.Log(gameObject.name + " plays" + (AudioListener.pause || AudioListener.volume == 0 ? " (muted)" : ""));
		public void Stop() => Engine.Log(gameObject.name + " stops");
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
		public static void OpenURL(string url) => Engine.Log("open " + url);
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) => Engine.Log($"gizmo line {from} to {to} in {color}");
		public static void DrawWireSphere(Vector3 center, float radius) => Engine.Log($"gizmo sphere {center} radius {radius} in {color}");
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void LoadScene(string sceneName) => Engine.pending = sceneName;
	}
}

namespace UnityEngine.UI
{
	public class Button : Component
	{
		/// <summary>
		/// This starts false, so a button stays locked until it is set; a Unity Button is
		/// interactable by default.
		/// </summary>
		bool unlocked;

		public bool interactable
		{
			get => unlocked;
			set
			{
				if (value && !unlocked)
					Engine.Log(gameObject.name + " unlocked");
				unlocked = value;
			}
		}
	}

	public class Image : Component
	{
		Color shade;

		public Color color
		{
			get => shade;
			set => Engine.Log(gameObject.name + " coloured " + (shade = value));
		}
	}

	public class Text : Component
	{
		string shown;

		public string text
		{
			get => shown;
			set => Engine.Log(gameObject.name + ": " + (shown = value));
		}
	}
}

namespace UnityEngine.AI { }
namespace UnityEngine.SocialPlatforms { }
