/*
 * Handles clicks on menu buttons, where each instance's bool flags choose which panels it shows or
 * hides. If several flags are set on one instance, a single click runs several branches.
 */
using UnityEngine;

public class LMenu : MonoBehaviour {
	public bool pause;
	public Transform setting;
	public Transform setting2;
	public Transform credit;
	public Transform credit2;
	public Transform Menum;
	
	
	public bool Sett;
	public bool Cred;
	
	public bool Single;
	public bool Multi;
	
	public Transform Tek;
	public Transform Cift;
	public Transform PMenu;	
	public bool MenuyeGit;
	/// <summary>
	/// Toggle state shared by the settings and credits branches: 0 plays the opening animation and
	/// moves to 1, and 1 plays the closing one and moves back to 0.
	/// </summary>
	private int DDeger=0;
	// Use this for initialization
	void Start () {
	}
	
	void OnMouseDown(){
		OylesineAD.RGetir=true;
		if(Single==true)
		{
			Tek.active=true;
			Menum.active=false;
		}
		if(Multi==true)
		{
			Cift.active=true;
			Menum.active=false;
		}
		if(MenuyeGit==true)
		{
			// Sets RestartHerZaman.resDeger to 0 and saves that 0 under the key resDeger before
			// the main menu is shown again.
			RestartHerZaman.resDeger=0;
			PlayerPrefs.SetInt("resDeger",RestartHerZaman.resDeger);
			Menum.active=true;
			Cift.active=false;
			Tek.active=false;
		}
		if(pause==true)
		{
			Time.timeScale=0;		
			PMenu.active=true;
		}
		if(Sett==true)
		{
			if(DDeger==0){
				setting.animation.Play("yukari");
				setting2.active=true;
				DDeger=1;
			}
			else if(DDeger==1){
				setting.animation.Play("asagi");
				setting2.active=false;
				DDeger=0;
			}
			
		}
		
		if(Cred==true)
		{
			
			if(DDeger==0){
				credit.animation.Play("yukari2");
				credit2.active=true;
				DDeger=1;
			}
			else if (DDeger==1){
				credit.animation.Play("asagi2");
				credit2.active=false;
				DDeger=0;
			}
		
		}
		
	}
	void OnMouseUp(){
		OylesineAD.RGetir=false;
	}
	
	
}
