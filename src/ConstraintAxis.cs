/*
 * Serializable enum naming three axes, X, Y and Z, implicitly numbered 0, 1 and 2.
 */
using System;

[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
