// Stand-in for the Unity engine (UnityEngine.dll): the scene, its clock, input, physics and saved settings.
// Engine is the host's side of it: it makes prefabs, steps time and clicks, as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public string method;
			public float rate;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static double now;
		internal static string levelToLoad;

		/// <summary>
		/// An object outside the scene, for scripts to Instantiate: it gets no Start or Update and
		/// Find does not see it.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>
		/// One frame of 0.02 s: a level asked for ends the scene; each active script not yet started gets Start,
		/// then FixedUpdate and Update; the clock moves on and the coroutines and repeated calls that
		/// are due go on.
		/// </summary>
		public static void Step()
		{
			if (levelToLoad != null)
			{
				EndScene();
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
			foreach (MonoBehaviour script in Running())
				if (started.Add(script) && Call(script, "Start", null) is IEnumerator routine)
					StartCoroutine(script, routine);
			foreach (MonoBehaviour script in Running())
				Call(script, "FixedUpdate", null);
			foreach (MonoBehaviour script in Running())
				Call(script, "Update", null);
			now += 0.02;
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.due > now + 0.0001 || !routines.Contains(routine))
					continue;
				if (routine.body != null)
				{
					routines.Remove(routine);
					StartCoroutine(routine.owner, routine.body);
				}
				else
				{
					routine.due += routine.rate;
					Call(routine.owner, routine.method, null);
				}
			}
		}

		/// <summary>
		/// Steps frames until that much time has gone by.
		/// </summary>
		public static void Run(float seconds)
		{
			double end = now + seconds - 0.0001;
			while (now < end)
				Step();
		}

		/// <summary>
		/// A press of the left button at that screen point, lasting one frame.
		/// </summary>
		public static void Click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.pressed = true;
			Step();
			Input.pressed = false;
		}

		/// <summary>
		/// A new game: no scene, no saved settings, the clock at 0.
		/// </summary>
		public static void Reset()
		{
			EndScene();
			started.Clear();
			now = 0;
			levelToLoad = null;
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = "";
			Application.openedURL = null;
			Application.quit = false;
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (GameObject obj in scene.ToArray())
				foreach (Component component in obj.components.ToArray())
					if (component is MonoBehaviour script && script.enabled && obj.activeSelf && obj.inScene)
						yield return script;
		}

		internal static object Call(Component component, string method, object value)
		{
			MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null)
				return null;
			object[] arguments = found.GetParameters().Length == 0 ? null : new[] { value };
			return found.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		/// <summary>
		/// Runs the coroutine to its first yield; a WaitForSeconds makes it go on that much later, any
		/// other yield in the next frame.
		/// </summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			if (owner.gameObject.inScene && body.MoveNext())
			{
				WaitForSeconds wait = body.Current as WaitForSeconds;
				routines.Add(new Routine { owner = owner, body = body, due = now + (wait == null ? 0 : wait.seconds) });
			}
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float repeatRate)
		{
			routines.Add(new Routine { owner = owner, method = method, due = now + time, rate = repeatRate });
		}

		internal static void Join(GameObject obj)
		{
			obj.inScene = true;
			scene.Add(obj);
		}

		internal static void Leave(GameObject obj)
		{
			obj.inScene = false;
			scene.Remove(obj);
			routines.RemoveAll(routine => routine.owner.gameObject == obj);
		}

		static void EndScene()
		{
			foreach (GameObject obj in scene.ToArray())
				Leave(obj);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Input
	{
		internal static bool pressed;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && pressed;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest active collider that the ray passes through.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (GameObject obj in Engine.scene)
			{
				Collider collider = (Collider)obj.GetComponent(typeof(Collider));
				if (!obj.activeSelf || collider == null)
					continue;
				float distance = Entry(ray, collider.transform.position, collider.size);
				if (distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = collider.transform;
				}
			}
			return hitInfo.transform != null;
		}

		// How far along the ray it enters the box, or infinity where it misses.
		static float Entry(Ray ray, Vector3 center, Vector3 size)
		{
			float enter = 0, leave = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float from = ray.origin[axis] - center[axis], half = size[axis] / 2, way = ray.direction[axis];
				if (way == 0)
				{
					if (Math.Abs(from) > half)
						return float.PositiveInfinity;
					continue;
				}
				float near = (-half - from) / way, far = (half - from) / way;
				enter = Math.Max(enter, Math.Min(near, far));
				leave = Math.Min(leave, Math.Max(near, far));
			}
			return enter <= leave ? enter : float.PositiveInfinity;
		}
	}

	public static class Random
	{
		static int drawSeed;
		static System.Random draw = new System.Random();

		public static int seed
		{
			get { return drawSeed; }
			set { drawSeed = value; draw = new System.Random(value); }
		}

		/// <summary>
		/// A whole number from min up to, not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return draw.Next(min, max);
		}
	}

	/// <summary>
	/// Saved settings, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return saved.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return saved.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		// What the engine would show, kept for the host: the last page opened and whether the game quit.
		public static string openedURL { get; set; }
		public static bool quit { get; internal set; }

		/// <summary>
		/// The level loads at the next frame: the scene ends, its objects gone.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("opens " + url);
		}

		public static void Quit()
		{
			quit = true;
			Console.WriteLine("quits");
		}
	}
}
