/*
 * Rates how hard the current level is from the bullet count against the target that other scripts
 * publish in GMemi and KSayi. It flags the level as impossible when bullets run short. Update
 * reloads the saved level and language each frame and turns the warning panel on or off from
 * imkansiz. It starts the delayed Le check while bullets are short, and sets ZYazii to an Easy,
 * Medium or Hard label. KontrolEt gates the check, and LevelDeger clears it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelZorlugu : MonoBehaviour
{
    [NonSerialized]
    public static int GMemi;

    [NonSerialized]
    public static bool imkansiz;

    [NonSerialized]
    public static string ZYazii;

    private int Maxx;

    private int Minn;

    [NonSerialized]
    public static int Fark;
    
    private Transform Secenek;

    [NonSerialized]
    public static bool KontrolEt;

    public Transform AMap;

    [NonSerialized]
    public static int KSayi;

    private Transform Tuto;

    public bool Atis;

    public bool Sise;

    public virtual void Start()
    {
        // The bullet count is read from the saved mermi key, which ZorLevelMenu writes when it
        // grants a bullet.
        Ates.Mermi = PlayerPrefs.GetInt("mermi");
        StartCoroutine(Le());
    }

    /// <summary>
    /// Le waits one second and then, only if KontrolEt is set, compares bullets with GMemi for Atis
    /// or with KSayi for Sise. Fewer bullets set imkansiz, while an equal or larger count clears
    /// it. If both modes are set, the Sise result wins because it is evaluated last.
    /// </summary>
    public virtual IEnumerator Le()
    {
        yield return new WaitForSeconds(1);
        if (KontrolEt == true)
        {
            if (Atis == true)
            {
                if (Ates.Mermi < GMemi)
                {
                    imkansiz = true;
                }
                if (Ates.Mermi == GMemi)
                {
                    imkansiz = false;
                }
                if (Ates.Mermi > GMemi)
                {
                    imkansiz = false;
                }
            }
            if (Sise == true)
            {
                if (Ates.Mermi < KSayi)
                {
                    imkansiz = true;
                }
                if (Ates.Mermi > KSayi)
                {
                    imkansiz = false;
                }
                if (Ates.Mermi == KSayi)
                {
                    imkansiz = false;
                }
            }
        }
    }

    public virtual void Update()
    {
        Tuto = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(6);
        AsilDeger.Deger = PlayerPrefs.GetInt("LD");
        DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
        Secenek = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(9);
        // KontrolEt turns on once the tutorial child (index 6) is inactive and stays on until
        // another script clears it.
        if (!Tuto.active)
        {
            KontrolEt = true;
        }
        if (imkansiz == true)
        {
            Secenek.active = true;
        }
        if (!imkansiz)
        {
            Secenek.active = false;
        }
        // Maxx is GMemi + 1 and Minn is GMemi - 2. Fark is how many bullets are missing, and it is
        // negative when there are extra bullets.
        Maxx = GMemi + 1;
        Minn = GMemi - 2;
        Fark = GMemi - Ates.Mermi;
        if (KontrolEt == true)
        {
            // A new Le is started on every frame that bullets are short, so several one-second
            // checks can be pending at once.
            if (Atis == true && Ates.Mermi < GMemi)
            {
                StartCoroutine(Le());
            }
            if (Sise == true && Ates.Mermi < KSayi)
            {
                StartCoroutine(Le());
            }
        }
        // Later blocks overwrite earlier ones. Minn + 2 equals GMemi, so with GMemi 5, 4 bullets
        // is Hard, 5 or 6 is Medium and 7 or more is Easy.
        if (Ates.Mermi == GMemi || Ates.Mermi == Maxx)
        {
            // Dil 0 selects the English label and Dil 1 the Turkish one. Any other value leaves
            // ZYazii unchanged.
            if (DilHerZaman.Dil == 0)
            {
                ZYazii = "Difficulty : Medium";
            }
            if (DilHerZaman.Dil == 1)
            {
                ZYazii = "Zorluk : Orta";
            }
        }
        if (Ates.Mermi >= GMemi + 2)
        {
            if (DilHerZaman.Dil == 0)
            {
                ZYazii = "Difficulty : Easy";
            }
            if (DilHerZaman.Dil == 1)
            {
                ZYazii = "Zorluk : Kolay";
            }
        }
        if (Ates.Mermi < Minn + 2)
        {
            if (DilHerZaman.Dil == 0)
            {
                ZYazii = "Difficulty : Hard";
            }
            if (DilHerZaman.Dil == 1)
            {
                ZYazii = "Zorluk : Zor";
            }
        }
    }

    public virtual void Main()
    {
    }
}
