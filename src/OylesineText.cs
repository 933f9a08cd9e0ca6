/*
 * Shows a difficulty label through OnGUI, scaled from a 1024x600 layout to the real screen. With
 * MOyunu set the label is a fixed medium-difficulty text in the language chosen by
 * DilHerZaman.Dil; otherwise it copies LevelZorlugu.ZYazii.
 */
using UnityEngine;
using System;

public class OylesineText : MonoBehaviour
{
private String ZYazi;
public Transform Kontrol;
public  Font YaziTipi2;
public Boolean MOyunu=false;
public Rect zorlukRect;

public void Start(){
}

public void Update(){
zorlukRect = new Rect(790, 570, 550, 60);
if (MOyunu==true){
if (DilHerZaman.Dil==0)ZYazi="Difficulty : Medium";
if (DilHerZaman.Dil==1)ZYazi="Zorluk : Orta";
}
if (!MOyunu){
ZYazi = LevelZorlugu.ZYazii;
}
}

public void OnGUI(){
	
 // At 2048x1200 both ratios are 2, so zorlukRect at 790,570 lands at 1580,1140.
 float ratiox = Screen.width / 1024f;   // ( strecthing ratio)
    float ratioy = Screen.height / 600f;
    GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, 
    new Vector3(ratiox, ratioy, 1.0f));
	
	if (Kontroll.Etap==2||!Kontrol.GetComponent<Kontroll>().Tuto){
	GUI.skin.font = YaziTipi2;
	GUI.Label(zorlukRect, "" + ZYazi);
}
}
}
