/*
 * Swaps between two sound icons. Each frame it re-reads SesDeger from PlayerPrefs and shows bos
 * for 1 and dolu for 0, while a click sets SesHerZaman.sesDeger and swaps the icons directly.
 */
using UnityEngine;

public class SesKisma : MonoBehaviour {
	public Transform dolu;
	public Transform bos;
	public bool Bos;
	public bool Dolu;
	private bool Degistir;
	
	// Update is called once per frame
	void Update () {
		SesHerZaman.sesDeger=PlayerPrefs.GetInt("SesDeger");
		if(SesHerZaman.sesDeger==1)
		{
			bos.active=true;
			dolu.active=false;
			
		}
		if(SesHerZaman.sesDeger==0)
		{
			dolu.active=true;
			bos.active=false;
			
		}
	}
	
	void OnMouseDown(){
		if(Dolu==true)
		{
			SesHerZaman.sesDeger=1;
			bos.active=true;
			
			dolu.active=false;
		}
		if(Bos==true)
		{
			SesHerZaman.sesDeger=0;
			dolu.active=true;
			bos.active=false;
		}
		
	}
	void Degisme(){
		Degistir=false;
	}
}
