// Stand-in for the Unity engine (UnityEngine.dll): objects, components and scripts, written from what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// A scene copy of a GameObject: same name plus "(Clone)", same tag and active state, a copy of
		/// each component, at that place.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)", false);
			copy.tag = from.tag;
			copy.activeSelf = from.activeSelf;
			copy.components.Clear();
			foreach (Component component in from.components)
				copy.components.Add(component.CopyTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Join(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Engine.Leave((GameObject)obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool joinScene)
		{
			this.name = name;
			AddComponent<Transform>();
			if (joinScene)
				Engine.Join(this);
		}

		public bool activeSelf { get; internal set; } = true;
		public bool active { get { return activeSelf; } set { SetActive(value); } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each component; an IEnumerator result runs
		/// as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				if (Engine.Call(component, methodName, value) is IEnumerator routine)
					Engine.StartCoroutine((MonoBehaviour)component, routine);
		}

		/// <summary>
		/// The active scene object of that name; prefabs and inactive objects are not seen.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.Find(found => found.activeSelf && found.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component[] GetComponents(Type type)
		{
			return gameObject.GetComponents(type);
		}

		internal virtual Component CopyTo(GameObject copy)
		{
			Component component = (Component)MemberwiseClone();
			component.gameObject = copy;
			return component;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
			return new Coroutine();
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Turns the transform to face the point.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}

	/// <summary>
	/// A box around its transform's position.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The active camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject found = Engine.scene.Find(camera => camera.activeSelf && camera.tag == "MainCamera" && camera.GetComponent(typeof(Camera)) != null);
				return found == null ? null : (Camera)found.GetComponent(typeof(Camera));
			}
		}

		/// <summary>
		/// A ray from that screen point straight ahead, along z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}
}
