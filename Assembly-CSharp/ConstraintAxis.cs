/*
 * Names the three axes X, Y and Z as indices 0 to 2.
 */
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2
}
