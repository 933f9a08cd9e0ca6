/*
 * Handles clicks on a menu button. Flags set on each instance choose which panels are shown and
 * hidden. The BG flag either spends a saved ticket and reloads scene 0, or briefly shows a notice
 * when no tickets are left.
 */
using UnityEngine;
using System.Collections;
public class AnaMenu : MonoBehaviour 
{
	public static int BDeger;
	public bool Play;
	public bool Sett;
	public bool Cred;
	public bool BG;
	public bool Play2;
	public bool Market;
	public Transform Setting;
	public Transform Anamenu;	
	public Transform Credit;
	public Transform market;
	public Transform PlayMenu;
	public Transform BGame;
	public Transform BgameGir;
	public Transform BgameCik;
	public Transform Menu;
	public Transform Tuto;
	public Transform PMenu;
	public Transform DMenu;
	public Transform Tuto2;
	public Transform PMenu2;
	public Transform DMenu2;
	public Transform Load;
	public void Start ()
	{
		QualitySettings.SetQualityLevel(4,true);
	}
	public void Update () 
	{
		// Reloads the ticket count from PlayerPrefs every frame, so OnMouseUp sees the saved
		// value; a missing key reads as 0.
		ParaVeTicket.Ticket = PlayerPrefs.GetInt("ticket");
		
	}
	
	public void OnMouseUp () 
	{
		if(Play==true)
		{
			PlayMenu.active = true;
			Anamenu.active = false;
			
		}
		if(Sett==true)
		{
			Setting.active = true;
			Anamenu.active = false;
		}
		if(Cred==true)
		{
			Credit.active = true;
			Anamenu.active = false;
		}
		if(Market==true)
		{
			market.active = true;
			PlayMenu.active = false;
		}
		if(BG==true && ParaVeTicket.Ticket > 0)
		{
			StartCoroutine(BGGir());
		}
		// A negative ticket count matches neither BG branch, so that click does nothing.
		if (BG==true && ParaVeTicket.Ticket == 0) 
		{
			StartCoroutine(BGCik());
		}
		if(Play2==true)
		{
			Load.active = true;
			Application.LoadLevel(1);
		}
		
		
	
	}
	public IEnumerator BGGir()
	{
		BgameGir.active = true;
		yield return new WaitForSeconds (1.5f);
		// The ticket is spent only after the 1.5 second delay, and both values are saved before
		// scene 0 reloads.
		ParaVeTicket.Ticket = ParaVeTicket.Ticket - 1;
		PlayerPrefs.SetInt("ticket", ParaVeTicket.Ticket);
		BDeger = 1;
		PlayerPrefs.SetInt("BD", BDeger);
		print ("oldıı");
		Application.LoadLevel(0);

	}
	public IEnumerator BGCik()
	{
		BgameCik.active = true;
		yield return new WaitForSeconds (1.5f);
		BgameCik.active = false;
	}
}
