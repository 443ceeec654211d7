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
	/// How many active scene objects bear that name; it hides them as it counts.
	/// </summary>
	protected static int Count(string name)
	{
		int count = 0;
		while (GameObject.Find(name) is GameObject found)
		{
			found.SetActive(false);
			count++;
		}
		return count;
	}
}
