/// <summary>
/// Exercises the game's menu, shape, number, laser, soldier, chase, distance, texture-scan and
/// small-effect scripts through Sahne. Each test builds a scene from named objects with Add, steps
/// it with Host.Frame, Run and Click, and asserts on what is active, on Time.timeScale and on
/// static fields. Those static fields, such as Saniye.saniye, Spawner.Deger and Menu.SeviyeDeger,
/// are read and written through the type, so a test sets the ones it relies on before building its
/// scene. Btn, Sekiller, Lazer and Tut are shared builders. Lazer wires a laser-round type by
/// reflection, so Atesleme and Atesleme1 go through the same setup.
/// </summary>
public class MiniGameTests : Sahne
{
	/// <summary>
	/// Adds a Menu named name and lets flag set the one switch that decides what a click does. It
	/// then wires every panel field to its object, so each button shares the same panels. Only Ana
	/// and dk are built active; the other panels start hidden.
	/// </summary>
	Menu Btn(string name, Action<Menu> flag) => Add<Menu>(name, m =>
	{
		flag(m);
		(m.modmenu, m.Bmenu, m.HesapMenu, m.Anamenu, m.BKOYUN, m.YTAYDIK, m.dk) =
			(T("mod", false), T("B", false), T("Hesap", false), T("Ana"), T("BKOYUN", false), T("YTAYDIK", false), T("dk"));
	});

	[Fact]
	public void ShapeGameMenus()
	{
		Btn("Play", m => m.play = true);
		Btn("Buyuk", m => m.Buyuktur = true);
		Btn("HesapB", m => m.Hesap = true);
		Btn("Back", m => m.back = true);
		Btn("Easy2", m => m.Easy2 = true);
		Btn("Kolay", m => m.Kolay = true);
		// The first frame is expected to stop time (timeScale 0) while the menus are up; time
		// resumes only after a level is picked in the Easy2 step.
		Host.Frame();
		Assert.Equal(0, Time.timeScale);
		Click("Play");
		Assert.True(On("mod"));
		Assert.False(On("Ana"));
		Click("Buyuk");
		Assert.True(On("B"));
		Assert.False(On("mod"));
		Click("Back");
		Assert.True(On("mod"));
		Assert.False(On("B"));
		Click("HesapB");
		Assert.True(On("Hesap"));
		Click("Easy2");
		// Easy2 stores level 2 in the static Menu.SeviyeDeger, which
		// NumberGameRightAnswerGoesOnWrongLoses also drives directly.
		Assert.Equal(2, Menu.SeviyeDeger);
		Assert.True(On("BKOYUN"));
		Assert.False(On("dk"));
		Assert.Equal(1, Time.timeScale);
		Click("Kolay");
		Assert.True(On("YTAYDIK"));
	}

	/// <summary>
	/// Builds a Spawner for the shape game with either Kolay or Orta set, never both, and runs one
	/// frame so it picks and shows a shape. Easy mode uses the three shape objects and buttons;
	/// medium mode uses Yazi and the six Tik targets.
	/// </summary>
	Spawner Sekiller(bool kolay)
	{
		var s = Add<Spawner>("Spawner", s =>
		{
			(s.Kolay, s.Orta, s.Yazi, s.Butonlar) = (kolay, !kolay, Add<TextMesh>("Yazi"), T("Butonlar"));
			(s.Yatay, s.Dik, s.Nokta, s.Buton1, s.Buton2, s.Buton3) = (T("Yatay"), T("Dik"), T("Nokta"), T("Butonlar/1"), T("Butonlar/2"), T("Butonlar/3"));
			(s.TikYatay, s.TikDik, s.TikNokta, s.TikYatay2, s.TikDik2, s.TikNokta2) = (T("Tik/Y"), T("Tik/D"), T("Tik/N"), T("Tik/Y2"), T("Tik/D2"), T("Tik/N2"));
		});
		Host.Frame();
		return s;
	}

