/*
 * Five serializable character states, explicitly numbered 0 for Idle through 4 for Jumping.
 */
using System;
using UnityEngine;

[Serializable]
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}
