/*
 * Runs the touch controls for the first-person view: a virtual joystick that turns the first child
 * of the First Person Controller object, a fire button, a pause button, a bullet counter and a
 * three-step tutorial. Start places the joystick once from pixel or percentage settings, unless
 * dinamikKonumlandir lets Update create it where a finger lands. Update reads touches, turns drags
 * into sonuc through JoystickKimildat, applies sonuc to the rotation, clamps it and sets the Ates
 * fire flags. OnGUI scales a 1024x600 layout to the screen and draws either the tutorial or the
 * controls.
 */
using System;
using UnityEngine;

[Serializable]
public class Kontroll : MonoBehaviour
{
	public Texture2D joystickTexture;

	public Texture2D atesTexture;

	public Texture2D pauseTexture;

	public Texture2D bulletTexture;

	public int id;

	[NonSerialized]
	public static int Hiz;

	public int joystickEbat;

	public int hareketAlaniYaricap;

	/// <summary>
	/// Pause menus are found each frame under the controller's first child: Menu (child 9) is used
	/// when DMenu is off, and PMenu (child 2) when it is on.
	/// </summary>
	private Transform Menu;

	private Transform PMenu;

	/// <summary>
	/// Joystick size and movement radius in pixels as actually used, settled in Start from either
	/// the pixel or the percentage settings.
	/// </summary>
	private int joystickEbatUsage;

	private int hareketAlaniYaricapUsage;

	private string Yazi;

	public Font YaziTipi;

	public Font YaziTipi2;

	public float joystickEbatYuzde;

	public float hareketAlaniYaricapYuzde;

	public bool DMenu;

	/// <summary>
	/// Tutorial step, stored under Etap: steps 0 to 2 show tips and step 3 ends the tutorial.
	/// </summary>
	[NonSerialized]
	public static int Etap;

	public bool Tuto;

	public HareketModu hareketEkseni;

	public ReferansNoktasi referansNoktasi;

	public bool yuzdeSistemiKullanEbat;

	public bool yuzdeEbatYatayMi;

	public bool yuzdeSistemiKullanUzaklik;

	public bool dinamikKonumlandir;

	public int yatayBoslukPixel;

	public int dikeyBoslukPixel;

	public float yatayBoslukYuzde;

	public float dikeyBoslukYuzde;

	public bool MOyunu;

	/// <summary>
	/// Built in real screen pixels with a top-left origin, unlike the fire and pause rects, which
	/// are in the 1024x600 layout.
	/// </summary>
	public Rect joystickRect;

	/// <summary>
	/// Where the knob is drawn; it follows the finger while dragging and snaps back to joystickRect
	/// on release.
	/// </summary>
	private Rect joystickGorunumRect;

	/// <summary>
	/// Joystick centre in top-left-origin pixels; sonuc is measured from this point.
	/// </summary>
	private Vector2 merkezNoktasi;

	public Rect atesRect;

	public Rect pauseRect;

	public Rect zorlukRect;

	public Rect bulletRect;

	public Rect byaziRect;

	private string ZYazi;

	private float gorunurluk;

	/// <summary>
	/// fingerId of the touch that drives the joystick, or -1 when there is none.
	/// </summary>
	private int parmakId;

	/// <summary>
	/// Fire cooldown in seconds: firing sets it to 1 and Update counts it down, so there is at most
	/// one shot per second.
	/// </summary>
	private float ASaniye;

	private float sWidth;

	private float guiRatio;

	private Vector3 GUIsF;

	public float native_width;

	public float native_height;

	[HideInInspector]
	public Vector2 sonuc;

	/// <summary>
	/// Ratios of the screen to a 1024x600 layout, recomputed each Update. Touch points are divided
	/// by them to test against the layout-space rects, and OnGUI scales by them.
	/// </summary>
	public float rx;

	public float ry;