	/// <summary>
	/// Order matters: index i here matches Spawner.Deger - 1, so Deger 1 is Yatay, 2 is Dik and 3
	/// is Nokta.
	/// </summary>
	static readonly string[] Sekil = { "Yatay", "Dik", "Nokta" };

	[Fact]
	public void RightShapeGoesOnWrongShapeOrTimeLosesAndRestartResumes()
	{
		(Saniye.saniye, Saniye.Kaybettin, Saniye.Lele) = (2, false, false);
		// The timer's statics are set to 2 seconds and not-lost before the Saniye is added,
		// because they are static and would otherwise carry over from another test.
		Add<Saniye>("Saniye", s => s.kaybet = T("kaybet", false));
		Sekiller(true);
		foreach (var (ad, i) in Sekil.Select((a, i) => (a, i)))
			Add<DegerSec>("Sec" + ad, d => (d.Yatay, d.Dik, d.Nokta) = (i == 0, i == 1, i == 2));
		// Exactly one shape may be shown at a time, and it must be the one Spawner.Deger names.
		Assert.Equal(1, Sekil.Count(On));
		Assert.True(On(Sekil[Spawner.Deger - 1]));
		Assert.Contains("HorizontalScrollbar", Host.Gui[0]);
		Run(1);
		Click("Sec" + Sekil[Spawner.Deger - 1]);
		// The timer started at 2 and one second was run, so a correct pick is expected to leave
		// 1.5 seconds.
		Assert.Equal(1.5f, Saniye.saniye);
		Host.Frame();
		Assert.True(On(Sekil[Spawner.Deger - 1]));
		// Deger % 3 always names a different shape than the one shown: Deger 1 gives index 1
		// (Dik), 2 gives index 2 (Nokta), 3 gives index 0 (Yatay).
		Click("Sec" + Sekil[Spawner.Deger % 3]);
		Host.Frame();
		Assert.True(On("kaybet"));
		Assert.Equal(0, Time.timeScale);

		// Restart is added only now, after the loss, and the test then checks that it clears
		// kaybet, restores timeScale 1 and lets the 2-second timer run out again.
		Btn("Restart", m => m.Restart = true);
		Click("Restart");
		Host.Frame();
		Assert.False(On("kaybet"));
		Assert.Equal(1, Time.timeScale);
		Run(2);
		Assert.True(On("kaybet"));
	}

	[Fact]
	public void MediumShowsTheWordAndTwoTargets()
	{
		Sekiller(false);
		Assert.True(On("Yazi"));
		Assert.False(On("Butonlar"));
		Assert.EndsWith("Tıkla", Text("Yazi"));
		// Medium mode must show exactly two of the six Tik targets.
		Assert.Equal(2, new[] { "Y", "D", "N", "Y2", "D2", "N2" }.Count(t => On("Tik/" + t)));
	}

