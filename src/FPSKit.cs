/*
 * Caps the game at 30 frames per second as soon as the object wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class FPSKit : MonoBehaviour
{
	public void Awake()
	{
		Application.targetFrameRate = 30;
	}

	public void Main()
	{
	}
}
