/*
 * Reads the saved "BD" flag at start. After 0.1 s, a value of 1 swaps AnaMenuu for MOyunu, and 0.1
 * s later the flag is zeroed and saved.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class BolumAc : MonoBehaviour
{
	public Transform MOyunu;
	public Transform AnaMenuu;
	void  Start (){
		AnaMenu.BDeger = PlayerPrefs.GetInt("BD");
		
		StartCoroutine(Le());
	}
	IEnumerator  Lele (){
		yield return new WaitForSeconds (0.1f);
		AnaMenu.BDeger = 0;
		
		PlayerPrefs.SetInt("BD",AnaMenu.BDeger);
	}
	IEnumerator  Le (){
		yield return new WaitForSeconds(0.1f);
		
		
		if(AnaMenu.BDeger == 1){
			MOyunu.active = true;
			AnaMenuu.active = false;
		}
		StartCoroutine(Lele());
	}
}
