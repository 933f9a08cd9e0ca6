/*
 * Counts the objects tagged Sise every frame and runs a countdown. It shows the lose menu when
 * time runs out and the win menu when no tagged objects remain. The count feeds LevelZorlugu:
 * GMemi gets the count plus one and KSayi gets the count itself. The countdown can be paused
 * through the static Say flag, which ZorLevelMenu clears and sets.
 */
using System;
using UnityEngine;

[Serializable]
public class SiseSay : MonoBehaviour
{
    [NonSerialized]
    public static int SiseSayisi;

    [NonSerialized]
    public static bool GecildiSise;

    [NonSerialized]
    public static bool Say = true;

    public float Saniye;
    
    private Transform GecMenu;

    private Transform kaybetMenu;

    public virtual void Update()
    {
        GecMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(0);
        kaybetMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(1);
        if (Say == true)
        {
            Saniye -= 1 * Time.deltaTime;
        }
        GameObject.Find("SaniyeYazi").GetComponent<TextMesh>().text = string.Empty + Saniye.ToString("0");
        SiseSayisi = GameObject.FindGameObjectsWithTag("Sise").Length;
        LevelZorlugu.GMemi = SiseSayisi + 1;
        // For example, 4 remaining objects give GMemi 5 and KSayi 4. LevelZorlugu compares bullets
        // against KSayi in Sise mode.
        LevelZorlugu.KSayi = SiseSayisi;
        // The lose check comes before the win check, so both menus open if the last object goes in
        // the same frame that time runs out.
        if (Saniye < 0)
        {
            kaybetMenu.active = true;
        }
        if (SiseSayisi < 1)
        {
            GecMenu.active = true;
        }
    }

    public virtual void Main()
    {
    }
}
