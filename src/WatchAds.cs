/*
 * Lets the player trade a daily allowance, DailyREW.RIHakki, for a reward that arrives after a
 * delay (one ticket, 100 UGP or one bullet), or, when Bull2 is set, buy one bullet for 500 UGP at
 * once. Update reloads the shared static counters from PlayerPrefs every frame, so every change is
 * written back to PlayerPrefs straight away or the next frame would undo it. Each reward coroutine
 * waits 5 seconds, sets Mesaj's text in the language given by DilHerZaman.Dil, shows the panel
 * through MesajGoster and then deactivates this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class WatchAds : MonoBehaviour
{
    /// <summary>
    /// Tick, UGPP and Bull are checked independently, so setting more than one starts one reward
    /// coroutine for each flag from a single allowance.
    /// </summary>
    public bool Tick = false;
    public bool UGPP = false;
    public bool Bull = false;
    public bool Bull2 = false;

    public Transform Oylesin;
    public Transform Messag;
    public Transform Mesaj;
    public static int ADeger;
    /// <summary>
    /// Clicks with Bull2 set never touch the daily allowance; all other clicks either spend one
    /// allowance or show the limit message.
    /// </summary>
    public void OnMouseDown()
    {
        if (DailyREW.RIHakki>0 && !Bull2)
        {
            if (Tick == true)
            {
                Oylesin.active = true;
                OylesineAD.RGetir = true;
                StartCoroutine(TickVer());
            }
            if (UGPP == true)
            {
                Oylesin.active = true;
                OylesineAD.RGetir = true;
                StartCoroutine(UGPVer());
            }
            if (Bull == true)
            {
                Oylesin.active = true;
                OylesineAD.RGetir = true;
                StartCoroutine(BullVer());
            }
            // The allowance is spent and saved whichever reward flags are set, even if none is.
            DailyREW.RIHakki--;
            PlayerPrefs.SetInt("RIH", DailyREW.RIHakki);
            // Returning here keeps the zero check below from firing on the same click: with
            // RIHakki at 1, it drops to 0 and would otherwise also show the limit text.
            return;
        }

        if (Bull2 == true)
        {
            // With exactly 500 UGP the purchase goes through and leaves 0; with 499 only the
            // message appears.
            if (ParaVeTicket.UGM >= 500)
                BullVer2();
            else
            {
                if (DilHerZaman.Dil == 0)
                    Mesaj.GetComponent<TextMesh>().text = "You not enough 'UGP'.";
                if (DilHerZaman.Dil == 1)
                    Mesaj.GetComponent<TextMesh>().text = "'UGP' Yetersiz.";
                StartCoroutine(MesajGoster());
            }

        }

        // This matches only exactly zero, so a negative stored count shows no message.
        if (DailyREW.RIHakki == 0 && !Bull2)
        {
            if (DilHerZaman.Dil == 0)
                Mesaj.GetComponent<TextMesh>().text = "You can watch up to 2 ads per day.";
            if (DilHerZaman.Dil == 1)
                Mesaj.GetComponent<TextMesh>().text = "Gunde en fazla 2 reklam izleyebilirsin.";
            StartCoroutine(MesajGoster());
        }
    }
    /// <summary>
    /// Shows the message panel for 2 seconds; the caller must set Mesaj's text first.
    /// </summary>
    public IEnumerator MesajGoster()
    {
        Messag.active = true;
        yield return new WaitForSeconds(2);
        Messag.active = false;
    }

    public void Update()
    {
        DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
        DailyREW.RIHakki = PlayerPrefs.GetInt("RIH");
        ParaVeTicket.UGM = PlayerPrefs.GetInt("ugm");
        Ates.Mermi = PlayerPrefs.GetInt("mermi");
        // Mesaj is looked up again every frame as the first child of Messag's first child.
        Mesaj = Messag.GetChild(0).GetChild(0);
    }

    public System.Collections.IEnumerator TickVer()
    {
        yield return new WaitForSeconds(5);
        if (DilHerZaman.Dil == 0)
            Mesaj.GetComponent<TextMesh>().text = "You have +1 'Ticket'";
        if (DilHerZaman.Dil == 1)
            Mesaj.GetComponent<TextMesh>().text = "+1 'Ticket' Kazandin";
        ParaVeTicket.Ticket += 1;
        PlayerPrefs.SetInt("ticket", ParaVeTicket.Ticket);
        // Waiting on MesajGoster keeps the object active until the 2-second message has finished,
        // because deactivating it would stop its coroutines.
        yield return StartCoroutine(MesajGoster());
        gameObject.active = false;
    }
    public System.Collections.IEnumerator UGPVer()
    {
        yield return new WaitForSeconds(5);
        if (DilHerZaman.Dil == 0)
            Mesaj.GetComponent<TextMesh>().text = "You have +100 'UGP'";
        if (DilHerZaman.Dil == 1)
            Mesaj.GetComponent<TextMesh>().text = "+100 'UGP' Kazandin";
        ParaVeTicket.UGM += 100;
        PlayerPrefs.SetInt("ugm", ParaVeTicket.UGM);
        yield return StartCoroutine(MesajGoster());
        gameObject.active = false;
    }
    public System.Collections.IEnumerator BullVer()
    {
        yield return new WaitForSeconds(5);
        if (DilHerZaman.Dil == 0)
            Mesaj.GetComponent<TextMesh>().text = "You have +1 Bullet";
        if (DilHerZaman.Dil == 1)
            Mesaj.GetComponent<TextMesh>().text = "+1 Mermi Kazandin";
        Ates.Mermi++;
        PlayerPrefs.SetInt("mermi", Ates.Mermi);
        yield return StartCoroutine(MesajGoster());
        gameObject.active = false;
    }
    /// <summary>
    /// Unlike the ad rewards, this applies at once with no delay and leaves the object active.
    /// </summary>
    public void BullVer2()
    {
        if (DilHerZaman.Dil == 0)
            Mesaj.GetComponent<TextMesh>().text = "You have +1 Bullet";
        if (DilHerZaman.Dil == 1)
            Mesaj.GetComponent<TextMesh>().text = "+1 Mermi Kazandin";
        StartCoroutine(MesajGoster());
        ParaVeTicket.UGM -= 500;
        PlayerPrefs.SetInt("ugm", ParaVeTicket.UGM);
        Ates.Mermi++;
        PlayerPrefs.SetInt("mermi", Ates.Mermi);
    }
}
