/*
 * Reads the saved level index and, for a moment after the scene starts, switches on that level's
 * scene objects, then turns itself off. Start loads PlayerPrefs key "LD" into the static Deger and
 * starts Le. Until Le deactivates this GameObject, Update runs every frame. It turns on one of
 * three map roots and one child of that root. Depending on the level, it also shows either a
 * tutorial text under "First Person Controller" or AnaKontrol together with the "ArmyPilot"
 * animation. Deger 40 instead shows Bitti and pauses the game.
 */
using UnityEngine;
using System.Collections;

public class AsilDeger : MonoBehaviour {

	[System.NonSerialized]
	public static int Deger;
	public Transform SiseMap;
	public Transform AtisMap;
	public Transform DartMap;
	public Transform Bitti;
	private Transform TutoSise;
	/// <summary>
	/// Turned on for levels 4 to 39 only; levels 0–3 show a tutorial text instead.
	/// </summary>
	public Transform AnaKontrol;
	private Transform TutoAtis;
	private Transform TutoDart;
	private Transform TutoApple;
	private Transform Asker;

	public virtual void Start () {
		// GetInt returns 0 when "LD" was never saved, so a fresh start lands on the first SiseMap
		// tutorial level.
		Deger = PlayerPrefs.GetInt("LD");
		StartCoroutine(Le());
	}

	public virtual IEnumerator Le () {
		// WaitForSeconds counts scaled time; the delay can elapse because Update sets timeScale to
		// 1 each frame, even if the previous scene left it at 0.
		yield return new WaitForSeconds(0.1f);
		// Deactivating the GameObject stops Update, so the level setup below repeats only during
		// this short window.
		this.gameObject.active = false;
	}

	public virtual void Update () {

	
	// Reset every frame because DartMap pauses with timeScale 0 on a win or timeout. Level 40 sets
	// it back to 0 at the end of this method.
	Time.timeScale = 1;

	// The blocks are separate ifs, but Deger matches at most one. A value below 0 or above 40
	// matches none, and only the time scale is reset.
	if (Deger == 0)
	{
		SiseMap.active = true;
		SiseMap.GetChild(0).active = true;
		// The tutorial text is child 6 of the first child of "First Person Controller"; levels 0,
		// 1 and 2 share it and differ only in the map root.
		TutoSise = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(6); // Kapalı Bilgilendirme Metni
		TutoSise.active = true;

	}

	if (Deger == 1)
	{
		AtisMap.active = true;
		AtisMap.GetChild(0).active = true;
		TutoAtis = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(6); // Kapalı Bilgilendirme Metni
		TutoAtis.active = true;
	}

	if (Deger == 2)
	{
		DartMap.active = true;
		DartMap.GetChild(0).active = true;
		TutoDart = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(6); // Kapalı Bilgilendirme Metni
		TutoDart.active = true;
	}

	// Level 3 uses SiseMap child 10 and the text at child 7, and like levels 0–2 it skips
	// AnaKontrol and the ArmyPilot animation.
	if (Deger == 3)
	{
		SiseMap.active = true;
		SiseMap.GetChild(10).active = true;
		TutoApple = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(7);
		TutoApple.active = true;
	}

	// Levels 4–39 follow one pattern. With k = Deger / 4 and r = Deger % 4: r = 0 picks SiseMap
	// child k, r = 1 AtisMap child k, r = 2 DartMap child k, and r = 3 SiseMap child 10 + k.
	// Example: Deger 23 gives k = 5, r = 3, so SiseMap child 15. Levels 0–3 fit the same pattern
	// with k = 0.
	if (Deger == 4)
	{
		SiseMap.active = true;
		SiseMap.GetChild(1).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		// Plays the "SagaGel" clip on the legacy Animation of "ArmyPilot" and sets the static
		// Ates.SagaAl; these lines repeat unchanged in every block from 4 to 39.
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 5)
	{
		AtisMap.active = true;
		AtisMap.GetChild(1).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 6)
	{
		DartMap.active = true;
		DartMap.GetChild(1).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	// Every fourth level returns to SiseMap, using children 11 to 19 rather than 1 to 9.
	if (Deger == 7)
	{
		SiseMap.active = true;
		SiseMap.GetChild(11).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 8) 
	{
		SiseMap.active = true;
		SiseMap.GetChild(2).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 9)
	{
		AtisMap.active = true;
		AtisMap.GetChild(2).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 10)
	{
		DartMap.active = true;
		DartMap.GetChild(2).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 11) 
	{
		SiseMap.active = true;
		SiseMap.GetChild(12).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 12) 
	{
		SiseMap.active = true;
		SiseMap.GetChild(3).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 13)
	{
		AtisMap.active = true;
		AtisMap.GetChild(3).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 14)
	{
		DartMap.active = true;
		DartMap.GetChild(3).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 15) 
	{
		SiseMap.active = true;
		SiseMap.GetChild(13).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 16)
	{
		SiseMap.active = true;
		SiseMap.GetChild(4).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if(Deger == 17)
	{
		AtisMap.active = true;
		AtisMap.GetChild(4).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 18)
	{
		DartMap.active = true;
		DartMap.GetChild(4).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 19)
	{
		SiseMap.active = true;
		SiseMap.GetChild(14).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 20) 
	{
		SiseMap.active = true;
		SiseMap.GetChild(5).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 21)
	{
		AtisMap.active = true;
		AtisMap.GetChild(5).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 22)
	{
		DartMap.active = true;
		DartMap.GetChild(5).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 23)
	{
		SiseMap.active = true;
		SiseMap.GetChild(15).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 24)
	{
		SiseMap.active = true;
		SiseMap.GetChild(6).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 25)
	{
		AtisMap.active = true;
		AtisMap.GetChild(6).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 26)
	{
		DartMap.active = true;
		DartMap.GetChild(6).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 27)
	{
		SiseMap.active = true;
		SiseMap.GetChild(16).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 28)
	{
		SiseMap.active = true;
		SiseMap.GetChild(7).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 29)
	{
		AtisMap.active = true;
		AtisMap.GetChild(7).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 30)
	{
		DartMap.active = true;
		DartMap.GetChild(7).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 31)
	{
		SiseMap.active = true;
		SiseMap.GetChild(17).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 32)
	{
		SiseMap.active = true;
		SiseMap.GetChild(8).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 33)
	{
		AtisMap.active = true;
		AtisMap.GetChild(8).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 34)
	{
		DartMap.active = true;
		DartMap.GetChild(8).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 35)
	{
		SiseMap.active = true;
		SiseMap.GetChild(18).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 36)
	{
		SiseMap.active = true;
		SiseMap.GetChild(9).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 37)
	{
		AtisMap.active = true;
		AtisMap.GetChild(9).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 38)
	{
		DartMap.active = true;
		DartMap.GetChild(9).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	if (Deger == 39)
	{
		SiseMap.active = true;
		SiseMap.GetChild(19).active = true;
		AnaKontrol.active = true;
		Asker = GameObject.Find("ArmyPilot").transform;
		Asker.transform.animation.Play("SagaGel");
		Ates.SagaAl = true;
	}

	// End state. Bitti is shown, HUD child 4 is hidden, and timeScale is set to 0 after the reset
	// to 1 at the top, so each frame ends paused.
	if (Deger == 40)
	{
		SiseMap.active = true;
		Bitti.active = true;
		Transform Dartlar = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(4);
		Dartlar.active = false;
		Time.timeScale = 0;
	}




	}
}
