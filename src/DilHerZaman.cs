/*
 * Holds the current language in the static Dil, where 1 shows Turkce and 0 shows ing. Each frame
 * it shows the matching object and saves the choice under Dilim.
 */
using System;
using UnityEngine;

[Serializable]
public class DilHerZaman : MonoBehaviour
{
	public Transform Turkce;

	public Transform ing;

	[NonSerialized]
	public static bool Basla;

	[NonSerialized]
	public static int Dil;

	static DilHerZaman()
	{
		// Start replaces this with the saved value, and PlayerPrefs returns 0 when nothing is
		// saved.
		Dil = 1;
	}

	public void Start()
	{
		Dil = PlayerPrefs.GetInt("Dilim");
	}

	public void Update()
	{
		if (Dil == 1)
		{
			Turkce.active = true;
			ing.active = false;
			PlayerPrefs.SetInt("Dilim", Dil);
		}
		if (Dil == 0)
		{
			Turkce.active = false;
			ing.active = true;
			PlayerPrefs.SetInt("Dilim", Dil);
		}
	}

	public void Main()
	{
	}
}
