/*
 * Runs a countdown and a win or lose check each frame from the number of objects tagged Elma.
 * Start clears the shared GecildiElma flag. Update then counts down Saniye while the static Say
 * flag is set, and writes the rounded value to the SaniyeYazi text. It publishes the remaining
 * count plus one to LevelZorlugu.GMemi, and shows the win or lose menu under the controller.
 */
using System;
using UnityEngine;

[Serializable]
public class ElmaSay : MonoBehaviour
{
    [NonSerialized]
    public static int ElmaSayisi;

    [NonSerialized]
    public static bool GecildiElma;

    [NonSerialized]
    public static bool Say = true;

    public float Saniye;
    
    private Transform GecMenu;

    private Transform kaybetMenu;

    public virtual void Start()
    {
        GecildiElma = false;
    }

    public virtual void Update()
    {
        // Both menus are found again every frame as the first and second child of the controller's
        // first child, so the controller must exist whenever this runs.
        GecMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(0);
        kaybetMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(1);
        if (Say == true)
        {
            Saniye -= 1 * Time.deltaTime;
        }
        // ToString("0") rounds to a whole number, so 4.6 seconds left shows as 5.
        GameObject.Find("SaniyeYazi").GetComponent<TextMesh>().text = string.Empty + Saniye.ToString("0");
        ElmaSayisi = GameObject.FindGameObjectsWithTag("Elma").Length;
        // The target is the number of tagged objects plus one; for example, 3 remaining objects
        // gives GMemi 4.
        LevelZorlugu.GMemi = ElmaSayisi + 1;
        if (ElmaSayisi < 1)
        {
            GecMenu.active = true;
        }
        if (GecildiElma == true)
        {
            kaybetMenu.active = true;
        }
        if (!GecildiElma)
        {
            kaybetMenu.active = false;
        }
        // This check comes after the GecildiElma checks, so a timeout reopens the lose menu in the
        // same frame that a false flag has just hidden it.
        if (Saniye < 0)
        {
            kaybetMenu.active = true;
        }
    }

    public virtual void Main()
    {
    }
}
