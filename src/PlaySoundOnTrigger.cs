using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlaySoundOnTrigger : MonoBehaviour
{
	public AudioClip[] sounds;

	public AudioClip letsGoSound;

	public AudioClip saveTheHostageSound;

	public virtual IEnumerator Start()
	{
		AudioSource audioSource = default(AudioSource);
		audioSource = (AudioSource)GetComponents(typeof(AudioSource))[0];
		int num = PlayerPrefs.GetInt("objetivo");
		// Missions 1-3 and 7-9 get the hostage line.
		if (num == 1 || num == 2 || num == 3 || num == 7 || num == 8 || num == 9)
		{
			audioSource.PlayOneShot(saveTheHostageSound);
		}
		else
		{
			audioSource.PlayOneShot(letsGoSound);
		}
		InvokeRepeating("PlayRandomSound", (float)5, (float)5);
		yield return new WaitForSeconds((float)2);
		// The object needs a second AudioSource; it starts two seconds in.
		audioSource = (AudioSource)GetComponents(typeof(AudioSource))[1];
		audioSource.Play();
	}

	public virtual void PlayRandomSound()
	{
		// Integer Range excludes 3, so about half the five-second ticks play a clip.
		int num = UnityEngine.Random.Range(1, 3);
		if (num == 1)
		{
			AudioSource audioSource = default(AudioSource);
			audioSource = (AudioSource)GetComponent(typeof(AudioSource));
			int num2 = UnityEngine.Random.Range(0, sounds.Length);
			audioSource.PlayOneShot(sounds[num2]);
		}
	}

	public virtual void Main()
	{
	}
}
