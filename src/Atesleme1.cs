/*
 * Runs a two-sided hold game: holding the left or right half of the screen, by mouse or touch,
 * grows that side's hold timer and score. On release the held time comes off a shared countdown,
 * ToplamSaniye, and going below zero pauses the game and shows Menu. Static flags shared with
 * other classes switch between subtracting, adding back and resetting.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Atesleme1 : MonoBehaviour
{
	Rect SolTaraf;
	Rect SagTaraf;
	public Transform Lazer;
	public Transform Lazer2;
	public static bool SaymayaBasla;
	public static bool SaymayaBasla2;
	public static float Saniye;
	public static float Saniye2;
	public static float Saniye3;
	public static float ToplamSaniye;
	public TextMesh Yazi;
	public TextMesh Yazi2;
	public TextMesh Yazi3;
	public TextMesh Puan1;
	public TextMesh Puan2;
	public static bool TersineDondu;
	public static bool BasmaIptal;
	public Transform Menu;
	public Transform KMenu;
	public static int Hesaplama;
	float Puan;
	float AsilPuan;
	public static bool Basiliyo;
	float P1;
	float P2;
	public static bool BirBasti;
	public static bool ikiBasti;
	void  Start (){
		Hesaplama = 0;
		SolTaraf = new Rect(0,0,Screen.width / 2,Screen.height);
		// The right rectangle starts at mid-screen and both cover the full height, so only x picks
		// the side: on a 1080-wide screen, x=300 is in the left half.
		SagTaraf = new Rect(Screen.width / 2,0,Screen.width,Screen.height);
	}
	/// <summary>
	/// SaymayaBasla2 is set before the first yield, so the Update check that starts this coroutine
	/// does not start a second copy; after five seconds of scaled time, normal counting and
	/// Hesaplama 0 return.
	/// </summary>
	IEnumerator  DoublePoint (){
		SaymayaBasla = false;
		SaymayaBasla2 = true;
		yield return new WaitForSeconds (5.0f);
		SaymayaBasla2 = false;
		SaymayaBasla = true;
		Hesaplama = 0;
	}
	void  Update (){
		if(Menu.active == true){
			KMenu.active = false;
		}
		Puan1.GetComponent<TextMesh>().text = string.Empty + P1.ToString("0");
		Puan2.GetComponent<TextMesh>().text = string.Empty + P2.ToString("0");
		
		// A negative GSaniye is clamped to zero and time is frozen on every such frame; KMenu is
		// shown only outside the reversed state.
		if(GercekSaniye.GSaniye < 0){
			if(!TersineDondu){
				Yazi2.GetComponent<TextMesh>().color = Color.white;
				
				
				Puan = 0;
				Time.timeScale = 1.0f;
				KMenu.active = true;
			}
			
			GercekSaniye.GSaniye = 0;
			Time.timeScale = 0;
			
			GercekSaniye.GSaniye =0;
		}
		
		if(Hesaplama == 1 && !SaymayaBasla2){
			StartCoroutine(DoublePoint());
		}
		
		if(Restart.Yeniden == true){
			ToplamSaniye = BolumdeOlacaklar.PaylasHedef;
			SaymayaBasla2 = false;
			P1 = 0;
			P2 = 0;
			SaymayaBasla = true;
			Hesaplama = 0;
			Saniye = 0;
			Puan = 0;	
		}
		
		if(TersineDondu == true){
		}
		if(ToplamSaniye <= 0){
			ToplamSaniye = 0;
		}
		
		Yazi2.GetComponent<TextMesh>().text = string.Empty + ToplamSaniye.ToString("n2");
		
		if(Input.GetMouseButton(0)){
			if(!BasmaIptal){
				if(SolTaraf.Contains(Input.mousePosition)){
					Basiliyo = true;
					BirBasti = true;
				}
				if(SagTaraf.Contains(Input.mousePosition)){
					Basiliyo = true;
					ikiBasti = true;
				}
			}
		}else {Basiliyo = false;ikiBasti = false;BirBasti = false;}
		
		foreach(Touch t in Input.touches){
			// Flipping y does not change the side, because both rectangles span the full height.
			Vector2 pozisyon = new Vector2(t.position.x,Screen.height - t.position.y);
			
			
			if(!BasmaIptal){
				if (t.phase == TouchPhase.Began && SolTaraf.Contains(pozisyon))
				{
					Basiliyo = true;
					BirBasti = true;
				}
				
				if (t.phase == TouchPhase.Began && SagTaraf.Contains(pozisyon))
				{
					Basiliyo = true;
					ikiBasti = true;
				}
			}
			if(t.phase == TouchPhase.Ended && SagTaraf.Contains(pozisyon)){
				Basiliyo = false;
				ikiBasti= false;
			}else if (t.phase == TouchPhase.Ended && SolTaraf.Contains(pozisyon)){
				Basiliyo =false;
				BirBasti = false;
			}
		}
		
		if(Basiliyo == true){
			if(!Restart.Yeniden){
				if(Hesaplama == 0){
					SaymayaBasla = true;
				}
				if(Hesaplama == 1){
					SaymayaBasla2 = true;
				}
				
				if(BirBasti == true){
					Lazer.active = true;
					Saniye2 += 1 * Time.deltaTime;
					P1 += 1 * Time.deltaTime;
				}
				if(ikiBasti == true){
					Lazer2.active = true;
					Saniye3 += 1 * Time.deltaTime;
					P2 += 1 * Time.deltaTime;
				}
				
			}
		}else {Basiliyo = false;Yazi.active = false;Yazi3.active = false;
			if(Yazi2.GetComponent<TextMesh>().color != Color.green && ToplamSaniye > 0 ){
			
					
				// This runs on every frame without a press, but the timers are zeroed at the end
				// of the frame, so each release subtracts its hold time once.
				ToplamSaniye -= Saniye2;
				ToplamSaniye -= Saniye3;
			}
			if(ToplamSaniye < 0){
				// Overshoot is stored as a positive amount: 2.0 left with 2.5 held gives -0.5,
				// which becomes 0.5, and the round ends with Menu.
				ToplamSaniye *= -1;
					
				AsilPuan = GercekSaniye.GSaniye;
				
				Time.timeScale = 0;
				Menu.active = true;
			}
			// The else-if below belongs to the TersineDondu test, so both branches need a green
			// Yazi2. They alternate: first the hold time is added back, then GSaniye minus the
			// hold time.
			if(Yazi2.GetComponent<TextMesh>().color == Color.green)
			if(TersineDondu == true){
					
				if(BirBasti == true){
					ToplamSaniye += GercekSaniye.GSaniye - Saniye2;
				}
				if(ikiBasti == true){
					ToplamSaniye += GercekSaniye.GSaniye - Saniye3;
				}
				TersineDondu = false;
			}else if(!TersineDondu)
			{
				ToplamSaniye += Saniye2;
				ToplamSaniye += Saniye3;
				
				TersineDondu = true;
			}
			Saniye = 0;
			Saniye2 = 0;
			Saniye3 = 0;
			SaymayaBasla = false;
			if(!BirBasti){
				Lazer.active = false;
			}
			if(!ikiBasti){
				Lazer2.active = false;
			}
		}
	}
}
