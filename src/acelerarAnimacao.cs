/*
 * Plays the legacy death animation clip at double speed when started.
 */
using UnityEngine;

public class acelerarAnimacao : MonoBehaviour
{
	public void Start()
	{
		this.animation["death"].speed = 2;
		this.animation.Play("death");
	}
}
