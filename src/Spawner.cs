/*
 * Builds each shape round whenever the static Spawnla flag is raised. Spawn picks Deger from 1 to
 * 3 and shows the matching shape in Kolay mode, or a text prompt with two tick objects in Orta
 * mode. Degistir then shuffles which of three buttons is visible, and DegerSec reads Deger to
 * judge answers and raises Spawnla again after a correct one.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
	public Transform Yatay;
	public Transform Nokta;
	public Transform Dik;
	
	public Transform TikYatay;
	public Transform TikNokta;
	public Transform TikDik;
	
	public Transform TikYatay2;
	public Transform TikNokta2;
	public Transform TikDik2;
	
	public bool Kolay;
	public bool Orta;
	public bool Zor;

	public TextMesh Yazi;
	public Transform Butonlar;
	
	/// <summary>
	/// Static so answer buttons can request the next round, and Spawn clears it so each round is
	/// built only once.
	/// </summary>
	public static bool Spawnla;
	public static int Deger;
	public static int Deger2;
	private int Deger3;
	private bool Degis;
	
	public Transform Buton1;
	public Transform Buton2;
	public Transform Buton3;
	// Use this for initialization
	void Start () {
		Spawnla=true;
		Degis=true;
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () {
		// Degis is raised with each spawn so the button shuffle runs in the same frame and then
		// stops until the next round.
		if(Spawnla==true)
		{
			Degis=true;
			Spawn();
		}
		
		if(Degis==true)
		Degistir();
	}
	public void Degistir()
	{
		// Integer RandomRange excludes the maximum, so this gives 1, 2 or 3, and each case leaves
		// exactly one of the three buttons active.
		Deger3=Random.RandomRange(1,4);
		if(Deger3==1)
		{
			Buton1.active=true;
			Buton2.active=false;
			Buton3.active=false;
		}
		if(Deger3==2)
		{
			Buton2.active=true;
			Buton1.active=false;
			Buton3.active=false;
		}
		if(Deger3==3)
		{
			Buton3.active=true;
			Buton1.active=false;
			Buton2.active=false;
		}
		Degis=false;
	}
	
	
	public void Spawn()
	{
		if(Kolay==true)
		{
						
			Yazi.active=false;
			Butonlar.active=true;
			Deger=Random.RandomRange(1,4);
			if(Deger==1)
			{
				Yatay.active=true;
				Dik.active=false;
				Nokta.active=false;
				
			}
		if(Deger==2)
		{
				Yatay.active=false;
				Dik.active=true;
				Nokta.active=false;
				
		}
		if(Deger==3)
		{
				Yatay.active=false;
				Dik.active=false;
				Nokta.active=true;
				
		}
		Spawnla=false;
		}
		if(Orta==true)
		{
						
			Yazi.active=true;
			Butonlar.active=false;
			Deger=Random.RandomRange(1,4);
			if(Deger==1)
			{
				Yazi.GetComponent<TextMesh>().text="Yatay ' a Tıkla";
				
				// Deger2 is 1 or 2 and picks one of two layouts, each turning on two tick objects
				// and off the other four. For example, Deger 1 with Deger2 1 shows TikYatay and
				// TikDik2.
				Deger2=Random.RandomRange(1,3);
				if(Deger2==1)
				{
					TikYatay.active=true;
					TikDik2.active=true;
				
					TikYatay2.active=false;
					TikNokta2.active=false;
					TikNokta.active=false;
					TikDik.active=false;	
				}
					
				if(Deger2==2)
				{
				
					TikYatay2.active=true;
					TikNokta.active=true;
				
					TikYatay.active=false;
					TikNokta2.active=false;
					TikDik2.active=false;
					TikDik.active=false;	
				}
			}
		if(Deger==2)
		{
			
				Yazi.GetComponent<TextMesh>().text="Dik ' e Tıkla";
				
				Deger2=Random.RandomRange(1,3);
				if(Deger2==1)
				{
					TikDik.active=true;
					TikYatay2.active=true;
				
					TikYatay.active=false;
					TikNokta2.active=false;
					TikDik2.active=false;
					TikNokta.active=false;	
				}
					
				if(Deger2==2)
				{
				
					TikNokta.active=true;
					TikDik2.active=true;
				
					TikYatay.active=false;
					TikNokta2.active=false;
					TikYatay2.active=false;
					TikDik.active=false;	
				}	
				
		}
		if(Deger==3)
		{
				
				Yazi.GetComponent<TextMesh>().text="Nokta ' ya Tıkla";
				
				Deger2=Random.RandomRange(1,3);
				if(Deger2==1)
				{
					TikNokta.active=true;
					TikYatay2.active=true;
				
					
					TikYatay.active=false;
					TikNokta2.active=false;
					TikDik2.active=false;
					TikDik.active=false;	
				}
					
				if(Deger2==2)
				{
				
					TikDik.active=true;
					TikNokta2.active=true;
				
					TikYatay.active=false;
					TikNokta.active=false;
					TikYatay2.active=false;
					TikDik2.active=false;	
				}	
				
		}
		
		
		Spawnla=false;
		}
	}
}
