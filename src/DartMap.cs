/*
 * Each frame this moves the "First Person Controller" onto this object, shows the countdown, the
 * target score and the shared static score on its child texts, and pauses the game by setting
 * timeScale to 0. It shows the restart text when time runs out and the next text when the score
 * reaches the target.
 */
using UnityEngine;
using System.Collections;

public class DartMap : MonoBehaviour {


	[System.NonSerialized]
	public static bool Say = true;
	[System.NonSerialized]
	public static int ToPuan;
	public int HPuan;

	private Transform NextM;
	private Transform RestM;
	[System.NonSerialized]
	public static int Level;

	public int GMemii;
	public float Saniye;
	private Transform HedefYazi;
	private Transform KalanYazi;
	private Transform SaniyeYazi;



public virtual void Start () {
     ToPuan = 0;
     StartCoroutine(Le());
    }


/// <summary>
/// This resets the score again 0.1 s after Start, so any score gained in that short window is
/// cleared.
/// </summary>
public virtual IEnumerator Le () {
	yield return new WaitForSeconds(0.1f);
	ToPuan = 0;
	}


public virtual void Update () {

	LevelZorlugu.GMemi = GMemii;
	
    // Every frame this looks up the child texts again by index, so they depend on the child order
    // under the controller's first child.
    GameObject.Find("First Person Controller").transform.position = gameObject.transform.position;
    NextM = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(0); // Next Metni
    RestM = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(1); // Res Metni
    SaniyeYazi = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(4).transform;
    HedefYazi = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(7).transform;
	KalanYazi = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(8).transform;
	SaniyeYazi.active = true;
	HedefYazi.active = true;
	KalanYazi.active = true;

	// YAZAR KASA

	SaniyeYazi.GetComponent<TextMesh>().text = "" + Saniye.ToString("0");
	HedefYazi.GetComponent<TextMesh>().text = "" + HPuan;
	KalanYazi.GetComponent<TextMesh>().text = "" + ToPuan;

	if (Say == true)
		Saniye -= 1 * Time.deltaTime;

	// With timeScale at 0, deltaTime becomes zero, so the countdown stops, but Update still runs
	// and keeps the texts refreshed.
	if (Saniye < 0 ) {
		Time.timeScale = 0; 
		RestM.active = true;
		}


	if (ToPuan >= HPuan )
		{
          Time.timeScale = 0;
          NextM.active = true;
        }

	}
}
