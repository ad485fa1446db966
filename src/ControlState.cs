/*
 * Seven touch-control states covering finger waits, character movement, and camera zoom or
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
