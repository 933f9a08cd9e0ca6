/*
 * Raises and lowers up to five target boards in a fixed order as the static Vur hit count rises,
 * and runs a countdown. The level is won when Vur reaches MaxLevel and lost when time runs out.
 * Level tracks which step of a six-step cycle is next. Each LevelN call plays Tahtain on one board
 * and TahtaKalk on the next, then moves Level on. The boards rise in the order 1, 2, 3, 4, 2, 5
 * and then repeat.
 */
using System;
using UnityEngine;

[Serializable]
public class SiraylaKalk : MonoBehaviour
{
    public Transform Hedef1;

    public Transform Hedef2;

    public Transform Hedef3;

    public Transform Hedef4;

    public Transform Hedef5;

    private int Deger;

    private Transform GecMenu;

    private Transform KaybetMenu;

    private GameObject Oyuncu;

    public AudioClip Warn;
    
    [NonSerialized]
    public static bool Say = true;
    
    [NonSerialized]
    public static bool Say2 = true;

    public float Saniye;

    [NonSerialized]
    public static int Skor;

    [NonSerialized]
    public static int Vur;

    private int Level;

    public int MaxLevel;

    public virtual void Start()
    {
        Vur = 0;
    }

    public virtual void SesCikar()
    {
        Oyuncu.audio.PlayOneShot(Warn);
    }

    public virtual void Update()
    {
        // GMemi is the number of hits still needed. For example, with MaxLevel 12 and 5 hits it is
        // 7.
        LevelZorlugu.GMemi = MaxLevel - Vur;
        Oyuncu = GameObject.Find("First Person Controller");
        GecMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(0);
        KaybetMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(1);
        // The timer runs only while both Say and Say2 are set. ZorLevelMenu clears them while its
        // prompt is open.
        if (Say == true && Say2 == true)
        {
            Saniye -= 1 * Time.deltaTime;
        }
        print("Level : " + Level);
        GameObject.Find("SaniyeYazi").GetComponent<TextMesh>().text = string.Empty + Saniye.ToString("0");
        // Comparing against red makes the recolor and the warning sound happen only once, on the
        // first frame under 5 seconds.
        if (Saniye < 5 && GameObject.Find("SaniyeYazi").GetComponent<TextMesh>().renderer.material.color != Color.red)
        {
            GameObject.Find("SaniyeYazi").GetComponent<TextMesh>().renderer.material.color = Color.red;
            SesCikar();
        }
        // | binds tighter than &&, so this reads Level == 0 && (Vur is 0, 6, 12 or 18). Each step
        // fires when Vur modulo 6 equals Level, for Vur up to 23.
        if (Level == 0 && Vur == 0 | Vur == 6 | Vur == 12 | Vur == 18)
        {
            Level1();
        }
        // The checks run in order within one frame. After Level1 raises Level to 1, Vur is still
        // 6, so Level2 waits until Vur reaches 7.
        if (Level == 1 && Vur == 1 | Vur == 7 | Vur == 13 | Vur == 19)
        {
            Level2();
        }
        if (Level == 2 && Vur == 2 | Vur == 8 | Vur == 14 | Vur == 20)
        {
            Level3();
        }
        if (Level == 3 && Vur == 3 | Vur == 9 | Vur == 15 | Vur == 21)
        {
            Level4();
        }
        if (Level == 4 && Vur == 4 | Vur == 10 | Vur == 16 | Vur == 22)
        {
            Level5();
        }
        if (Level == 5 && Vur == 5 | Vur == 11 | Vur == 17 | Vur == 23)
        {
            Level6();
        }
        // Both end states freeze time. If a win and a timeout happen in the same frame, both menus
        // are shown.
        if (Vur == MaxLevel)
        {
            Time.timeScale = 0;
            GecMenu.active = true;
        }
        if (Saniye < 0)
        {
            Time.timeScale = 0;
            KaybetMenu.active = true;
        }
    }

    public virtual void Level1()
    {
        Hedef1.animation.Play("TahtaKalk");
        if (Vur == 6 | Vur == 12 | Vur == 18)
        {
            // When starting a new cycle (Vur 6, 12 or 18), the last board of the previous cycle,
            // Hedef5, is lowered.
            Hedef5.animation.Play("Tahtain");
        }
        Level++;
    }

    public virtual void Level2()
    {
        if (Vur != 6 | Vur != 12 | Vur != 18)
        {
            Hedef1.animation.Play("Tahtain");
        }
        Hedef2.animation.Play("TahtaKalk");
        if (Vur == 6 | Vur == 12 | Vur == 18)
        {
            Hedef5.animation.Play("Tahtain");
        }
        Level++;
    }

    public virtual void Level3()
    {
        Hedef2.animation.Play("Tahtain");
        Hedef3.animation.Play("TahtaKalk");
        Level++;
    }

    public virtual void Level4()
    {
        Hedef3.animation.Play("Tahtain");
        Hedef4.animation.Play("TahtaKalk");
        Level++;
    }

    public virtual void Level5()
    {
        Hedef4.animation.Play("Tahtain");
        Hedef2.animation.Play("TahtaKalk");
        Level++;
    }

    public virtual void Level6()
    {
        Hedef2.animation.Play("Tahtain");
        Hedef5.animation.Play("TahtaKalk");
        // Level returns to 0 so the cycle repeats for the next six hits.
        Level = 0;
    }

    public virtual void Main()
    {
    }
}
