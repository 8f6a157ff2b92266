/*
 * Declares two serializable values, Day and Night, for Unity serialization.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public enum TimeOfDay
{
	Day,
	Night,
}
