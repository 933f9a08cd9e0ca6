/*
 * Shows the rObje1 panel for a moment whenever another script sets the static RGetir flag. Update
 * sees RGetir, Reklam draws a value and Lelek sets Lele, and the Lelele coroutine then turns
 * rObje1 on, waits a tiny delay and turns it off again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OylesineAD : MonoBehaviour
{
	public int Deger;

	private int Deger2;

	[NonSerialized]
	public static bool RGetir;

	[NonSerialized]
	public static bool DReklam;

	private float BastakiSaniye;

	public Transform rObje1;

	private bool Lele;

	static OylesineAD()
	{
	}

	public void Update()
	{
		if (RGetir == true)
		{
			Reklam();
		}
		if (Lele == true)
		{
			StartCoroutine(Lelele());
		}
	}

	public void Reklam()
	{
		// Integer Random.Range leaves out its upper bound, so Deger is 1, 2 or 3.
		Deger = UnityEngine.Random.Range(1, 4);
		Lelek();
		print(Deger);
		RGetir = false;
	}

	public void Lelek()
	{
		if (Deger == 2 || Deger == 1 || Deger == 3 || Deger == 4)
		{
			Lele = true;
			RGetir = false;
		}
	}

	public IEnumerator Lelele()
	{
		rObje1.active = true;
		yield return new WaitForSeconds(1E-08f);
		Lelel();
		Lele = false;
	}

	public void Lelel()
	{
		rObje1.active = false;
	}

	public void Main()
	{
	}
}
