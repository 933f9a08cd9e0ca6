/*
 * On tap release, hides Kapatilacak, sets timeScale back to 1 for normal speed and shows Acilacak,
 * plus Acilacak2 when BaskaVarmi is set.
 */
using System;
using UnityEngine;

[Serializable]
public class BackScript : MonoBehaviour
{
	public Transform Acilacak;

	public Transform Kapatilacak;

	public bool BaskaVarmi;

	public Transform Acilacak2;

	public void Start()
	{
	}

	public void OnMouseUp()
	{
		Kapatilacak.active = false;
		Time.timeScale = 1f;
		Acilacak.active = true;
		if (BaskaVarmi == true)
		{
			Acilacak2.active = true;
		}
	}

	public void Main()
	{
	}
}
