// Stand-in for the Unity engine's player loop, not part of Unity's API: one scene at a time, built by
// the host's code in place of the editor's saved scene, then frames of game time that send the
// scripts their messages and resume their coroutines. The example host and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>How each scene is built, by name.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string scene, pending;
		static readonly List<IEnumerator> routines = new List<IEnumerator>();
		const float frameTime = 0.02f;

		/// <summary>A fresh start of the game: saved values, audio, time and ads as on first install.</summary>
		public static void Start(string firstScene)
		{
			PlayerPrefs.values.Clear();
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Time.timeScale = 1;
			admob.Admob.Instance().ready = false;
			pending = firstScene;
		}

		public static void Log(string line) => Console.WriteLine(line);
		public static GameObject Find(string name) => objects.Find(o => o.name == name);

		public static void Run(float seconds)
		{
			for (var frames = (int)Math.Round(seconds / frameTime); frames > 0; frames--)
				Frame();
		}

		/// <summary>Loads the pending scene, then runs one frame: Start and Update, then coroutines.</summary>
		public static void Frame()
		{
			if (pending != null)
			{
				objects.Clear();
				routines.Clear();
				scene = pending;
				pending = null;
				Log("scene " + scene + " loaded");
				scenes[scene]();
				foreach (var o in objects.ToArray())
					if (o.activeSelf)
						Awake(o);
			}
			var waiting = routines.ToArray();
			Time.deltaTime = frameTime * Time.timeScale;
			foreach (var o in objects.ToArray())
				foreach (var script in o.components.OfType<MonoBehaviour>().ToArray())
					if (o.activeSelf)
					{
						if (!script.started)
						{
							script.started = true;
							Send(script, "Start");
						}
						Send(script, "Update");
					}
			foreach (var routine in waiting)
				if (!(routine.Current is WaitForSeconds wait && (wait.left -= Time.deltaTime) > 1e-4f) && !routine.MoveNext())
					routines.Remove(routine);
		}

		internal static void Awake(GameObject o)
		{
			if (!o.awake)
			{
				o.awake = true;
				Send(o, "Awake");
			}
		}

		/// <summary>Calls the named method, private ones too, on each script of the object.</summary>
		public static void Send(GameObject o, string method, params object[] args)
		{
			foreach (var script in o.components.OfType<MonoBehaviour>().ToArray())
				Send(script, method, args);
		}

		/// <summary>As in Unity, an exception in a script is printed and the game goes on.</summary>
		public static object Send(MonoBehaviour script, string method, params object[] args)
		{
			try
			{
				return script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + method + ": " + e.InnerException.Message);
				return null;
			}
		}

		internal static void StartCoroutine(MonoBehaviour script, string method)
		{
			var routine = (IEnumerator)Send(script, method);
			if (routine.MoveNext())
				routines.Add(routine);
		}

		/// <summary>A collider tagged tag enters the object's trigger.</summary>
		public static void Enter(GameObject o, string tag) => Send(o, "OnTriggerEnter", Tagged(tag).AddComponent<Collider>());

		/// <summary>The object collides with a body tagged tag.</summary>
		public static void Hit(GameObject o, string tag) => Send(o, "OnCollisionEnter", new Collision { gameObject = Tagged(tag) });

		static GameObject Tagged(string tag)
		{
			var body = new GameObject(tag) { tag = tag };
			objects.Remove(body);
			return body;
		}
	}
}
