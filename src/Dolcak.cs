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
			((global::UnityEngine.Object)((global::UnityEngine.Component)this).gameObject).name = "Doldu";
		}
		return;
	}

	public void OnTriggerExit(Collider hit)
	{
		if (hit.tag == "Karakter")
		{
			((global::UnityEngine.Object)((global::UnityEngine.Component)this).gameObject).name = "Dusman";
		}
		return;
	}

	public void Main()
	{
	}
}