	[Fact]
	public void NumberGameRightAnswerGoesOnWrongLoses()
	{
		// The four TextMesh objects must exist before SayilariSec is added, because its setup
		// looks them up with Host.Find.
		foreach (var s in new[] { "Sol", "Sol2", "Sag", "Sag2" }) Add<TextMesh>(s);
		Add<SayilariSec>("Sayilar", s => (s.SolYazi, s.SolYazi2, s.SagYazi, s.SagYazi2) =
			(Host.Find("Sol").GetComponent<TextMesh>(), Host.Find("Sol2").GetComponent<TextMesh>(), Host.Find("Sag").GetComponent<TextMesh>(), Host.Find("Sag2").GetComponent<TextMesh>()));
		Add<SecBakalim>("Kucuk", b => b.Kucuktur = true);
		Add<SecBakalim>("Buyuk", b => b.Buyuktur = true);
		// Runs four turns at each of levels 1 to 3. Setting SayiDegistir asks for new numbers, and
		// two frames are run so the texts show them before the values are overwritten.
		for (int seviye = 1; seviye <= 3; seviye++)
			for (int tur = 0; tur < 4; tur++)
			{
				Menu.SeviyeDeger = seviye;
				SayilariSec.SayiDegistir = true;
				Run(2 / 30.0);
				Assert.Equal(SayilariSec.SolDeger.ToString(), Text("Sol"));
				Assert.Equal(SayilariSec.SagDeger2.ToString(), Text("Sag2"));
				// Left below right on turns 0 and 3; Kucuk on even turns: turns 0 and 1 answer right.
				(SayilariSec.SolDeger, SayilariSec.Toplam2, SayilariSec.SagDeger, SayilariSec.Toplam) = tur is 1 or 2 ? (20, 20, 10, 10) : (10, 10, 20, 20);
				(Saniye.saniye, Saniye.Kaybettin) = (0.5f, false);
				Click(tur % 2 == 0 ? "Kucuk" : "Buyuk");
				Assert.Equal(tur >= 2, Saniye.Kaybettin);
				// A wrong answer leaves the 0.5 set above. A right answer resets the timer, to 3
				// at level 3 and to 2 at levels 1 and 2. For example, turn 1 at level 3 expects 3.
				Assert.Equal(tur >= 2 ? 0.5f : seviye == 3 ? 3 : 2, Saniye.saniye);
				// SayiDegistir is expected to be set again only after a right answer, to ask for
				// the next pair.
				Assert.Equal(tur < 2, SayilariSec.SayiDegistir);
			}
	}

	/// <summary>
	/// Builds a laser round for the given type: a 3-second GercekSaniye, a target of 2, a Restart
	/// and the text objects. Restart.Yeniden and timeScale are reset first, because both are
	/// static.
	/// </summary>
	void Lazer(Type atesleme)
	{
		(Restart.Yeniden, Time.timeScale) = (false, 1);
		Add<GercekSaniye>("Sure", g => g.Sure = 3);
		Add<BolumdeOlacaklar>("Hedef", b => b.Hedef = 2);
		Add<Restart>("Restart");
		foreach (var y in new[] { "Yazi", "Yazi2", "Yazi3", "P1", "P2" }) Add<TextMesh>(y);
		Host.Add(Go("Oyun"), atesleme, c =>
		{
			// Pairs each field name with the object it gets. Puan1 and Puan2 map to P1 and P2;
			// every other field maps to the object of the same name.
			foreach (var (k, v) in new[] { ("Lazer", "Lazer"), ("Lazer2", "Lazer2"), ("Menu", "Menu"), ("KMenu", "KMenu"), ("Yazi", "Yazi"), ("Yazi2", "Yazi2"), ("Yazi3", "Yazi3"), ("Puan1", "P1"), ("Puan2", "P2") })
			{
				// f is null when the type lacks that field, and the null-conditional call then
				// skips it. This lets Atesleme, which may lack Lazer2 or the score texts, share
				// this table.
				var f = atesleme.GetField(k);
				f?.SetValue(c, f.FieldType == typeof(TextMesh) ? Host.Find(v).GetComponent<TextMesh>() : T(v, false));
			}
		});
		Host.Frame();
		// Presses and releases the Restart object with a frame between the two, so the round
		// starts the way a tap would start it.
		Host.Mouse(Host.Find("Restart"), "OnMouseDown");
		Host.Frame();
		Host.Mouse(Host.Find("Restart"), "OnMouseUp");
	}

	/// <summary>
	/// Holds the mouse at x, y 300 for the given seconds, then releases it and runs one more frame
	/// so the release is handled.
	/// </summary>
	static void Tut(float x, double saniye)
	{
		Input.SetMouse(x, 300, true);
		Run(saniye);
		Input.SetMouse(x, 300, false);
		Host.Frame();
	}

