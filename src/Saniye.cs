/*
 * Runs the round countdown, with Update draining saniye by scaled frame time so it pauses while
 * timeScale is 0. A negative value or an outside Kaybettin flag shows the loss panel and freezes
 * time, and Lele undoes that.
 */
using UnityEngine;

public class Saniye : MonoBehaviour {
	public static float saniye=2;
	public static float BastakiSaniye;
	private Rect snrect;
	public Transform kaybet;
	
	
	public static bool Kaybettin;
	
	public static bool Lele;
	// Use this for initialization
	void Start () {
		snrect= new Rect(0,0,1000,20);
		BastakiSaniye=saniye;
	}
	void OnGUI(){
		GUI.color=Color.red;
		// The bar's size is saniye out of BastakiSaniye, so it shrinks as time runs out.
		GUI.HorizontalScrollbar(snrect,0,saniye,0,BastakiSaniye);
	}
	// Update is called once per frame
	void Update () {
		
		
		saniye-=1*Time.deltaTime;
		if(saniye<0)
			Kaybettin=true;
		
		if(Lele==true)
			Lelele();
		
		if(Kaybettin==true)
			Kaybett();
	}
	
	public void Lelele(){
		
		Time.timeScale=1;
		Kaybettin=false;
		Lele=false;
		kaybet.active=false;
	}
	public void Kaybett(){
		
		kaybet.active=true;
		Time.timeScale=0;
	}
}
