/*
 * Reveals tick or error marks and pays out Ates.KazanilanMermi. While Cevir is set, Lo gives this
 * object a random result, or the opposite of its partner es if es already has one. When Ates.Mermi
 * stays 0 for half a second, Lok shows a result menu and adds the earnings to the saved mermi
 * total.
 */
using UnityEngine;
using System.Collections;

public class TickYerlestir : MonoBehaviour {
	public Transform tick;
	public Transform eror;
	public Transform es;
	
	private int deger=0;
	
	public bool Cevir;
	
	
	private Transform Menu;
	public Transform Kontrol;
	
	// Use this for initialization
	void Start () {
		Ates.Mermi=2;
		StartCoroutine(Le());	
	}
	
	IEnumerator Le(){
		yield return new WaitForSeconds(0.1f);
		
		Ates.Mermi=2;

	}
	IEnumerator Lok(){
		// Uses fixed child positions under the object named First Person Controller, so reordering
		// that hierarchy changes what is found.
		Transform Yazi =GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(8).GetChild(0);
		Menu =GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(8);
		yield return new WaitForSeconds(0.5f);
		if(Ates.Mermi==0){
		GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(5).animation.Play("SagdanGit");
		Menu.active=true;
		Ates.Mermi=PlayerPrefs.GetInt("mermi");
		
		Ates.Mermi+=Ates.KazanilanMermi;
		Yazi.GetComponent<TextMesh>().text="+"+Ates.KazanilanMermi;
		PlayerPrefs.SetInt("mermi",Ates.Mermi);
		Kontrol.active=false;
		Ates.KazanilanMermi=0;
		}
	}
	void Update () {
		if(deger!=1)
			transform.GetComponent<TickYerlestir>().enabled=true;
		Transform Yazi =GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(8).GetChild(0);
		Menu =GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(8);
		if(Ates.Mermi==0)
			StartCoroutine(Lok());
		
		if(Cevir==true)
			Lo();
		if(Cevir==false){
			deger=0;
		}
	
	}
	public void Lo(){
		
		if(deger==0)
		{
			if(es.GetComponent<TickYerlestir>().deger==0)
			{
				// Gives 0, 1 or 2, and 0 leaves deger unset so the draw repeats on a later frame.
				// A partner value of 1 forces 2 and a partner value of 2 forces 1.
				deger=Random.RandomRange(0,3);
				print("DEGER "+deger);
				
			}
			if(es.GetComponent<TickYerlestir>().deger==1)
			deger=2;
			
			if(es.GetComponent<TickYerlestir>().deger==2)
			deger=1;
		}
		if(deger==1)
		{
			tick.active=true;
			
			Ates.KazanilanMermi++;
			
			transform.GetComponent<TickYerlestir>().enabled=false;	
			
		}
		if(deger==2)
		eror.active=true;
		
		
	}
}
