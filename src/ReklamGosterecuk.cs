/*
 * Counts saniye down each frame while Solsunmu is set and, when it runs out, rolls 1 or 2 to
 * decide whether to flash the rObje1 panel. A roll of 2 sets Lele so Update starts Lelele, which
 * shows the panel, and Git hides it again after half a second. Either way the countdown restarts
 * from the value kept in Start. With Diger set, it also passes the static ReklamGetir flag on to
 * OylesineAD.RGetir.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ReklamGosterecuk : MonoBehaviour
{
	public Transform rObje1;

	public Transform burdaS;

	private int Deger2;

	[NonSerialized]
	public static bool ReklamGetir;

	public bool Solsunmu;

	public bool Diger;

	public float saniye;

	[NonSerialized]
	public static bool DReklam;

	private float BastakiSaniye;

	private bool Lele;

	static ReklamGosterecuk()
	{
	}

	public void Start()
	{
		// Keeps the inspector value so that every countdown restarts from the same length.
		BastakiSaniye = saniye;
	}

	public void Update()
	{
		if (Solsunmu == true)
		{
			saniye -= 1 * Time.deltaTime;
			if (saniye < 0)
			{
				DReklam = true;
			}
			if (DReklam == true)
			{
				RReklam();
			}
			if (Lele == true && !rObje1.active)
			{
				StartCoroutine(Lelele());
			}
			if (!Lele)
			{
				rObje1.active = false;
			}
		}
		if (Diger == true && ReklamGetir == true)
		{
			OylesineAD.RGetir = true;
		}
	}

	public void RReklam()
	{
		Deger2 = UnityEngine.Random.Range(1, 3);
		print(Deger2);
		DGoster();
		saniye = BastakiSaniye;
		DReklam = false;
	}

	public void DGoster()
	{
		if (Deger2 == 1)
		{
			DReklam = false;
		}
		if (Deger2 == 2)
		{
			Lele = true;
			saniye = BastakiSaniye;
			DReklam = false;
			StartCoroutine(Git());
		}
	}

	public IEnumerator Git()
	{
		yield return new WaitForSeconds(0.5f);
		rObje1.active = false;
		ReklamGetir = false;
		DReklam = false;
	}

	public IEnumerator Lelele()
	{
		rObje1.active = true;
		yield return new WaitForSeconds(0.5f);
		Lele = false;
	}

	public void Main()
	{
	}
}
