/*
 * Declares four serializable values: None, InitTransfer, PermaTransfer and PermaLocked.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