	/// <summary>
	/// Inspector defaults: a 128-pixel joystick and radius, 15 percent alternatives, and percentage
	/// spacing switched on.
	/// </summary>
	public Kontroll()
	{
		joystickEbat = 128;
		hareketAlaniYaricap = 128;
		joystickEbatYuzde = 15f;
		hareketAlaniYaricapYuzde = 15f;
		yuzdeSistemiKullanUzaklik = true;
		yatayBoslukPixel = 128;
		dikeyBoslukPixel = 128;
		yatayBoslukYuzde = 15f;
		dikeyBoslukYuzde = 15f;
		gorunurluk = 1f;
		parmakId = -1;
		native_width = 1920f;
		native_height = 1080f;
		sonuc = Vector2.zero;
	}

	static Kontroll()
	{
	}

	/// <summary>
	/// Computes the fixed joystick layout only once, so a later change of screen size does not move
	/// it.
	/// </summary>
	public void Start()
	{
		if (!dinamikKonumlandir)
		{
			int ebat;
			int yaricap;
			if (yuzdeSistemiKullanEbat)
			{
				if (yuzdeEbatYatayMi)
				{
					// Example: a 1280-pixel-wide screen at 15 percent gives ebat = 192.
					ebat = (int)(Screen.width * joystickEbatYuzde / 100f);
					yaricap = (int)(Screen.width * hareketAlaniYaricapYuzde / 100f);
				}
				else
				{
					ebat = (int)(Screen.height * joystickEbatYuzde / 100f);
					yaricap = (int)(Screen.height * hareketAlaniYaricapYuzde / 100f);
				}
			}
			else
			{
				ebat = joystickEbat;
				yaricap = hareketAlaniYaricap;
			}
			int yatayBosluk;
			int dikeyBosluk;
			if (yuzdeSistemiKullanUzaklik)
			{
				yatayBosluk = (int)(Screen.width * yatayBoslukYuzde / 100f);
				dikeyBosluk = (int)(Screen.height * dikeyBoslukYuzde / 100f);
			}
			else
			{
				yatayBosluk = yatayBoslukPixel;
				dikeyBosluk = dikeyBoslukPixel;
			}
			// The reference corner chooses the anchor. Rect y counts from the top, so the bottom
			// cases subtract spacing and size from the screen height; for example, height 720,
			// spacing 108 and size 192 give y = 420.
			if (referansNoktasi == ReferansNoktasi.SolAlt)
			{
				joystickRect = new Rect(yatayBosluk, Screen.height - dikeyBosluk - ebat, ebat, ebat);
			}
			else if (referansNoktasi == ReferansNoktasi.SolUst)
			{
				joystickRect = new Rect(yatayBosluk, dikeyBosluk, ebat, ebat);
			}
			else if (referansNoktasi == ReferansNoktasi.SagAlt)
			{
				joystickRect = new Rect(Screen.width - yatayBosluk - ebat, Screen.height - dikeyBosluk - ebat, ebat, ebat);
			}
			else
			{
				joystickRect = new Rect(Screen.width - yatayBosluk - ebat, dikeyBosluk, ebat, ebat);
			}
			joystickGorunumRect = joystickRect;
			// ebat is halved in integer division, so an odd size puts the centre half a pixel up
			// and to the left.
			merkezNoktasi = new Vector2(joystickRect.x + ebat / 2, joystickRect.y + ebat / 2);
			joystickEbatUsage = ebat;
			hareketAlaniYaricapUsage = yaricap;
		}
		else
		{
			// In dynamic mode only the sizes are settled here; the rectangle is built in Update
			// when a finger touches down.
			joystickEbatUsage = joystickEbat;
			hareketAlaniYaricapUsage = hareketAlaniYaricap;
			joystickGorunumRect = default(Rect);
		}
	}

