/*
 * Drives menu navigation and level choice, with flags on each button instance picking which panels
 * switch. The level buttons store SeviyeDeger, which SecBakalim reads every frame to choose its
 * comparison rule.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public bool play;

	
	public bool Buyuktur;
	public bool Hesap;
	public bool back;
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
		// Unless this instance is the restart button, loading freezes time until a level or mode
		// button sets timeScale back to 1.
		if(!Restart)
		Time.timeScale=0;
	}
	
	void OnMouseDown(){
		if(play==true)
		{
			modmenu.active=true;
			Anamenu.active=false;
		}
		if(Buyuktur==true)
		{
			Bmenu.active=true;
			modmenu.active=false;
		}
		if(Hesap==true)
		{
			HesapMenu.active=true;
			modmenu.active=false;
		}
		if(back==true)
		{
			modmenu.active=true;
			HesapMenu.active=false;
			Bmenu.active=false;
		}
		if(Easy1==true)
		{
			SeviyeDeger=1;
			Time.timeScale=1;
			BKOYUN.active=true;
			dk.active=false;
			
		}
		
		
		if(Easy2==true)
		{
			SeviyeDeger=2;
			BKOYUN.active=true;
			Time.timeScale=1;
			dk.active=false;
		}
		if(Easy3==true)
		{
			SeviyeDeger=3;
			BKOYUN.active=true;
			Time.timeScale=1;
			dk.active=false;
		}
		if(Kolay==true)
		{
			YTAYDIK.active=true;
			Time.timeScale=1;
			dk.active=false;
		}
		
		if(Restart==true)
		{
			// Resumes time, raises Lele so Saniye hides the loss panel on its next Update, and
			// refills the timer to its starting length.
			Time.timeScale=1;
			Saniye.Lele=true;
			Saniye.saniye=Saniye.BastakiSaniye;
		}
		
	}
}
