/*
 * Polls the static Kazan flag each frame. Once it is set, this shows the text and menu, hides both
 * areas and clears the flag, so the switch happens once each time the flag is raised.
 */
using UnityEngine;

public class Kazandin : MonoBehaviour {
	public static bool Kazan;
	public Transform Yazi;
	public Transform Menu;
	public Transform OAlani;
	public Transform OAlani2;
	
	// Update is called once per frame
	void Update () {
		
		if(Kazan==true)
			KAzan();
	}
	void KAzan(){
		Yazi.active=true;
		OAlani.active=false;
		OAlani2.active=false;
		Menu.active=true;
		Kazan=false;
	}
}
