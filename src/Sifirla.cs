/*
 * Resets a round while the static dl flag is set. Sifir sets OnayliYokol.Yokol, re-enables
 * TickYerlestir with Cevir off, sets Ates.Mermi to 2 and clears dl half a second later, after
 * which Lee clears Yokol.
 */
using UnityEngine;
using System.Collections;

public class Sifirla : MonoBehaviour {
	public static bool dl;
	// Use this for initialization
	void Start () {
	
	
	
	}
	IEnumerator Lee(){
		
		
		yield return new WaitForSeconds(0.1f);
		OnayliYokol.Yokol=false;
	}
	IEnumerator Sifir () {
		OnayliYokol.Yokol=true;
		
		transform.GetComponent<TickYerlestir>().enabled=true;
		transform.GetComponent<TickYerlestir>().Cevir=false;
		Ates.Mermi=2;
		
		yield return new WaitForSeconds(0.5f);
		dl=false;
	}
	// Update is called once per frame
	void Update () {
		if(dl==true)
		StartCoroutine(Sifir());
		
		if(dl==false)
		StartCoroutine(Lee());
	}
}
