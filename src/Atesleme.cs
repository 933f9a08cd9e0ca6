/*
 * Holding the left mouse button charges Saniye and shows the laser. On release the charge is
 * subtracted from ToplamSaniye, and after the first overshoot the total turns green and grows with
 * each charge instead. When GercekSaniye.GSaniye goes negative, play pauses and Menu (with a
 * score) or KMenu (score zero) opens.
 */
using UnityEngine;
using System;
using System.Collections;

public class Atesleme : MonoBehaviour
{
public Transform Lazer;
public static Boolean SaymayaBasla=false;
public static Boolean SaymayaBasla2=false;
public static Single Saniye;
public TextMesh Yazi;
public TextMesh Yazi2;
public static float ToplamSaniye = 5.0f;
public static Boolean TersineDondu=false;
public Transform Menu;
public Transform KMenu;
public static Boolean BasmaIptal;
public static int Hesaplama=0;
public static float Puan;
private float AsilPuan;
private Boolean Basiliyo;

public void Start()
{
Hesaplama=0;
}

/// <summary>
/// Sets SaymayaBasla2 at once so the Update check on Hesaplama does not start it again, then
/// returns to normal counting after five scaled seconds.
/// </summary>
public virtual IEnumerator DoublePoint(){
SaymayaBasla=false;
SaymayaBasla2=true;
yield return new WaitForSeconds(5);
SaymayaBasla2=false;
SaymayaBasla=true;
Hesaplama=0;
}
public void Update () {
   if (Menu.active==true)
   KMenu.active=false;
   if (GercekSaniye.GSaniye<0){
   if (TersineDondu==true){
   Puan = AsilPuan+ToplamSaniye;
   Time.timeScale = 0;
   TersineDondu=false;
   Menu.active=true;
   }
   else{
   Puan=0;
   Time.timeScale = 0;
   KMenu.active=true;
   }
   Yazi2.GetComponent<TextMesh>().color = Color.white;
   GercekSaniye.GSaniye=0;
   Time.timeScale = 0;
   GercekSaniye.GSaniye = 0;
   }
   if (Hesaplama==1&&!SaymayaBasla2)
   StartCoroutine(DoublePoint());
   if (Restart.Yeniden==true)
   {
   ToplamSaniye=BolumdeOlacaklar.PaylasHedef;
   SaymayaBasla2=false;
   SaymayaBasla=true;
   Hesaplama=0;
   Saniye=0;
   Puan = 0;
   }
if (ToplamSaniye<0)ToplamSaniye=0;
Yazi.GetComponent<TextMesh>().text = "+" + Saniye.ToString("n2");
Yazi2.GetComponent<TextMesh>().text = "" + ToplamSaniye.ToString("n2");

    if (SaymayaBasla==true)
    Saniye = Saniye + (1 * Time.deltaTime);
float asim=0;
if (Input.GetMouseButton(0))
    {
    if (!BasmaIptal){
    if (!Restart.Yeniden){
     Basiliyo=true;
    if (Hesaplama==0)
    SaymayaBasla = true;
    if (Hesaplama==1)
    SaymayaBasla2 = true;
    // In the doubled window the hold adds two per second here, on top of the one per second that
    // the SaymayaBasla step above may already add.
    if (SaymayaBasla2==true&&Basiliyo==true)
    Saniye = Saniye + ((2) * Time.deltaTime);
    Lazer.active = true;
    }
    Yazi.active = true;
    }
    }
    else
    {
    Basiliyo=false;
    Yazi.active = false;
    if (Yazi2.GetComponent<TextMesh>().color != Color.green)if (ToplamSaniye>0)
    ToplamSaniye = ToplamSaniye - Saniye;
    if (ToplamSaniye<0)
    {
    // asim keeps the negative overshoot. For example, ToplamSaniye 5 and Saniye 6 give -1, which
    // is flipped to 1, and the green branch below then adds 6 and -1, so the green total starts at
    // the held time, 6.
    asim=0 + ToplamSaniye;
    ToplamSaniye = ToplamSaniye * -1;
    AsilPuan = GercekSaniye.GSaniye;
    Yazi2.GetComponent<TextMesh>().text = "+" + ToplamSaniye.ToString("n2");
    Yazi2.GetComponent<TextMesh>().color = Color.green;
    }
    if (Yazi2.GetComponent<TextMesh>().color == Color.green){
    TersineDondu = true;
    ToplamSaniye = ToplamSaniye + Saniye + asim;
    }
    Saniye = 0;
    SaymayaBasla=false;
    Lazer.active = false;
    }
}
}
