/*
 * Grants a daily login reward by comparing the saved hour and date with the current ones. Start
 * loads the saved state from PlayerPrefs, and on the very first run Le stamps the current hour and
 * date and marks setup done under Yeter. Each frame, Update records the current hour and starts
 * Lo. After one second, Lo sets PlusDay when the saved hour is not later than now and the saved
 * date string differs from today. PD then raises the day counter, shows RewardSystem and saves the
 * new hour and date.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DailyREW : MonoBehaviour
{
	private int NormalZaman;

	private int OncekiZaman;

	public object SimdikiZaman;

	public string SimdikiTarih;

	[NonSerialized]
	public static int RIHakki;

	public Transform RewardSystem;

	public object IlerikiTarih;

	private bool PlusDay;

	[NonSerialized]
	public static int Day;

	[NonSerialized]
	public static int YeterD;

	static DailyREW()
	{
	}

	public void Start()
	{
		RIHakki = PlayerPrefs.GetInt("RIH");
		YeterD = PlayerPrefs.GetInt("Yeter");
		OncekiZaman = PlayerPrefs.GetInt("Zaman");
		SimdikiTarih = PlayerPrefs.GetString("Tarih");
		Day = PlayerPrefs.GetInt("Dayy");
		if (YeterD == 0)
		{
			StartCoroutine(Le());
		}
	}

	public IEnumerator Le()
	{
		if (YeterD == 0 && YeterD != 1)
		{
			yield return new WaitForSeconds(0.1f);
			OncekiZaman = NormalZaman;
			PlayerPrefs.SetInt("Zaman", OncekiZaman);
			YeterD = 1;
			PlayerPrefs.SetInt("Yeter", YeterD);
			// The date is stored as a day:month:year string, so any change of calendar day makes
			// it differ from the saved value.
			SimdikiTarih = DateTime.Now.ToString("dd:MM:yy");
			PlayerPrefs.SetString("Tarih", SimdikiTarih);
		}
	}

	public IEnumerator Lo()
	{
		yield return new WaitForSeconds(1f);
		if (OncekiZaman <= NormalZaman)
		{
			if (SimdikiTarih != DateTime.Now.ToString("dd:MM:yy"))
			{
				PlusDay = true;
			}
		}
	}

	public void Update()
	{
		print("Hour : " + OncekiZaman);
		NormalZaman = DateTime.Now.Hour;
		StartCoroutine(Lo());
		if (PlusDay == true)
		{
			PD();
		}
	}

	public void PD()
	{
		Day++;
		PlayerPrefs.SetInt("Dayy", Day);
		RewardSystem.active = true;
		OncekiZaman = NormalZaman;
		PlayerPrefs.SetInt("Zaman", OncekiZaman);
		SimdikiTarih = DateTime.Now.ToString("dd:MM:yy");
		PlayerPrefs.SetString("Tarih", SimdikiTarih);
		PlusDay = false;
	}

	public void OnApplicationQuit()
	{
	}

	public void Main()
	{
	}
}
