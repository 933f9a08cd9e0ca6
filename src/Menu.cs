/*
 * Drives the mode and level menus by click, and each flag set on a button chooses which panels to
 * show or hide. Level buttons store the chosen level in the static SeviyeDeger, which SecBakalim
 * reads every frame, and unpause the game. The restart button unpauses, asks Saniye through Lele
 * to clear the loss screen, and refills the countdown to its starting length.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public bool play;

	
	public bool Buyuktur;
	public bool Hesap;
	public bool back;
	/// <summary>
	/// Set to 1, 2 or 3 by the level buttons; as a static int it is 0 until one is clicked.
	/// </summary>
	public static int SeviyeDeger;
	public Transform modmenu;
	public Transform Bmenu;
	public Transform HesapMenu;
	public Transform Anamenu;
	public bool Easy1;
	public bool Easy2;
	public bool Easy3;
	
	public bool Kolay;
	public Transform BKOYUN;
	public Transform YTAYDIK;
	
	public bool Restart;
	public Transform dk;
	// Use this for initialization
	void Start () {
		bool evt=true;
		// Every instance that is not a restart button pauses the game on start, so play stays
		// frozen until a level or mode button sets timeScale back to 1.
		if(Restart!=evt)
		Time.timeScale=0;
	}
	
	void OnMouseDown(){
		bool evet=true;
		if(play==evet)
		{
			modmenu.active=true;
			Anamenu.active=false;
		}
		if(Buyuktur==evet)
		{
			Bmenu.active=true;
			modmenu.active=false;
		}
		if(Hesap==evet)
		{
			HesapMenu.active=true;
			modmenu.active=false;
		}
		if(back==evet)
		{
			modmenu.active=true;
			HesapMenu.active=false;
			Bmenu.active=false;
		}
		if(Easy1==evet)
		{
			SeviyeDeger=1;
			Time.timeScale=1;
			BKOYUN.active=true;
			dk.active=false;
			
		}
		
		
		if(Easy2==evet)
		{
			SeviyeDeger=2;
			BKOYUN.active=true;
			Time.timeScale=1;
			dk.active=false;
		}
		if(Easy3==evet)
		{
			SeviyeDeger=3;
			BKOYUN.active=true;
			Time.timeScale=1;
			dk.active=false;
		}
		if(Kolay==evet)
		{
			YTAYDIK.active=true;
			Time.timeScale=1;
			dk.active=false;
		}
		
		// Restart copies BastakiSaniye back into saniye, so the bar starts full at whatever length
		// the last correct answer set.
		if(Restart==evet)
		{
			Time.timeScale=1;
			Saniye.Lele=true;
			Saniye.saniye=Saniye.BastakiSaniye;
		}
		
	}
}
