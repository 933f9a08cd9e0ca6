/*
 * Works as a language toggle. Each frame it shows tr or eng to match DilHerZaman.Dil, and a tap
 * switches the language and saves the choice under Dilim.
 */
using System;
using UnityEngine;

[Serializable]
public class DilKisma : MonoBehaviour
{
	public Transform eng;

	public Transform tr;

	public bool Tr;

	public bool Eng;

	private bool Degistir;

	public void Start()
	{
		Lele();
	}

	public void Lele()
	{
		DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
	}

	public void Update()
	{
		print("Dil2 : " + DilHerZaman.Dil);
		if (DilHerZaman.Dil == 1)
		{
			tr.active = true;
			eng.active = false;
		}
		if (DilHerZaman.Dil == 0)
		{
			eng.active = true;
			tr.active = false;
		}
	}

	public void OnMouseDown()
	{
		// A tap flagged Eng sets Dil to 1, which the Update branch pairs with showing tr and
		// hiding eng; a tap flagged Tr does the reverse.
		if (Eng == true)
		{
			DilHerZaman.Dil = 1;
			tr.active = true;
			eng.active = false;
			PlayerPrefs.SetInt("Dilim", DilHerZaman.Dil);
		}
		if (Tr == true)
		{
			DilHerZaman.Dil = 0;
			eng.active = true;
			tr.active = false;
			PlayerPrefs.SetInt("Dilim", DilHerZaman.Dil);
		}
	}

	public void Degisme()
	{
		Degistir = false;
	}

	public void Main()
	{
	}
}
