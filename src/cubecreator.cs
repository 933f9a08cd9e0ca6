/*
 * Scans a readable texture row by row. Each frame it samples the colour at the current position,
 * paints that pixel white and uploads the texture. It stores the position boxed into object fields
 * when the sampled colour exactly equals renk2. OnGUI draws the texture so the painted trail is
 * visible.
 */
using System;
using UnityEngine;

[Serializable]
public class cubecreator : MonoBehaviour
{
    public Texture2D Resim;

    public Color renk;

    public Color renk2;

    public float D1;

    public float D2;

    public object KaydetDeger;

    public object KaydetDeger2;

    public object KaydetDeger3;

    public object KaydetDeger4;

    public object diger;

    public virtual void OnGUI()
    {
        GUILayout.Box(Resim);
    }

    public virtual void Update()
    {
        // D1 grows by 10000 units per second. At 60 frames per second that is about 167 per frame,
        // so most columns in a row are skipped.
        D1 += 1000 * Time.deltaTime * 10;
        // The sample is taken before the white pixel is written, so this frame's paint does not
        // affect this frame's colour.
        renk = Resim.GetPixelBilinear(D1 / Resim.width, D2 / Resim.height);
        Resim.SetPixel((int) (D1 - 0.1f), (int) (D2 - 0.1f), Color.white);
        Resim.Apply();
        // Past column 1024, the scan moves down one row. Beyond row 512 it keeps running and logs
        // Bitti every frame.
        if (D1 > 1024)
        {
            D2 += 1;
            D1 = 0;
        }
        if (D2 > 512)
        {
            print("Bitti");
        }
        // Colour equality here is exact, so only an identical colour records the position.
        if (renk == renk2)
        {
            print("oldu");
            KaydetDeger = D1;
            KaydetDeger2 = D2;
        }
    }
    
    public virtual void Main()
    {
    }
}
