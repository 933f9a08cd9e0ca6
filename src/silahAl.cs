/*
 * Runs a two-weapon shop button: depending on its flags, it buys the second weapon for 2000 UGP or
 * selects weapon 0 or 1 through silahdeger.SDeger. Update reloads SD, ugm, Dilim and Ali from
 * PlayerPrefs every frame and redraws the labels from them, so clicks only write PlayerPrefs and
 * the statics, and the display follows on the next frame. Ownership is stored separately under
 * "Ali", so the buy button stays hidden after the player switches back to weapon 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class silahAl : MonoBehaviour
{
    public bool s1use=false;
    public bool s2use=false;
    public bool s2Buy=false;

    public Transform s1Use;
    public Transform s2BuyB;
    public Transform s2UseB;
    public Transform ParaEtiketi;
    public Transform Messag;
    public Transform Mesaj;
    public static int Alindimi;
    public void Start()
    {
    }
    public void Update()
    {

        silahdeger.SDeger = PlayerPrefs.GetInt("SD");
        ParaVeTicket.UGM = PlayerPrefs.GetInt("ugm");
        DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
        // The current static value is the fallback when "Ali" has never been saved.
        Alindimi = PlayerPrefs.GetInt("Ali", Alindimi);
        Mesaj = Messag.GetChild(0).GetChild(0);
        if (silahdeger.SDeger ==0)
        {
            // Child 0 carries the text for language 0 and child 1 the text for language 1.
            if (DilHerZaman.Dil == 0)
                {
                    s1Use.GetChild(0).GetComponent<TextMesh>().text = "Used";
                    s2UseB.GetChild(0).GetComponent<TextMesh>().text = "Use"; 
                }
            if (DilHerZaman.Dil == 1)
                {
                    s1Use.GetChild(1).GetComponent<TextMesh>().text = "Kullaniliyor";
                    s2UseB.GetChild(1).GetComponent<TextMesh>().text = "Kullan";
                }
        }
        // Selecting weapon 1 also records it as owned, since it can only be selected once bought.
        if (silahdeger.SDeger == 1)
        {
            Alindimi = 1;
            PlayerPrefs.SetInt("Ali", Alindimi);
            s2UseB.active = true;
            s2BuyB.active = false;
            if (DilHerZaman.Dil == 0)
            {
                s2UseB.GetChild(0).active = true;
                s2UseB.GetChild(0).GetComponent<TextMesh>().text = "Used";
                s1Use.GetChild(0).GetComponent<TextMesh>().text = "Use"; 
            }
            if (DilHerZaman.Dil == 1)
            {
                s2UseB.GetChild(1).active = true;
                s2UseB.GetChild(1).GetComponent<TextMesh>().text = "Kullaniliyor";
                s1Use.GetChild(1).GetComponent<TextMesh>().text = "Kullan";
            }
            ParaEtiketi.active = false;
        }
        // Once owned, the price tag and buy button stay hidden even while weapon 0 is selected.
        if (Alindimi == 1)
        {
            ParaEtiketi.active = false;
            s2BuyB.active = false;
            s2UseB.active = true;
        }

    }
    public IEnumerator MesajGoster()
    {
        Messag.active = true;
        yield return new WaitForSeconds(2);
        Messag.active = false;
    }
    /// <summary>
    /// Pressing only warns about missing funds; the purchase itself happens on release in
    /// OnMouseUp.
    /// </summary>
    public void OnMouseDown()
    {
        if (s2Buy == true)
            if (ParaVeTicket.UGM < 2000)
            {
                if (DilHerZaman.Dil == 0)
                    Mesaj.GetComponent<TextMesh>().text = "Not enough 'UGP'.";
                if (DilHerZaman.Dil == 1)
                    Mesaj.GetComponent<TextMesh>().text = "'UGP' Yeterli degil.";
                StartCoroutine(MesajGoster());
            }
    }
    public void OnMouseUp()
    {
        if (s2Buy == true)
            if (ParaVeTicket.UGM >=2000)
            {
                if (DilHerZaman.Dil == 0)
                    Mesaj.GetComponent<TextMesh>().text = "Retrieved weapon.";
                if (DilHerZaman.Dil == 1)
                    Mesaj.GetComponent<TextMesh>().text = "Silah alindi.";
                StartCoroutine(MesajGoster());
                silahdeger.SDeger = 1;
                PlayerPrefs.SetInt("SD", silahdeger.SDeger);
                ParaVeTicket.UGM -= 2000;
                PlayerPrefs.SetInt("ugm", ParaVeTicket.UGM);
            }
        // These two flags only change the selection; the labels update on the next Update.
        if (s1use == true)
        {
            silahdeger.SDeger = 0;
            PlayerPrefs.SetInt("SD", silahdeger.SDeger);
        }
        if (s2use == true)
        {
            silahdeger.SDeger = 1;
            PlayerPrefs.SetInt("SD", silahdeger.SDeger);
        }
    }
}
