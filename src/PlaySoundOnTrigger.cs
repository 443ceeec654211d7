/*
 * Plays a mission intro line chosen by the "objetivo" value, starts a second audio source two
 * seconds later, and every five seconds may play a random clip.
 */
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
		// Needs at least two AudioSource components: the first plays one-shot clips, and the
		// second is started after the wait.
		AudioSource audioSource = (AudioSource)GetComponents(typeof(AudioSource))[0];
		int mission = PlayerPrefs.GetInt("objetivo");
		if (mission == 1 || mission == 2 || mission == 3 || mission == 7 || mission == 8 || mission == 9)
		{
			audioSource.PlayOneShot(saveTheHostageSound);
		}
		else
		{
			audioSource.PlayOneShot(letsGoSound);
		}
		InvokeRepeating("PlayRandomSound", 5, 5);
		yield return new WaitForSeconds(2);
		audioSource = (AudioSource)GetComponents(typeof(AudioSource))[1];
		audioSource.Play();
	}

	public virtual void PlayRandomSound()
	{
		// The integer Range excludes its maximum, so chance is 1 or 2, giving a 50% chance of
		// playing a clip on each call.
		int chance = UnityEngine.Random.Range(1, 3);
		if (chance == 1)
		{
			AudioSource audioSource = (AudioSource)GetComponent(typeof(AudioSource));
			int index = UnityEngine.Random.Range(0, sounds.Length);
			audioSource.PlayOneShot(sounds[index]);
		}
	}

	public virtual void Main()
	{
	}
}
