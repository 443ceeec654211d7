using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game on the engine's stand-in, and builds the objects its scene would hold.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
	}

	protected static GameObject Obj(string name, bool active = true)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(active);
		return obj;
	}

	/// <summary>
	/// An object with a collider at that screen point, seen by a camera tagged "MainCamera".
	/// </summary>
	protected static GameObject Button(string tag, float x = 0, float y = 0)
	{
		if (Camera.main == null)
			Obj("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		GameObject button = Obj(tag);
		button.tag = tag;
		button.AddComponent<Collider>();
		button.transform.position = new Vector3(x, y, 5);
		return button;
	}

	protected static Collider Player(string tag = "Player")
	{
		GameObject player = Obj(tag);
		player.tag = tag;
		return player.AddComponent<Collider>();
	}

	protected static Text Label(string name, bool active = true)
	{
		return Obj(name, active).AddComponent<Text>();
	}

	protected static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The active scene objects that bear that name, in the order they joined the scene.
	/// </summary>
	protected static List<GameObject> FindAll(string name)
	{
		List<GameObject> found = new List<GameObject>();
		for (GameObject next; (next = GameObject.Find(name)) != null; next.SetActive(false))
			found.Add(next);
		found.ForEach(obj => obj.SetActive(true));
		return found;
	}
}
