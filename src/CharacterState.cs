/*
 * Declares five serializable character states, from Idle through Jumping.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
