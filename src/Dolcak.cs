/*
 * Renames its own GameObject while a collider tagged Karakter is inside its trigger: Doldu on
 * entry and Dusman on exit, so the name shows whether the character is there.
 */
using System;
using UnityEngine;

[Serializable]
public class Dolcak : MonoBehaviour
{
	public void Start()
	{
	}

	public void OnTriggerEnter(Collider hit)
	{
		if (hit.tag == "Karakter")
		{
			gameObject.name = "Doldu";
		}
	}

	public void OnTriggerExit(Collider hit)
	{
		if (hit.tag == "Karakter")
		{
			gameObject.name = "Dusman";
		}
	}

	public void Main()
	{
	}
}