	public void Update()
	{
		float minHiz = 0.2f;
		// Re-reads the step and the language from PlayerPrefs each frame. Etap increments from
		// touches therefore last only when OnGUI saves them during the tutorial.
		Etap = PlayerPrefs.GetInt("Etap");
		DilHerZaman.Dil = PlayerPrefs.GetInt("Dilim");
		// Button rects are in the 1024x600 layout space and are rebuilt every frame, overriding
		// any inspector values.
		atesRect = new Rect(800f, 400f, 150f, 150f);
		zorlukRect = new Rect(790f, 570f, 550f, 60f);
		bulletRect = new Rect(760f, 450f, 50f, 50f);
		byaziRect = new Rect(770f, 425f, 50f, 50f);
		pauseRect = new Rect(15f, 15f, 100f, 100f);
		Transform kamera = GameObject.Find("First Person Controller").transform.GetChild(0);
		rx = Screen.width / 1024f;
		ry = Screen.height / 600f;
		if (Hiz <= minHiz)
		{
			Hiz = (int)minHiz;
		}
		// Joystick deflection turns kamera: pushing up lowers pitch and pushing right adds
		// yaw, at half a degree per frame per unit of sonuc.
		kamera.localEulerAngles = kamera.localEulerAngles + new Vector3(-sonuc.y / 2f, sonuc.x / 2f);
		// W/S change pitch and A/D change yaw by half a degree per frame, the same way the
		// joystick does.
		if (Input.GetKey(KeyCode.W))
		{
			kamera.localEulerAngles = kamera.localEulerAngles + new Vector3(-0.5f, 0f);
		}
		if (Input.GetKey(KeyCode.A))
		{
			kamera.localEulerAngles = kamera.localEulerAngles + new Vector3(0f, -0.5f);
		}
		if (Input.GetKey(KeyCode.D))
		{
			kamera.localEulerAngles = kamera.localEulerAngles + new Vector3(0f, 0.5f);
		}
		if (Input.GetKey(KeyCode.S))
		{
			kamera.localEulerAngles = kamera.localEulerAngles + new Vector3(0.5f, 0f);
		}
		// Space fires like the fire button, keeps to the one-second cooldown and also advances
		// Etap.
		if (Input.GetKey(KeyCode.Space) && ASaniye <= 0f)
		{
			Ates.SagaAl = true;
			Etap = Etap + 1;
			Ates.Atesle = true;
			ASaniye = 1f;
		}
		// Euler angles read back in the 0 to 360 range. A value just past a limit is pulled back
		// to that limit: yaw in the 47 to 60 or 300 to 315 bands, pitch in the 290 to 309 or 50 to
		// 80 bands. For example, a yaw of 52 becomes 47.
		if (kamera.localEulerAngles.y > 47f && kamera.localEulerAngles.y < 60f)
		{
			int sinirY1 = 47;
			Vector3 localEulerAngles = kamera.localEulerAngles;
			localEulerAngles.y = sinirY1;
			kamera.localEulerAngles = localEulerAngles;
		}
		if (kamera.localEulerAngles.y < 315f && kamera.localEulerAngles.y > 300f)
		{
			int sinirY2 = 315;
			Vector3 localEulerAngles = kamera.localEulerAngles;
			localEulerAngles.y = sinirY2;
			kamera.localEulerAngles = localEulerAngles;
		}
		if (kamera.localEulerAngles.x < 309f && kamera.localEulerAngles.x > 290f)
		{
			int sinirX1 = 309;
			Vector3 localEulerAngles = kamera.localEulerAngles;
			localEulerAngles.x = sinirX1;
			kamera.localEulerAngles = localEulerAngles;
		}
		if (kamera.localEulerAngles.x > 50f && kamera.localEulerAngles.x < 80f)
		{
			int sinirX2 = 50;
			Vector3 localEulerAngles = kamera.localEulerAngles;
			localEulerAngles.x = sinirX2;
			kamera.localEulerAngles = localEulerAngles;
		}
		if (!DMenu)
		{
			Menu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(9);
		}
		if (DMenu == true)
		{
			PMenu = GameObject.Find("First Person Controller").transform.GetChild(0).GetChild(2);
		}
		// A saved step 3 ends the tutorial here as well, so later runs start without it; a step
		// reached this frame is left for OnGUI to finish and save.
		if (PlayerPrefs.GetInt("Etap") == 3)
		{
			Tuto = false;
		}
		// Records whether the joystick finger is seen this frame; if it is not, the joystick
		// resets after the loop.
		bool dokunuldu = false;
		ASaniye -= 1f * Time.deltaTime;
		int i = 0;
		Touch[] touches = Input.touches;
		int dokunmaSayisi = touches.Length;
		while (i < dokunmaSayisi)
		{
			// A new touch can only claim the joystick. Fire and pause are checked only for touches
			// in other phases, so a press must last past its first frame to count.
			if (touches[i].phase == TouchPhase.Began)
			{
				if (dinamikKonumlandir)
				{
					// Touch positions have a bottom-left origin, so y is flipped to match the GUI
					// rects.
					if (JoystickOlusturulsunMu(new Vector2(touches[i].position.x, Screen.height - touches[i].position.y)))
					{
						parmakId = touches[i].fingerId;
						dokunuldu = true;
						// Centres the new joystick on the touch point.
						joystickRect = new Rect(touches[i].position.x - joystickEbatUsage / 2, Screen.height - touches[i].position.y - joystickEbatUsage / 2, joystickEbatUsage, joystickEbatUsage);
						joystickGorunumRect = joystickRect;
						merkezNoktasi = new Vector2(touches[i].position.x, joystickRect.y + joystickEbatUsage / 2);
					}
				}
				else if (joystickRect.Contains(new Vector2(touches[i].position.x, Screen.height - touches[i].position.y)))
				{
					// A fixed joystick is claimed only by a touch that starts inside its rect, and
					// the knob jumps there at once.
					parmakId = touches[i].fingerId;
					JoystickKimildat(touches[i].position);
					dokunuldu = true;
				}
			}
			else if (atesRect.Contains(new Vector2(touches[i].position.x / rx, (Screen.height - touches[i].position.y) / ry)))
			{
				// The fire button is ignored while the tutorial runs and during the cooldown.
				if (!Tuto && ASaniye <= 0f)
				{
					Ates.SagaAl = true;
					Ates.Atesle = true;
					ASaniye = 1f;
				}
			}
			else if (pauseRect.Contains(new Vector2(touches[i].position.x / rx, (Screen.height - touches[i].position.y) / ry)))
			{
				// Pausing shows the chosen menu and deactivates this object, which stops its
				// Update and OnGUI until something reactivates it.
				if (!DMenu)
				{
					Menu.active = true;
				}
				else
				{
					PMenu.active = true;
				}
				gameObject.active = false;
			}
			// Lifting a finger inside the fire button clears Ates.Atesle.
			if (touches[i].phase == TouchPhase.Ended && atesRect.Contains(new Vector2(touches[i].position.x / rx, (Screen.height - touches[i].position.y) / ry)))
			{
				Ates.Atesle = false;
			}
			// Every finger lift advances Etap, which is how each tutorial tip is dismissed. An
			// ending touch never counts as the joystick finger, so lifting it leaves dokunuldu
			// false and resets the joystick.
			if (touches[i].phase == TouchPhase.Ended)
			{
				Etap++;
			}
			else if (parmakId == touches[i].fingerId)
			{
				dokunuldu = true;
				// A joystick touch that is held still keeps the joystick held without moving the
				// knob.
				if (touches[i].phase == TouchPhase.Moved)
				{
					JoystickKimildat(touches[i].position);
				}
			}
			i++;
		}
		// If no joystick finger was seen this frame, this releases the finger id, zeroes the
		// deflection and returns the knob to its base.
		if (!dokunuldu)
		{
			parmakId = -1;
			sonuc = Vector2.zero;
			joystickGorunumRect = joystickRect;
		}
	}

