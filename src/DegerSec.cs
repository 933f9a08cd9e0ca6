/*
 * Checks a click on one of three answer buttons against the shape Spawner last picked in Deger. A
 * match resets the countdown to 1.5 seconds and asks for a new shape, and a mismatch flags a loss.
 */
using UnityEngine;

public class DegerSec : MonoBehaviour {
	public bool Yatay;
	public bool Dik;
	public bool Nokta;
	
void OnMouseDown(){
		if(Yatay==true)
		{
			if(Spawner.Deger==1){
				Saniye.saniye=1.5f;
				Saniye.BastakiSaniye=1.5f;
				Spawner.Spawnla=true;
			}
			if(Spawner.Deger!=1)
				Saniye.Kaybettin=true;
			
		}
		if(Dik==true)
		{
			if(Spawner.Deger==2){
				Saniye.saniye=1.5f;
				Saniye.BastakiSaniye=1.5f;
				Spawner.Spawnla=true;
			}
			if(Spawner.Deger!=2)
				Saniye.Kaybettin=true;
		}
		if(Nokta==true)
		{
			if(Spawner.Deger==3){
				Saniye.saniye=1.5f;
				Saniye.BastakiSaniye=1.5f;
				Spawner.Spawnla=true;
			}
			if(Spawner.Deger!=3)
				Saniye.Kaybettin=true;
		}
	}	
}
