/*
 * Shows and pays out the daily reward for the day counted by DailyREW. Start copies that day into
 * D and labels it in the current language, and Update keeps the reward text at DayReward[D - 1].
 * Tapping a MySelect button adds that amount to ParaVeTicket.UGM, adds one ticket, sets
 * DailyREW.RIHakki to 2, saves everything and closes the menu. An Order button only records
 * OrderReward. DD counts releases and wraps to 0 once it reaches the length of DayReward.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectREW : MonoBehaviour
{
	public bool MySelect;

	public int[] DayReward;

	public bool Order;

	public int OrderReward;

	private int D;

	[NonSerialized]
	public static int Reward;

	public TextMesh RewardText;

	public TextMesh DayYazi;

	public Transform DailyRewardMenu;

	private int DD;

	public void Start()
	{
		DD = PlayerPrefs.GetInt("DDD");
		D = DailyREW.Day;
		if (DilHerZaman.Dil == 0)
		{
			DayYazi.GetComponent<TextMesh>().text = "Day : " + D;
		}
		if (DilHerZaman.Dil == 1)
		{
			DayYazi.GetComponent<TextMesh>().text = "Gun : " + D;
		}
	}

	public void Update()
	{
		DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
		int odulSayisi = DayReward.Length;
		if (MySelect == true && DD == odulSayisi)
		{
			DD = 0;
			PlayerPrefs.SetInt("DDD", DD);
		}
		RewardText.GetComponent<TextMesh>().text = string.Empty + DayReward[D - 1];
	}

	public void OnMouseDown()
	{
		if (MySelect == true)
		{
			Reward = DayReward[D - 1];
			ParaVeTicket.UGM += Reward;
			PlayerPrefs.SetInt("ugm", ParaVeTicket.UGM);
			ParaVeTicket.Ticket++;
			PlayerPrefs.SetInt("ticket", ParaVeTicket.Ticket);
			DailyREW.RIHakki = 2;
			PlayerPrefs.SetInt("RIH", DailyREW.RIHakki);
			DailyRewardMenu.active = false;
		}
		if (Order == true)
		{
			Reward = OrderReward;
			DailyRewardMenu.active = false;
		}
	}

	public void OnMouseUp()
	{
		DD++;
		PlayerPrefs.SetInt("DDD", DD);
	}

	public void Main()
	{
	}
}
