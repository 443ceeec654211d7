/*
 * Runs the main menu. The Play button hides the home screen and shows level selection, and
 * CheckLevels turns level buttons from locked to unlocked using saved PlayerPrefs flags. Clicking
 * a mission saves its number under "objetivo", shows the loading image, and loads a scene one
 * second later; PlaySoundOnTrigger reads that same key in the loaded scene. A rating panel opens
 * on the fourth launch counted under "vezesJogou".
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MenuManager : MonoBehaviour
{
	public AudioClip clickMissionSound;

	public Transform loadingImage;

	public Transform fasesGroup;

	public Transform homeGroup;

	public AudioClip soundPlay;

	public AudioClip lockedLevel;

	public GameObject crossPromotion;

	public GameObject menuRating;

	public Transform[] transformButtonsUnlocked;

	public Transform[] transformButtonsLocked;

	public virtual void Start()
	{
		CheckLevels();
		// The counter goes up by one on every Start. Only the run where it equals exactly 4 shows
		// the rating panel, so the panel appears once unless the key is cleared.
		PlayerPrefs.SetInt("vezesJogou", PlayerPrefs.GetInt("vezesJogou") + 1);
		if (PlayerPrefs.GetInt("vezesJogou") == 4)
		{
			menuRating.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Unlocks levels 2 to 12, skipping 7, when "Fase"+n is 1. Level n maps to array index n-1, so
	/// both arrays need at least 12 entries. For example, Fase3 = 1 swaps element 2. Buttons are
	/// only unlocked here, never locked again.
	/// </summary>
	public virtual void CheckLevels()
	{
		for (int i = 2; i <= 12; i++)
		{
			if (i != 7)
			{
				if (PlayerPrefs.GetInt(RuntimeServices.op_Addition("Fase", i.ToString()), 0) == 1)
				{
					transformButtonsLocked[i - 1].active = false;
					transformButtonsUnlocked[i - 1].active = true;
				}
			}
		}
	}

	public virtual void ClickMission(int mission)
	{
		AudioSource audioSource = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource.PlayOneShot(clickMissionSound);
		StartCoroutine_Auto(WaitAndLoadLevel(mission));
	}

	public virtual void ClickPlay()
	{
		AudioSource audioSource = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource.PlayOneShot(soundPlay);
		crossPromotion.active = false;
		homeGroup.active = false;
		fasesGroup.active = true;
		// Refreshed here as well as in Start, in case the flags changed since then.
		CheckLevels();
	}

	public virtual void ClickLockedLevel()
	{
		AudioSource audioSource = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource.PlayOneShot(lockedLevel);
	}

	public virtual void ClickRate()
	{
		AudioSource audioSource = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource.PlayOneShot(soundPlay);
		WaitAndRate();
	}

	public virtual void WaitAndRate()
	{
		Application.OpenURL("market://details?id=com.example.zombiegame");
	}

	public virtual IEnumerator WaitAndLoadLevel(int mission)
	{
		// Saved before the scene loads so the next scene can read the chosen mission.
		PlayerPrefs.SetInt("objetivo", mission);
		loadingImage.active = true;
		yield return new WaitForSeconds(1);
		Application.LoadLevel(GetLevelByMission(mission));
	}

	/// <summary>
	/// Missions 6 and below, including zero or negative values, go to "cenario1"; for example, 6
	/// gives "cenario1" and 7 gives "cenario2".
	/// </summary>
	public virtual string GetLevelByMission(int mission)
	{
		string result;
		if (mission <= 6)
		{
			result = "cenario1";
		}
		else
		{
			result = "cenario2";
		}
		return result;
	}

	public virtual void fecharMenuRating()
	{
		menuRating.gameObject.SetActive(false);
	}

	public virtual void rating()
	{
		menuRating.gameObject.SetActive(false);
		Application.OpenURL("market://details?id=com.example.shootergame");
	}

	public virtual void Main()
	{
	}
}