	/// <summary>
	/// Moves the knob to a touch point and sets sonuc from its offset to merkezNoktasi over the
	/// radius. y is flipped to top-left, or pinned to the centre in SadeceX mode, and x is pinned
	/// in SadeceY mode. Example: with radius 128 and centre (200, 500), a touch at GUI (264, 436)
	/// gives sonuc (0.5, 0.5), and y is negated so that up is positive.
	/// </summary>
	public void JoystickKimildat(Vector2 pozisyon)
	{
		if (hareketEkseni == HareketModu.SadeceX)
		{
			pozisyon.y = merkezNoktasi.y;
		}
		else
		{
			pozisyon.y = Screen.height - pozisyon.y;
		}
		if (hareketEkseni == HareketModu.SadeceY)
		{
			pozisyon.x = merkezNoktasi.x;
		}
		joystickGorunumRect.x = pozisyon.x - joystickEbatUsage / 2;
		joystickGorunumRect.y = pozisyon.y - joystickEbatUsage / 2;
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricapUsage, -(pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricapUsage);
	}

	/// <summary>
	/// Decides whether a touch may create a dynamic joystick: id 0 takes the left half of the
	/// screen, id 1 the right half, and any other id never. A touch exactly on the midline belongs
	/// to neither.
	/// </summary>
	public bool JoystickOlusturulsunMu(Vector2 pozisyon)
	{
		bool result;
		if (id != 0)
		{
			result = id == 1 && pozisyon.x > Screen.width / 2;
		}
		else
		{
			result = pozisyon.x < Screen.width / 2;
		}
		return result;
	}

