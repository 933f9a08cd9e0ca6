/*
 * Picks random numbers for a left and a right side and shows them on four TextMesh labels. The
 * difficulty comes from Menu.SeviyeDeger. It publishes each side's total in the static Toplam
 * fields for other scripts. A new set is drawn only while the static SayiDegistir flag is set.
 * Start sets that flag, and each draw clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class SayilariSec : MonoBehaviour
{
    public bool Kolay;

    public bool Orta;

    public bool Zor;

    [NonSerialized]
    public static int SolDeger;

    [NonSerialized]
    public static int SolDeger2;

    [NonSerialized]
    public static int SagDeger;

    [NonSerialized]
    public static int SagDeger2;

    [NonSerialized]
    public static bool SayiDegistir;
    
    public TextMesh SolYazi;

    public TextMesh SolYazi2;

    public TextMesh SagYazi;

    public TextMesh SagYazi2;

    [NonSerialized]
    public static int Toplam;

    [NonSerialized]
    public static int Toplam2;

    public virtual void Start()
    {
        SayiDegistir = true;
    }

    public virtual void OnGUI()
    {
    }

    public virtual void Update()
    {
        // SeviyeDeger values outside 1 to 3 leave the three mode flags at their Inspector values.
        if (Menu.SeviyeDeger == 1)
        {
            Kolay = true;
            Orta = false;
            Zor = false;
        }
        if (Menu.SeviyeDeger == 2)
        {
            Kolay = false;
            Orta = true;
            Zor = false;
        }
        if (Menu.SeviyeDeger == 3)
        {
            Kolay = false;
            Orta = false;
            Zor = true;
        }
        // The totals are computed before SayiSec runs, so on the frame a new set is drawn, Toplam
        // and Toplam2 still hold the previous numbers until the next frame.
        Toplam = SagDeger + SagDeger2;
        Toplam2 = SolDeger + SolDeger2;
        if (SayiDegistir == true)
        {
            SayiSec();
        }
        SolYazi.GetComponent<TextMesh>().text = string.Empty + SolDeger;
        SolYazi2.GetComponent<TextMesh>().text = string.Empty + SolDeger2;
        SagYazi.GetComponent<TextMesh>().text = string.Empty + SagDeger;
        SagYazi2.GetComponent<TextMesh>().text = string.Empty + SagDeger2;
    }

    public virtual void SayiSec()
    {
        if (Kolay == true)
        {
            // The integer RandomRange excludes the maximum, so each value is from 0 to 100. This
            // mode does not touch SolDeger2 or SagDeger2, which keep whatever they already hold
            // (zero at start).
            SolDeger = UnityEngine.Random.RandomRange(0, 101);
            SagDeger = UnityEngine.Random.RandomRange(0, 101);
            // A tie gets one reroll of the left value, and the result is not checked again.
            if (SolDeger == SagDeger)
            {
                SolDeger = UnityEngine.Random.RandomRange(0, 101);
            }
            SayiDegistir = false;
        }
        if (Orta == true)
        {
            SolDeger = UnityEngine.Random.RandomRange(0, 101);
            // The right side is the sum of two values from 0 to 49, so its total ranges from 0 to
            // 98 against a left value of 0 to 100.
            SagDeger = UnityEngine.Random.RandomRange(0, 50);
            SagDeger2 = UnityEngine.Random.RandomRange(0, 50);
            // The second label is switched on because this mode and Zor show two numbers on a
            // side.
            SagYazi2.active = true;
            if (SolDeger == SagDeger + SagDeger2)
            {
                SolDeger = UnityEngine.Random.RandomRange(0, 101);
            }
            SayiDegistir = false;
        }
        if (Zor == true)
        {
            SolDeger = UnityEngine.Random.RandomRange(0, 101);
            // Each side here is a value from 0 to 100 plus one from 0 to 69, so each total ranges
            // from 0 to 169.
            SolDeger2 = UnityEngine.Random.RandomRange(0, 70);
            SagDeger = UnityEngine.Random.RandomRange(0, 101);
            SagDeger2 = UnityEngine.Random.RandomRange(0, 70);
            SagYazi2.active = true;
            SolYazi2.active = true;
            if (SolDeger + SolDeger2 == SagDeger + SagDeger2)
            {
                SolDeger = UnityEngine.Random.RandomRange(0, 101);
            }
            SayiDegistir = false;
        }
    }
    
    public virtual void Main()
    {
    }
}
