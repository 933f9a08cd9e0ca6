/*
 * Checks a click against Spawner.Deger. Each flag stands for one code: Yatay is 1, Dik is 2 and
 * Nokta is 3. A match resets Saniye's countdown to 1.5 seconds and requests a new spawn. Any other
 * code sets the loss flag.
 */
using UnityEngine;

public class DegerSec : MonoBehaviour {
	public bool Yatay;
	public bool Dik;
	public bool Nokta;
	
void OnMouseDown(){
		bool evet=true;
		if(Yatay==evet)
		{
			if(Spawner.Deger==1){
				Saniye.saniye=1.5f;
				Saniye.BastakiSaniye=1.5f;
				Spawner.Spawnla=true;
			}
			if(Spawner.Deger!=1)
				Saniye.Kaybettin=true;
			
		}
		if(Dik==evet)
		{
			if(Spawner.Deger==2){
				Saniye.saniye=1.5f;
				Saniye.BastakiSaniye=1.5f;
				Spawner.Spawnla=true;
			}
			if(Spawner.Deger!=2)
				Saniye.Kaybettin=true;
		}
		if(Nokta==evet)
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