	public void Awake()
	{
		sWidth = Screen.width;
		guiRatio = sWidth / native_width;
		GUIsF = new Vector3(guiRatio, guiRatio, 1f);
	}

	public void OnGUI()
	{
		// Scales all GUI drawing from the 1024x600 layout to the real screen, matching the
		// division of touch points by rx and ry in Update.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));
		print(GUI.matrix);
		// Tutorial steps 0 to 2 each draw one tip in the current language, and step 1 also shows
		// the fire button. Every step saves Etap, so progress survives restarts and the next
		// Update reads it back.
		if (Tuto == true)
		{
			if (Etap == 0)
			{
				GUI.skin.font = YaziTipi;
				if (DilHerZaman.Dil == 0)
				{
					Yazi = " \n \n \n Tip 1 : Left the area \n to look around. \n Drag your finger.";
				}
				if (DilHerZaman.Dil == 1)
				{
					Yazi = " \n \n \n Ipucu 1 : Sol alan \n etrafa bakmak icindir. \n Parmaginizi surukleyin.";
				}
				GUI.Box(new Rect(500f, 0f, 550f, 700f), string.Empty + Yazi);
				PlayerPrefs.SetInt("Etap", Etap);
			}
			if (Etap == 1)
			{
				GUI.skin.font = YaziTipi;
				if (DilHerZaman.Dil == 0)
				{
					Yazi = " \n \n \n Tip 2 : Button located in the \n right area, allows you \n to shoot. Click the button \n to fire.";
				}
				if (DilHerZaman.Dil == 1)
				{
					Yazi = " \n \n \n Ipucu 2 : Sag alanda yer \n alan buton ates etmek icindir. \n Ates etmek icin butona \n tiklayiniz.";
				}
				GUI.DrawTexture(atesRect, atesTexture);
				GUI.Box(new Rect(0f, 0f, 550f, 700f), string.Empty + Yazi);
				PlayerPrefs.SetInt("Etap", Etap);
			}
			if (Etap == 2)
			{
				GUI.skin.font = YaziTipi;
				if (DilHerZaman.Dil == 0)
				{
					Yazi = " \n \n \n Tip 3 : The level of your \n play text in the right area, \n shows the difficulty \n compared to bullets.";
				}
				if (DilHerZaman.Dil == 1)
				{
					Yazi = " \n \n \n Ipucu 3 : Sag alanda \n bulunan yazi \n oynadiginiz levelin, \n merminize oranla zorlugunu \n gosterir.";
				}
				GUI.Box(new Rect(0f, 0f, 550f, 700f), string.Empty + Yazi);
				PlayerPrefs.SetInt("Etap", Etap);
			}
			// Step 3 ends the tutorial, sets Ates.Mermi to 2 and saves the step, so Update turns
			// the tutorial off on later runs.
			if (Etap == 3)
			{
				Ates.Mermi = 2;
				Tuto = false;
				PlayerPrefs.SetInt("Etap", Etap);
			}
		}
		// Outside the tutorial, draws the bullet count from Ates.Mermi, the joystick knob and the
		// fire, pause and bullet icons.
		if (!Tuto)
		{
			GUI.skin.font = YaziTipi;
			GUI.Label(byaziRect, string.Empty + Ates.Mermi);
			GUI.DrawTexture(new Rect(joystickGorunumRect.x / rx, joystickGorunumRect.y / ry, joystickGorunumRect.width / rx, joystickGorunumRect.height / ry), joystickTexture);
			GUI.DrawTexture(atesRect, atesTexture);
			GUI.DrawTexture(pauseRect, pauseTexture);
			GUI.DrawTexture(bulletRect, bulletTexture);
		}
	}

	public void Main()
	{
	}
}
