/*
 * Drives the tutorial, pause and end-of-level buttons, and pauses the game while its object is
 * active. Each instance is set up through its boolean fields to act as one kind of button.
 * OnMouseUp runs the matching action: advancing and saving the level number, replaying, going to
 * the menu, resuming, or clearing saved data. Start and Re show and dismiss the tutorial on the
 * first level. Update keeps time paused and the main control hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelDeger : MonoBehaviour
{
    public string ButonDeger;

    public bool Siradaki;

    public bool Menu;

    public bool Tekrar;

    public bool Resume;

    public bool Yes;

    public bool No;

    public Transform AnaKontrol;
    
    private Transform WinM;

    private Transform PauM;

    private Transform ResM;

    public Transform Reklam;
    
    public bool Gecersiz;

    [NonSerialized]
    public static int RDeger;

    private bool Tut;

    private Transform Load;

    public Transform Tuto;

    private Transform Gunes;

    public Transform Yetersiz;

    public virtual void Start()
    {
        // The tutorial only starts when the saved level number is 0 and this instance has Gecersiz
        // set.
        if (AsilDeger.Deger == 0 && Gecersiz == true)
        {
            Tut = true;
        }
        if (Gecersiz == true && Tut == true)
        {
            Gunes = GameObject.Find("Gunes").transform;
            Gunes.active = false;
            Tuto.active = true;
            Time.timeScale = 0;
        }
        Re();
    }

    public virtual void Update()
    {
        LevelZorlugu.KontrolEt = false;
        // Child 9 is the same object LevelZorlugu shows as its warning panel. Clearing KontrolEt
        // and hiding it every frame stops that check while this menu is up.
        GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(9).active = false;
        PauM = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(2);
        WinM = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(0);
        ResM = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(1);
        Load = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(3);
        // Time is set to zero on every frame, so the game stays paused for as long as this
        // component is enabled.
        Time.timeScale = 0;
        AnaKontrol.active = false;
        Re();
    }

    public virtual void OnMouseDown()
    {
        // The integer RandomRange excludes its upper bound, so the result is 0 or 1. The ad object
        // is shown about half the time.
        RDeger = UnityEngine.Random.RandomRange(0, 2);
        print(RDeger);
        if (RDeger == 0)
        {
            OylesineAD.RGetir = true;
            Reklam.active = true;
        }
    }

    public virtual void OnMouseUp()
    {
        // Each flag is tested on its own, so an object with several flags set runs all of the
        // matching actions in order.
        if (Siradaki == true)
        {
            AsilDeger.Deger++;
            Load.active = true;
            RDeger = UnityEngine.Random.RandomRange(0, 4);
            // The incremented level number is saved under LD, and 100 is added to UGM and saved
            // under ugm before scene 1 is loaded.
            PlayerPrefs.SetInt("LD", AsilDeger.Deger);
            ParaVeTicket.UGM += 100;
            PlayerPrefs.SetInt("ugm", ParaVeTicket.UGM);
            Application.LoadLevel(1);
            // LoadLevel does not return from this method, so these two lines still run in the same
            // call.
            AnaKontrol.active = true;
            Time.timeScale = 1;
        }
        if (Tekrar == true)
        {
            Load.active = true;
            WinM.active = false;
            ResM.active = false;
            PauM.active = false;
            PlayerPrefs.SetInt("LD", AsilDeger.Deger);
            Application.LoadLevel(1);
        }
        if (Menu == true)
        {
            Load.active = true;
            RDeger = UnityEngine.Random.RandomRange(0, 4);
            Application.LoadLevel(0);
        }
        if (Resume == true)
        {
            Time.timeScale = 1;
            AnaKontrol.active = true;
            PauM.active = false;
        }
        if (Yes == true)
        {
            // Every saved preference is removed, including the level and currency keys written
            // above, and then scene 0 is loaded.
            PlayerPrefs.DeleteAll();
            Application.LoadLevel(0);
        }
        if (No == true)
        {
            Application.LoadLevel(0);
        }
    }

    public virtual void Re()
    {
        // Holding the left mouse button dismisses the tutorial once. It restores Gunes and the
        // time scale, and clearing Tut stops this from running again.
        if (Gecersiz == true && Tut == true && Input.GetMouseButton(0))
        {
            Tuto.active = false;
            Gunes.active = true;
            Time.timeScale = 1;
            Tut = false;
        }
        // An instance without Gecersiz forces a pause on each call.
        if (!Gecersiz)
        {
            Time.timeScale = 0;
        }
    }

    public virtual void Main()
    {
    }
}
