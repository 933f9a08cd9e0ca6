/*
 * Handles the buttons on the not-enough-bullets prompt, which LevelZorlugu opens. While this
 * object is active, its Update stops both countdown timers and shows how many bullets are missing.
 * OnMouseDown, chosen by flag, either resumes play or starts a five-second Ver coroutine that
 * grants one bullet and saves it. A third flag spends a saved ticket to advance a level.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ZorLevelMenu : MonoBehaviour
{
    public TextMesh GMermiYazi;

    public bool yinedeOyna;

    public bool reklamIzle;

    public bool ticketileGec;

    public Transform AnaKontrol;

    public Transform Secenek;

    public Transform RObje;

    public Transform Yetersiz;

    public Transform GObject;
    
    public Transform Levelobj;

    public virtual void Update()
    {
        DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
        ParaVeTicket.Ticket = PlayerPrefs.GetInt("ticket");
        // The timer flags are cleared on every frame, so the countdowns stay paused until a button
        // sets them again.
        SiseSay.Say = false;
        SiraylaKalk.Say = false;
        SiraylaKalk.Say2 = false;
        // Once the bullet count reaches the target, the prompt is cleared here without any button.
        if (Ates.Mermi == LevelZorlugu.GMemi)
        {
            LevelZorlugu.imkansiz = false;
            Secenek.active = false;
        }
        if (DilHerZaman.Dil == 0)
        {
            // Fark comes from LevelZorlugu, which computes it as the target minus the bullets. For
            // example, a target of 6 with 4 bullets shows 2.
            GMermiYazi.GetComponent<TextMesh>().text = "The number of 'bullets' required = " + LevelZorlugu.Fark;
        }
        if (DilHerZaman.Dil == 1)
        {
            GMermiYazi.GetComponent<TextMesh>().text = "Gerekli olan 'mermi' sayisi = " + LevelZorlugu.Fark;
        }
    }

    public virtual void OnMouseDown()
    {
        print("lelele");
        if (yinedeOyna == true)
        {
            // Playing on anyway reopens the controls and restarts both timers without adding
            // bullets.
            AnaKontrol.active = true;
            SiraylaKalk.Say = true;
            SiseSay.Say = true;
            SiraylaKalk.Say2 = true;
            LevelZorlugu.imkansiz = false;
            GObject.active = false;
            Secenek.active = false;
        }
        if (reklamIzle == true)
        {
            RObje.active = true;
            OylesineAD.RGetir = true;
            StartCoroutine(Ver());
        }
        if (ticketileGec == true)
        {
            if (ParaVeTicket.Ticket > 0)
            {
                ParaVeTicket.Ticket--;
                PlayerPrefs.SetInt("ticket", ParaVeTicket.Ticket);
                AsilDeger.Deger++;
                Levelobj.active = true;
                PlayerPrefs.SetInt("LD", AsilDeger.Deger);
                Application.LoadLevel(1);
            }
            // This is checked after the spend above, so spending the last ticket also reaches this
            // branch in the same call.
            if (ParaVeTicket.Ticket == 0)
            {
                Yetersiz.active = true;
            }
        }
    }

    /// <summary>
    /// Ver runs on this object. It waits 5 seconds, adds one bullet and saves it under mermi, then
    /// hides the ad object.
    /// </summary>
    public virtual IEnumerator Ver()
    {
        yield return new WaitForSeconds(5);
        Ates.Mermi++;
        PlayerPrefs.SetInt("mermi", Ates.Mermi);
        RObje.active = false;
        // Fark is only recomputed in LevelZorlugu.Update, so here it can still reflect the bullet
        // count from before this increment.
        if (LevelZorlugu.Fark == 0)
        {
            SiraylaKalk.Say = true;
            SiraylaKalk.Say2 = true;
            AnaKontrol.active = true;
            Secenek.active = false;
        }
        if (LevelZorlugu.Fark > 0)
        {
            // Deactivating this object ends this coroutine, and its Update stops keeping the
            // timers paused.
            gameObject.active = false;
        }
    }
    
    public virtual void Main()
    {
    }
}
