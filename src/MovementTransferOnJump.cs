/*
 * Serializable enum of four jump movement-transfer modes, implicitly numbered 0 to 3.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