	[Fact]
	public void LaserRoundWonPastZeroAndLostOnTime()
	{
		(Atesleme.TersineDondu, Atesleme.BasmaIptal, Atesleme.Saniye) = (false, false, 0);
		Lazer(typeof(Atesleme));
		// ToplamSaniye starts from Hedef 2 and GSaniye from Sure 3; both are compared to one
		// decimal place.
		Assert.Equal(2, Atesleme.ToplamSaniye, 1);
		Assert.Equal(3f, GercekSaniye.GSaniye, 1);
		Input.SetMouse(500, 300, true);
		Run(1);
		Assert.True(On("Lazer") && On("Yazi"));
		Assert.StartsWith("+0.9", Text("Yazi"));
		Input.SetMouse(500, 300, false);
		Host.Frame();
		Assert.False(On("Lazer"));
		// One second of holding takes the remaining time from 2 to 1.
		Assert.Equal(1, Atesleme.ToplamSaniye, 1);
		Assert.Equal(Color.white, Host.Find("Yazi2").GetComponent<TextMesh>().color);
		// Holding 1.2 more seconds takes the count past zero, to about -0.2, which flips
		// TersineDondu and turns Yazi2 green.
		Tut(500, 1.2);
		Assert.Equal(Color.green, Host.Find("Yazi2").GetComponent<TextMesh>().color);
		Assert.True(Atesleme.TersineDondu);
		Run(1);
		Assert.True(On("Menu"));
		Assert.False(On("KMenu"));
		Assert.True(Atesleme.Puan > 0);
		Assert.Equal(0, Time.timeScale);

		Host.Reset();
		Lazer(typeof(Atesleme));
		// In the second round only 0.5 of the 2 seconds is used, so the 3-second clock runs out
		// and the losing KMenu is expected instead of Menu.
		Tut(500, 0.5);
		Run(3);
		Assert.True(On("KMenu"));
		Assert.False(On("Menu"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TwoPlayersShareTheTarget()
	{
		(Atesleme1.TersineDondu, Atesleme1.BasmaIptal) = (false, false);
		Lazer(typeof(Atesleme1));
		Assert.Equal(2, Atesleme1.ToplamSaniye);
		// A press at x 100 drives the first player's laser only; x 900 below drives the second
		// player's laser.
		Input.SetMouse(100, 300, true);
		Run(0.6);
		Assert.True(On("Lazer"));
		Assert.False(On("Lazer2"));
		Assert.NotEqual("0", Text("P1"));
		Assert.Equal("0", Text("P2"));
		Input.SetMouse(100, 300, false);
		Host.Frame();
		// 2 - 0.6 seconds of holding leaves 1.4, checked to two decimal places.
		Assert.Equal(1.4f, Atesleme1.ToplamSaniye, 2);
		Tut(900, 2);
		Assert.NotEqual("0", Text("P2"));
		Assert.True(On("Menu"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void DoublePointLastsFiveSecondsAndCanComeAgain()
	{
		foreach (var atesleme in new[] { typeof(Atesleme), typeof(Atesleme1) })
		{
			Host.Reset();
			Lazer(atesleme);
			// GSaniye is raised to 30 so the round cannot time out during the roughly 5.6 seconds
			// run below.
			GercekSaniye.GSaniye = 30;
			var hesaplama = atesleme.GetField("Hesaplama");
			// Setting Hesaplama to 1 starts the double-point window. After 4.9 seconds it is still
			// counting, and by 5.1 seconds Hesaplama has dropped back to 0.
			hesaplama.SetValue(null, 1);
			Run(4.9);
			Assert.True((bool)atesleme.GetField("SaymayaBasla2").GetValue(null));
			Run(0.2);
			Assert.Equal(0, hesaplama.GetValue(null));
			// A second window started after the first one has ended must last at least 0.5
			// seconds.
			hesaplama.SetValue(null, 1);
			Run(0.5);
			Assert.Equal(1, hesaplama.GetValue(null));
		}
	}

	[Fact]
	public void LaserMenu()
	{
		// resDeger is set to 3 first; after Geri, reading the pref with default 3 must give 0, so
		// the 0 has to come from Geri.
		RestartHerZaman.resDeger = 3;
		Add<Animation>("Ayar");
		Add<Animation>("Kredi");
		// Same pattern as Btn: flag picks the action, and every LMenu shares the panel and
		// animation fields.
		LMenu L(string name, Action<LMenu> flag) => Add<LMenu>(name, l =>
		{
			flag(l);
			(l.Tek, l.Cift, l.Menum, l.PMenu, l.setting, l.setting2, l.credit, l.credit2) =
				(T("Tek", false), T("Cift", false), T("Menum"), T("PMenu", false), T("Ayar"), T("Ayar2", false), T("Kredi"), T("Kredi2", false));
		});
		L("Single", l => l.Single = true);
		L("Multi", l => l.Multi = true);
		L("Geri", l => l.MenuyeGit = true);
		L("Pause", l => l.pause = true);
		L("Sett", l => l.Sett = true);
		L("Cred", l => l.Cred = true);
		Click("Single");
		Assert.True(On("Tek"));
		Assert.False(On("Menum"));
		Click("Geri");
		Assert.True(On("Menum"));
		Assert.False(On("Tek"));
		Assert.Equal(0, PlayerPrefs.GetInt("resDeger", 3));
		Click("Multi");
		Assert.True(On("Cift"));
		Host.Mouse(Host.Find("Sett"), "OnMouseDown");
		// RGetir is expected to be set only while Sett is held down and cleared on release.
		Assert.True(OylesineAD.RGetir);
		Host.Mouse(Host.Find("Sett"), "OnMouseUp");
		Assert.False(OylesineAD.RGetir);
		Assert.Equal("yukari", Host.Find("Ayar").animation.playing);
		Assert.True(On("Ayar2"));
		// A second click on Sett plays the reverse animation and hides Ayar2 again.
		Click("Sett");
		Assert.Equal("asagi", Host.Find("Ayar").animation.playing);
		Assert.False(On("Ayar2"));
		Click("Cred");
		Assert.Equal("yukari2", Host.Find("Kredi").animation.playing);
		Click("Pause");
		Assert.True(On("PMenu"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void SoldiersWalkToTheirEnemyAndAttack()
	{
		T("Dusman").position = new Vector3(10, 0, 0);
		T("Asker1").position = new Vector3(-5, 0, 0);
		foreach (var a in new[] { "Kotu", "Iyi" }) { Add<NavMeshAgent>(a); Add<Animation>(a); }
		Add<DusmaniniSec>("Kotu");
		Add<IyilereSaldir>("Iyi");
		// One frame is enough for each side to turn toward its enemy and pick its target. The
		// expected yaw values, 90.8 and 281, are compared to two decimal places.
		Host.Frame();
		Assert.Equal(90.8f, T("Kotu").eulerAngles.y, 2);
		Assert.Equal(281f, T("Iyi").eulerAngles.y, 2);
		// After that frame no object named Dusman is found, while Doldu and IDoldu are found.
		Assert.Null(GameObject.Find("Dusman"));
		Assert.NotNull(GameObject.Find("Doldu"));
		Assert.NotNull(GameObject.Find("IDoldu"));
		Assert.Equal("Yurunme", Host.Find("Kotu").animation.playing);
		Run(1);
		Assert.Equal("Yurunme", Host.Find("Kotu").animation.playing);
		Assert.Equal("Ksaldiri", Host.Find("Iyi").animation.playing);
		Assert.False(Host.Find("Iyi").GetComponent<NavMeshAgent>().enabled);
		Run(2);
		Assert.Equal("Ksaldiri", Host.Find("Kotu").animation.playing);
		// Kotu starts at x 0 and Dusman is at x 10, so after three seconds Kotu is expected to
		// have stopped at about x 8, short of Dusman, and to be attacking.
		Assert.True(T("Kotu").position.x > 7.9f && T("Kotu").position.x < 8.2f);
	}

	[Fact]
	public void TriggerNamesTheSpotWhileACharacterIsIn()
	{
		Add<BoxCollider>("Yer", b => b.isTrigger = true);
		Add<Dolcak>("Yer");
		// The character starts at z 5, clear of the trigger at the origin. It then moves in and
		// out of the trigger, and the test checks the spot's name at each stage.
		T("Karakter").position = new Vector3(0, 0, 5);
		Add<BoxCollider>("Karakter").tag = "Karakter";
		Host.Frame();
		Assert.NotNull(GameObject.Find("Yer"));
		T("Karakter").position = Vector3.zero;
		Host.Frame();
		Assert.NotNull(GameObject.Find("Doldu"));
		T("Karakter").position = new Vector3(0, 0, 5);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Dusman"));
	}

	[Fact]
	public void CarChase()
	{
		// With YokOlsunmu set, the follower is expected to be gone after one frame.
		NavTakip.YokOlsunmu = true;
		Add<NavTakip>("Polis1");
		Host.Frame();
		Assert.Null(Host.Find("Polis1"));

		(NavTakip.YokOlsunmu, NavTakip.BuModDegil, MMTakip.OyunBasladi) = (false, true, true);
		// The chase target is the object named CAR(Clone); Polis2's agent must aim at its
		// position.
		T("CAR(Clone)").position = new Vector3(5, 0, 7);
		T("Hedef").position = new Vector3(-3, 0, 4);
		Add<NavMeshAgent>("Polis2");
		Add<NavTakip>("Polis2");
		T("Kamera").position = new Vector3(0, 9, 0);
		Add<MMTakip>("Kamera", m => m.carite = true);
		T("Harita").position = new Vector3(0, 2, 0);
		Add<MMTakip>("Harita", m => (m.Diger, m.yazmaliHedef) = (true, "Hedef"));
		Host.Frame();
		Assert.Equal(new Vector3(5, 0, 7).ToString(), Host.Find("Polis2").GetComponent<NavMeshAgent>().destination.ToString());
		Assert.True(T("Polis2").position.x > 0);
		// The Kamera follower takes the car's x and z and keeps its own height 9, giving (5, 9,
		// 7). Harita follows Hedef and keeps its y of 2, giving (-3, 2, 4).
		Assert.Equal(new Vector3(5, 9, 7).ToString(), T("Kamera").position.ToString());
		Assert.Equal(new Vector3(-3, 2, 4).ToString(), T("Harita").position.ToString());
	}

	[Fact]
	public void DistanceMarkersArePlacedWhereTheMouseRayHits()
	{
		var kamera = Add<Camera>("Kamera");
		kamera.tag = "MainCamera";
		T("Zemin").position = new Vector3(0, 0, 10);
		T("Zemin").localScale = new Vector3(20, 20, 1);
		Add<BoxCollider>("Zemin");
		T("B").position = new Vector3(3, 4, 0);
		var m = Add<MesafeOlcme>("Olcer", m => (m.obj, m.obj2, m.Bul1, m.Bul2) = (T("Isaret"), T("Isaret2"), T("A"), T("B")));
		Host.Frame();
		// A is never placed, so it stays at the origin, and B is at (3, 4, 0): the starting
		// distance is the 3-4-5 triangle's 5.
		Assert.Equal(5, m.Mesafe, 3);
		// Clicks at screen x, y 300 by holding the button for three frames, then releasing it and
		// running a frame.
		void Tikla(float x)
		{
			Input.SetMouse(x, 300, true);
			Run(3 / 30.0);
			Input.SetMouse(x, 300, false);
			Host.Frame();
		}
		Tikla(512);
		// Zemin is a box centred at z 10 with depth 1, so the ray from the camera meets its front
		// face at z 9.5.
		Assert.Equal(new Vector3(0, 0, 9.5f).ToString(), T("Isaret(Clone)").position.ToString());
		Assert.Null(GameObject.Find("A"));
		Assert.Null(GameObject.Find("Isaret2(Clone)"));
		// The first marker replaces A, so the distance is now from (0, 0, 9.5) to B.
		Assert.Equal(Vector3.Distance(new Vector3(0, 0, 9.5f), new Vector3(3, 4, 0)), m.Mesafe, 3);
		Tikla(700);
		var ikinci = GameObject.Find("Isaret2(Clone)").transform.position;
		Assert.Null(GameObject.Find("B"));
		Assert.True(ikinci.x > 1);
		// Both markers lie on the same face at the same height, so the distance reduces to the
		// second marker's x, and later to the difference of the two x values.
		Assert.Equal(ikinci.x, m.Mesafe, 3);
		Tikla(400);
		var birinci = GameObject.Find("Isaret(Clone)").transform.position;
		Assert.True(birinci.x < -1);
		Assert.Equal(ikinci.x - birinci.x, m.Mesafe, 3);
	}

	[Fact]
	public void TextureScanKeepsWhereTheColourMatches()
	{
		var k = Add<cubecreator>("Tara", c => (c.Resim, c.renk2) = (new Texture2D(4, 4), Color.red));
		Host.Frame();
		// The scan colour red is absent from the blank 4x4 texture, so no value is saved.
		// Switching to white makes it save D1 and D2.
		Assert.Null(k.KaydetDeger);
		Assert.Contains("Box (x:0.00, y:0.00, width:0.00, height:0.00) 4x4", Host.Gui);
		k.renk2 = Color.white;
		Host.Frame();
		Assert.Equal(k.D1, (float)k.KaydetDeger);
		Assert.Equal(k.D2, (float)k.KaydetDeger2);

		// The scan reads the texture at D1, D2 in pixels: a red stripe at x 330..335 is found at D1 333.
		Host.Reset();
		var resim = new Texture2D(1024, 2);
		// Paints both rows red from x 330 to 335 inclusive; the scan must then save D1.
		for (int x = 330; x <= 335; x++) { resim.SetPixel(x, 0, Color.red); resim.SetPixel(x, 1, Color.red); }
		k = Add<cubecreator>("Tara", c => (c.Resim, c.renk2) = (resim, Color.red));
		Host.Frame();
		Assert.Equal(k.D1, (float)k.KaydetDeger);
	}

	[Fact]
	public void SmallEffects()
	{
		Add<Renderer>("Arka");
		Add<bgRepeat>("Arka", b => b.scrollSpeed = 0.5f);
		Add<m>("Gemi", g => g.Hiz = 3);
		Add<Animation>("Uzay");
		Add<AnimOynat>("Uzay", a => a.Baska = true);
		Add<BirazdanAktifEt>("Sonra", b => b.Obje = T("Obje", false));
		Add<OnayliYokol>("Yokolan");
		// Yokol is static; false keeps Yokolan alive until it is set true near the end.
		OnayliYokol.Yokol = false;
		Host.Frame();
		Assert.False(On("Obje"));
		Assert.Equal("uzaygemisi", Host.Find("Uzay").animation.playing);
		// Halving timeScale tests that one of the scripts puts it back to 1 on the next frame.
		Time.timeScale = 0.5f;
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		Run(1);
		Assert.True(On("Obje") && On("Yokolan"));
		// The background offset must track elapsed time times scrollSpeed 0.5, to four decimal
		// places.
		Assert.Equal(Time.time * 0.5f, Host.Find("Arka").renderer.material.offset.x, 4);
		float x = T("Gemi").position.x;
		Assert.True(x > 2.5f);
		Run(4.5);
		// After 4.5 more seconds Gemi must have moved back below the x it reached in the first
		// second.
		Assert.True(T("Gemi").position.x < x);
		OnayliYokol.Yokol = true;
		Host.Frame();
		Assert.False(On("Yokolan"));
	}
}
