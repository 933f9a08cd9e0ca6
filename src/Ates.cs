/*
 * Fires the weapon. A request through the static Atesle makes Update play Ses and start Atess,
 * which raises AsilA so that the next Update runs AsilAtes: a raycast from Silah of up to 1000
 * units whose effect depends on the hit collider's tag. Atess then counts Mermi down and
 * AtesSayisi up. Atesle, SagaAl, Mermi and the score fields are statics shared with other scripts.
 * When Mermi is 0 outside MOyunu, Lele stops time a second later and shows ResM.
 */
using UnityEngine;
using System.Collections;

public class Ates : MonoBehaviour {


	[System.NonSerialized]
	public static bool Atesle;
	public AudioClip Ses;
	public AudioClip KirilmaSes;

	public Transform Muzzle;
	public Transform MermiIzi;
	[System.NonSerialized]
	public static int Mermi = 1;
	[System.NonSerialized]
	public static bool SagaAl;
	public Transform Silah;
	public Transform KSise;
	private int Deger;
	private bool AsilA;

	[System.NonSerialized]
	public static float Puan;
	[System.NonSerialized]
	public static int AtesSayisi;
	[System.NonSerialized]
	public static int KazanilanMermi;

	public bool MOyunu;

	private Transform ResM;


	public virtual void Start () {

	if (MOyunu == false)
	{
		Mermi = PlayerPrefs.GetInt("mermi");
	}

	}



	public virtual IEnumerator Lele()
{
	yield return new WaitForSeconds(1);

	if (MOyunu == false)
	{
		Time.timeScale = 0;
		ResM.active = true;
	}
}


	public virtual void Update () {

	Vector3 fwd = Silah.transform.TransformDirection(Vector3.forward);
    RaycastHit hit;
    Debug.DrawRay (Silah.transform.position, fwd * 1000, Color.red);
    
    // This is looked up again on every frame, and GetChild throws when the found object lacks
    // these children.
    ResM = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(1); // Res Metni ResX

	if (AsilA == true)
		AsilAtes();

	// The check runs on every frame, so each frame with Mermi at 0 starts another Lele.
	if (Mermi == 0)
		StartCoroutine(Lele());


	if (Atesle == true) 
		{
			AtesSesi();
			StartCoroutine(Atess());
		}

	if (Atesle == false)
		{
			Mermiyegoreaktiflik.Ayarla = false;
			Muzzle.active = false;
		}


	}

	public virtual void AsilAtes()
{

	Vector3 fwd = Silah.transform.TransformDirection(Vector3.forward);
    RaycastHit hit;
    Debug.DrawRay (Silah.transform.position, fwd * 1000, Color.red);

	if (Physics.Raycast(Silah.transform.position, fwd, out hit, 1000))
		{

			if(hit.collider.tag == "izCikacak")
			Instantiate(MermiIzi, hit.point, Quaternion.LookRotation(Vector3.forward, hit.normal));

			// ŞİŞE

			if(hit.collider.tag == "Sise")
			{
				audio.PlayOneShot(KirilmaSes, 1);

				// The y angle is a random whole number from 1 to 179, since the int maximum is
				// excluded. It is written onto the KSise template itself before a copy is placed
				// at the hit object.
				int xdeger = Random.RandomRange(1, 180);
				Vector3 donus = KSise.transform.eulerAngles;
				donus.y = xdeger;
				KSise.transform.eulerAngles = donus;
				Instantiate(KSise, hit.collider.transform.position, KSise.transform.rotation);
				hit.collider.active = false;
			
			}

			// KIRIK ŞİŞE

			if (hit.collider.tag == "KSise")
			{
				audio.PlayOneShot(KirilmaSes, 1);
				hit.collider.active = false;
			}

			// ELMA

			if (hit.collider.tag == "Elma")
			{
				hit.collider.active = false;
			}

			// OYUN TAHTASI

			if (hit.collider.tag == "Oyun")
			{
				TickYerlestir oyunTahtasi = hit.transform.GetComponent<TickYerlestir>();
				oyunTahtasi.Cevir = true;
				
			}

			if (hit.collider.tag == "Adam")
			{
				ElmaSay.GecildiElma = true;
			}

			if (hit.collider.tag == "HedefT")
			{
				SiraylaKalk.Vur ++;
			}


			if (hit.collider.tag == "Dart")
			{

				Instantiate(MermiIzi, hit.point, Quaternion.LookRotation(Vector3.forward, hit.normal));


				// The triangle index picks the score: above 600 gives 50, 121 to 249 gives 25, and
				// 1 to 119 gives 10, while 0, 120 and 250 to 600 give nothing. For example,
				// triangle 130 adds 25 to DartMap.ToPuan, and Puan keeps the last score given.
				if (hit.triangleIndex > 600)
				{
					Puan = 50;
					DartMap.ToPuan = (int)(DartMap.ToPuan + Puan);
				}

				if (hit.triangleIndex > 120 && hit.triangleIndex < 250)
				{
					Puan = 25;
					DartMap.ToPuan = (int)(DartMap.ToPuan + Puan);
				}
				
				if (hit.triangleIndex > 0 && hit.triangleIndex < 120)
				{
					Puan = 10;
					DartMap.ToPuan = (int)(DartMap.ToPuan + Puan);
				}
			}

				AsilA = false;
		}

		Atesle = false;
		AsilA = false;
}

	
public virtual IEnumerator Atess() {

	if (SagaAl == false)
	{
	// AsilA is set before the yield so that the next Update runs AsilAtes, which also clears
	// Atesle, so one request gives one shot.
	AsilA = true;
	Muzzle.active = true;
	Mermiyegoreaktiflik.Ayarla = true;
	yield return new WaitForSeconds(0.0001f);
	gameObject.animation.Play("Atesle");
	AsilA = false;
	Mermi --;
	AtesSayisi ++;

	Atesle = false;
	}

	if(SagaAl == true)
	{
	AsilA = true;
	Muzzle.active = true;
	yield return new WaitForSeconds(0.0001f);
	gameObject.animation.Play("SagdaykenAtes");
	AsilA = false;
	Mermi --;
	AtesSayisi ++;
	
	Atesle = false;
	}
}

public virtual void AtesSesi ()
 {
	audio.PlayOneShot(Ses, 1);
 }
	
}
