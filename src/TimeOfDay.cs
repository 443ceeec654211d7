/*
 * Serializable enum with two values, Day as 0 and Night as 1.
 */
using System;

[Serializable]
public enum TimeOfDay
{
	Day,
	Night
}
