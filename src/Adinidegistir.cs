/*
 * Each frame reads the Dilim preference into DilHerZaman.Dil and shows yeniAdi on the TextMesh
 * when it is 1, or the text captured in Start when it is 0.
 */
using UnityEngine;
using System;

public class Adinidegistir : MonoBehaviour
{
	 public String yeniAdi;
	 private String OncekiAdi;
     public void Start ()
    {
	OncekiAdi = GetComponent<TextMesh>().text;
    }
	
    // Update is called once per frame
    public void Update ()
    {
	DilHerZaman.Dil=PlayerPrefs.GetInt("Dilim");
	if (DilHerZaman.Dil==1)
    GetComponent<TextMesh>().text ="" + yeniAdi;
	if (DilHerZaman.Dil==0)
	GetComponent<TextMesh>().text =""+OncekiAdi;
    }
}
