// Stand-in for the Unity engine (UnityEngine.dll): sound, animation and text. What a player would hear
// or see is printed, and kept for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		// Every clip this source has played, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
			Console.WriteLine("plays " + clip.name);
		}

		public void Play()
		{
			PlayOneShot(clip);
		}

		/// <summary>
		/// Plays the clip from a new object at that point, which outlives whatever asked for it.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			GameObject obj = new GameObject("One shot audio");
			obj.transform.position = position;
			obj.AddComponent<AudioSource>().PlayOneShot(clip);
		}

		internal override Component CopyTo(GameObject copy)
		{
			AudioSource source = (AudioSource)base.CopyTo(copy);
			source.played = new List<AudioClip>();
			return source;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState state) ? state : null; } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState();
		}

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
				return false;
			playing = animation;
			return true;
		}

		public void Stop(string name)
		{
			if (playing == name)
				playing = null;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		internal override Component CopyTo(GameObject copy)
		{
			Animation animation = (Animation)base.CopyTo(copy);
			animation.states = new Dictionary<string, AnimationState>(states);
			return animation;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
