/*
 * Judges a less-than or greater-than answer. Update maps Menu.SeviyeDeger 1, 2 or 3 to exactly one
 * of Kolay, Orta and Zor, and a click compares the numbers SayilariSec publishes for that mode.
 */
using UnityEngine;

public class SecBakalim : MonoBehaviour {
	 public bool Kucuktur;
	 public bool Buyuktur;
	public bool Kolay;
	public bool Orta;
	public bool Zor;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Any other SeviyeDeger leaves the three flags unchanged, and while all three are false a
		// click does nothing.
		if(Menu.SeviyeDeger==1)
		{
			Kolay=true;
			Orta=false;
			Zor=false;
		}
		if(Menu.SeviyeDeger==2)
		{
			Kolay=false;
			Orta=true;
			Zor=false;
		}
		if(Menu.SeviyeDeger==3)
		{
			Kolay=false;
			Orta=false;
			Zor=true;
		}
	}
	
	void OnMouseDown(){
		
			if(Kucuktur==true)
			{
				if(Kolay==true)
				{
					// The Kolay branch compares SolDeger with SagDeger, and a correct answer
					// refills the timer to 2 and raises SayiDegistir for new numbers. Equal values
					// pass neither test, so that click changes nothing.
					if(SayilariSec.SolDeger<SayilariSec.SagDeger){
						Saniye.saniye=2;
						SayilariSec.SayiDegistir=true;
					}
					if(SayilariSec.SolDeger>SayilariSec.SagDeger)
						Saniye.Kaybettin=true;
					
				}	
				if(Orta==true)
				{
					if(SayilariSec.SolDeger<SayilariSec.Toplam){
						Saniye.saniye=2;
						SayilariSec.SayiDegistir=true;
					}
					if(SayilariSec.SolDeger>SayilariSec.Toplam){
						Saniye.Kaybettin=true;
					}
				}	
				if(Zor==true)
				{
					
					// The Zor branch compares Toplam2 with Toplam and also sets BastakiSaniye to
					// 3, so the timer bar's scale matches the longer time.
					if(SayilariSec.Toplam2<SayilariSec.Toplam){
						Saniye.saniye=3;
						Saniye.BastakiSaniye=3;
						SayilariSec.SayiDegistir=true;
					}
					if(SayilariSec.Toplam2>SayilariSec.Toplam){
						Saniye.Kaybettin=true;
					}
				}	
			}

		
		if(Buyuktur==true)
			{
				if(Kolay==true)
				{
					if(SayilariSec.SolDeger>SayilariSec.SagDeger){
						Saniye.saniye=2;
						SayilariSec.SayiDegistir=true;
					}
					if(SayilariSec.SolDeger<SayilariSec.SagDeger)
						Saniye.Kaybettin=true;
						
						
					
				}	
				if(Orta==true)
				{
					if(SayilariSec.SolDeger>SayilariSec.Toplam){
						Saniye.saniye=2;
						SayilariSec.SayiDegistir=true;
					}
					if(SayilariSec.SolDeger<SayilariSec.Toplam)
						Saniye.Kaybettin=true;
					
				}		
				if(Zor==true)
				{
					if(SayilariSec.Toplam2>SayilariSec.Toplam){
						Saniye.saniye=3;
						Saniye.BastakiSaniye=3;
						SayilariSec.SayiDegistir=true;
					}
					if(SayilariSec.Toplam2<SayilariSec.Toplam)
						Saniye.Kaybettin=true;
				
				}
			}
	}	
	
}
