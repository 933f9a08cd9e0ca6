/*
 * Holds the selected weapon index in the static SDeger, loaded from PlayerPrefs key "SD" at Start.
 * Each frame it activates S1 for 0 or S2 for 1 and hides the other.
 */
using UnityEngine;

[System.Serializable]
public class silahdeger : MonoBehaviour
{
    public static int SDeger;
    public Transform S1;
    public Transform S2;
    // Use this for initialization
    public void Start()
    {
        SDeger = PlayerPrefs.GetInt("SD");
    }

    // Update is called once per frame
    public void Update()
    {
        if (SDeger==0)
        {
            print("0");
            S1.active=true;
            S2.active=false;
        }
        if (SDeger == 1)
        {
            print("1");
            S2.active=true;
            S1.active=false;
        }
    }
}
