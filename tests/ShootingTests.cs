/// <summary>
/// Exercises the shooting game's scripts through Sahne: choosing a level and its map, view
/// controls, firing, targets, dart scoring, difficulty and its options menu, the level timers and
/// counters, and the end-of-level buttons. Tests build scenes with FPC, Add and Go, step them with
/// Host.Frame and Run, and send input through Input.SetKey, Input.SetMouse and Input.AddTouch.
/// Results are read from active objects, PlayerPrefs, Time.timeScale and static fields such as
/// Ates.Mermi and LevelZorlugu.GMemi. Those statics are shared across scripts, so each helper or
/// test sets the ones it relies on first. Seviye, Kontrol, Silah, Hedefler, Dart and Bitis build a
/// fresh scene for one script; Seviye and Bitis reset the host first.
/// </summary>
public class ShootingTests : Sahne
{
	/// <summary>
	/// Resets the host, stores ld as the "LD" pref, builds 20 hidden SiseMap maps and 10 each of
	/// AtisMap and DartMap, then runs 0.2 seconds so AsilDeger can choose one. Ates.SagaAl is
	/// cleared first so the test can see whether the level turns it on.
	/// </summary>
	void Seviye(int ld)
	{
		Host.Reset();
		FPC();
		Go(F + 4);
		PlayerPrefs.SetInt("LD", ld);
		for (int i = 0; i < 20; i++) Go("SiseMap/" + i, false);
		for (int i = 0; i < 10; i++) { Go("AtisMap/" + i, false); Go("DartMap/" + i, false); }
		Add<Animation>("ArmyPilot");
		Add<AsilDeger>("Asil", a => (a.SiseMap, a.AtisMap, a.DartMap, a.Bitti, a.AnaKontrol) =
			(T("SiseMap", false), T("AtisMap", false), T("DartMap", false), T("Bitti", false), T("AnaKontrol", false)));
		Ates.SagaAl = false;
		Run(0.2);
	}

	[Fact]
	public void LevelChoiceShowsTheLevelsMap()
	{
		// Levels 0 to 3 show their map with a tutorial object, F + 6 or F + 7 for the bottle
		// levels, and keep Asil and AnaKontrol hidden.
		foreach (var (ld, shown) in new[] { (0, "SiseMap/0|" + F + 6), (1, "AtisMap/0"), (2, "DartMap/0"), (3, "SiseMap/10|" + F + 7) })
		{
			Seviye(ld);
			Assert.All(shown.Split('|'), p => Assert.True(On(p), ld + " " + p));
			Assert.False(On("Asil") || On("AnaKontrol"));
		}
		// In the expected table ld / 4 is the map index and ld % 4 the family: 4 gives SiseMap/1,
		// 7 gives SiseMap 10 + 1 = 11, and 39 gives 10 + 9 = 19.
		foreach (var (ld, shown) in new[] { (4, "SiseMap/1"), (5, "AtisMap/1"), (6, "DartMap/1"), (7, "SiseMap/11"), (39, "SiseMap/19") })
		{
			Seviye(ld);
			Assert.True(On(shown) && On("AnaKontrol"), ld + " " + shown);
			Assert.False(On("SiseMap/0") || On("SiseMap/2"));
			Assert.Equal("SagaGel", Host.Find("ArmyPilot").animation.playing);
			Assert.True(Ates.SagaAl);
		}
		// LD 40 is past the last map, so Bitti is shown and time stops.
		Seviye(40);
		Assert.True(On("Bitti"));
		Assert.False(On(F + 4));
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// Adds the control script, with Tuto for the tutorial and DMenu for which menu the pause touch
	/// opens.
	/// </summary>
	Kontroll Kontrol(bool tuto, bool dmenu = false)
	{
		FPC();
		return Add<Kontroll>("Kontrol", k => (k.Tuto, k.DMenu) = (tuto, dmenu));
	}

	/// <summary>
	/// The view angles are read from the camera under the player, so the tests see pitch in x and
	/// yaw in y.
	/// </summary>
	static Vector3 Bakis => Host.Find("First Person Controller/Kamera").transform.localEulerAngles;

	[Fact]
	public void KeysAndJoystickTurnTheViewWithinTheBands()
	{
		Kontrol(false);
		Input.SetKey(KeyCode.W, true);
		Run(2 / 30.0);
		// Pitch turns negative under W, so it wraps to 359 and later reaches 309, which is -51; S
		// then holds it at 50. These are the limits the test name calls bands.
		Assert.Equal(359f, Bakis.x, 2);
		Run(4);
		Assert.Equal(309f, Bakis.x, 2);
		Input.SetKey(KeyCode.W, false);
		Input.SetKey(KeyCode.S, true);
		Run(7);
		Assert.Equal(50f, Bakis.x, 2);
		Input.SetKey(KeyCode.S, false);
		Input.SetKey(KeyCode.D, true);
		Run(4);
		Assert.Equal(47f, Bakis.y, 2);
		Input.SetKey(KeyCode.D, false);
		Input.SetKey(KeyCode.A, true);
		Run(7);
		Assert.Equal(315f, Bakis.y, 2);
		Input.SetKey(KeyCode.A, false);

		// The fixed joystick sits at (153, 382) size 128 in GUI space; its centre is (217, 446).
		Input.AddTouch(0, TouchPhase.Began, 217, 154);
		Host.Frame();
		// Dragging 64 pixels to the right of the joystick centre turns the view right on every
		// frame it is held, so yaw keeps rising from the 315 that A left it at.
		for (int i = 0; i < 3; i++) { Input.AddTouch(0, TouchPhase.Moved, 281, 154); Host.Frame(); }
		Assert.Equal(315.5f, Bakis.y, 2);
		Run(3 / 30.0);
		Assert.Equal(315.75f, Bakis.y, 2);

		// On a 2048x1200 screen the knob is drawn where its touch area is: 307, 892 size 128 in pixels.
		Host.Reset();
		(Screen.width, Screen.height) = (2048, 1200);
		Kontrol(false).joystickTexture = new Texture2D(1, 1);
		Host.Frame();
		Assert.Contains("DrawTexture (x:153.50, y:446.00, width:64.00, height:64.00) 1x1", Host.Gui);
	}

	[Fact]
	public void FireAtMostOncePerSecondAndPause()
	{
		Kontrol(false);
		// Atesle is cleared before each check so that only a new shot can set it.
		Ates.Atesle = false;
		Input.SetKey(KeyCode.Space, true);
		Host.Frame();
		Assert.True(Ates.Atesle);
		Ates.Atesle = false;
		// Holding Space fires at once, not again within 0.5 seconds, and again once 1.1 seconds
		// have passed.
		Run(0.5);
		Assert.False(Ates.Atesle);
		Run(0.6);
		Assert.True(Ates.Atesle);
		Input.SetKey(KeyCode.Space, false);
		Ates.Atesle = false;
		Run(1.1);
		// A touch on the right side at (850, 150) fires like Space does.
		Input.AddTouch(1, TouchPhase.Stationary, 850, 150);
		Host.Frame();
		Assert.True(Ates.Atesle);

		// A touch at (50, 550) opens F + 9 and hides Kontrol; with DMenu set it opens F + 2
		// instead.
		Input.AddTouch(1, TouchPhase.Stationary, 50, 550);
		Host.Frame();
		Assert.True(On(F + 9));
		Assert.False(On("Kontrol"));

		Host.Reset();
		Kontrol(false, true);
		Input.AddTouch(1, TouchPhase.Stationary, 50, 550);
		Host.Frame();
		Assert.True(On(F + 2));
	}

	[Fact]
	public void TutorialTipsThenBulletCountAndDifficulty()
	{
		var k = Kontrol(true);
		Add<OylesineText>("Zorluk", o => o.Kontrol = k.transform);
		LevelZorlugu.ZYazii = "Difficulty : Easy";
		Ates.Atesle = false;
		Host.Frame();
		Assert.Contains(Host.Gui, g => g.Contains("Tip 1"));
		Assert.DoesNotContain(Host.Gui, g => g.Contains("Difficulty"));
		// While a tip is up, the fire touch must not fire.
		Input.AddTouch(1, TouchPhase.Stationary, 850, 150);
		Host.Frame();
		Assert.False(Ates.Atesle);
		foreach (var tip in new[] { "Tip 2", "Tip 3" })
		{
			Input.AddTouch(1, TouchPhase.Ended, 500, 300);
			Host.Frame();
			Assert.Contains(Host.Gui, g => g.Contains(tip));
		}
		// The touch after Tip 3 ends the tutorial, sets two bullets and saves Etap 3. Only then
		// are the bullet count and difficulty drawn.
		Input.AddTouch(1, TouchPhase.Ended, 500, 300);
		Host.Frame();
		Assert.False(k.Tuto);
		Assert.Equal(2, Ates.Mermi);
		Assert.Equal(3, PlayerPrefs.GetInt("Etap"));
		Assert.Contains("Label (x:770.00, y:425.00, width:50.00, height:50.00) 2", Host.Gui);
		Assert.Contains(Host.Gui, g => g.EndsWith("Difficulty : Easy"));

		// Space at step 2 ends the tutorial the same way and saves it.
		Host.Reset();
		PlayerPrefs.SetInt("Etap", 2);
		Ates.Mermi = 0;
		k = Kontrol(true);
		Input.SetKey(KeyCode.Space, true);
		Host.Frame();
		Assert.False(k.Tuto);
		Assert.Equal(2, Ates.Mermi);
		Assert.Equal(3, PlayerPrefs.GetInt("Etap"));
	}

	/// <summary>
	/// Builds a weapon for the shot tests: the "mermi" pref gives the bullet count, KSise and Iz
	/// are hidden objects for the bottle and hit-mark effects, and two named clips let the test
	/// read which sounds played.
	/// </summary>
	Ates Silah(int mermi, bool sagaAl = false)
	{
		FPC();
		PlayerPrefs.SetInt("mermi", mermi);
		(Ates.SagaAl, Ates.Atesle, DartMap.ToPuan) = (sagaAl, false, 0);
		Go("KSise", false).tag = "KSise";
		Go("Iz", false);
		Add<AudioSource>("Silah");
		Add<Animation>("Silah");
		return Add<Ates>("Silah", a => (a.Silah, a.Muzzle, a.MermiIzi, a.KSise, a.Ses, a.KirilmaSes) =
			(T("Silah"), T("Muzzle", false), T("Iz"), T("KSise"), new AudioClip { name = "ates" }, new AudioClip { name = "kirilma" }));
	}

	/// <summary>
	/// Makes a tagged target with a box collider at (x, 0, 5), straight ahead of a weapon moved to
	/// the same x.
	/// </summary>
	static GameObject Hedef(string name, string tag, float x)
	{
		var g = Go(name);
		(g.tag, g.transform.position) = (tag, new Vector3(x, 0, 5));
		g.AddComponent<BoxCollider>();
		return g;
	}

	/// <summary>
	/// Moves the weapon to x, then fires and runs two frames so the shot and its effect both
	/// happen.
	/// </summary>
	static void AtesEt(float x)
	{
		Host.Find("Silah").transform.position = new Vector3(x, 0, 0);
		Ates.Atesle = true;
		Run(2 / 30.0);
	}

	[Fact]
	public void ShotUsesABulletAndBreaksTheBottle()
	{
		var ates = Silah(3);
		Hedef("Sise", "Sise", 0);
		Host.Frame();
		Ates.AtesSayisi = 0;
		Ates.Atesle = true;
		Host.Frame();
		Assert.True(On("Muzzle"));
		Host.Frame();
		// One shot uses one of the three bullets and counts one shot. Both sounds are played, the
		// bottle is hidden and KSise(Clone) appears where it stood.
		Assert.Equal(2, Ates.Mermi);
		Assert.Equal(1, Ates.AtesSayisi);
		Assert.Equal("Atesle", ates.animation.playing);
		Assert.Equal(new[] { "ates", "kirilma" }, ates.audio.played);
		Assert.False(On("Sise"));
		Assert.Equal(new Vector3(0, 0, 5).ToString(), Host.Find("KSise(Clone)").transform.position.ToString());
		Host.Frame();
		// The muzzle object is on only for the frame of the shot.
		Assert.False(On("Muzzle"));
	}

	[Fact]
	public void EachTargetTagHasItsEffect()
	{
		var ates = Silah(9, true);
		Hedef("KSise2", "KSise", 0);
		Hedef("Elma", "Elma", 2);
		// The board script is disabled so that only Cevir, set by the hit, shows the shot reached
		// it.
		Hedef("Tahta", "Oyun", 4).AddComponent<TickYerlestir>().enabled = false;
		Hedef("Adam", "Adam", 6);
		Hedef("HedefT", "HedefT", 8);
		Hedef("Duvar", "izCikacak", 10);
		(ElmaSay.GecildiElma, SiraylaKalk.Vur) = (false, 0);
		Host.Frame();
		AtesEt(0);
		AtesEt(2);
		Assert.False(On("KSise2") || On("Elma"));
		Assert.Equal("SagdaykenAtes", ates.animation.playing);
		AtesEt(4);
		Assert.True(Host.Find("Tahta").GetComponent<TickYerlestir>().Cevir);
		AtesEt(6);
		Assert.True(ElmaSay.GecildiElma);
		AtesEt(8);
		Assert.Equal(1, SiraylaKalk.Vur);
		AtesEt(10);
		// The wall box at z 5 has depth 1, so the hit mark lands on its front face at z 4.5.
		Assert.Equal(new Vector3(10, 0, 4.5f).ToString(), Host.Find("Iz(Clone)").transform.position.ToString());
		// Six shots from nine bullets leave three.
		Assert.Equal(3, Ates.Mermi);
	}

	[Fact]
	public void DartPointsByTriangle()
	{
		Silah(9);
		// Triangle i of the board lies at x i .. i+0.8, on the plane z 10.
		var v = new List<Vector3>();
		// Each triangle uses three new vertices, so indices 0 to 2099 make 700 triangles. Aiming
		// at tri + 0.3 lands inside triangle tri.
		for (int i = 0; i < 700; i++) v.AddRange(new[] { new Vector3(i, -0.5f, 0), new Vector3(i + 0.8f, -0.5f, 0), new Vector3(i, 0.5f, 0) });
		var tahta = Go("Dart");
		(tahta.tag, tahta.transform.position) = ("Dart", new Vector3(0, 0, 10));
		tahta.AddComponent<MeshCollider>().sharedMesh = new Mesh { vertices = v.ToArray(), triangles = Enumerable.Range(0, 2100).ToArray() };
		Host.Frame();
		// Expected score by triangle: 601 to 650 give 50, 121 to 249 give 25, 1 to 119 give 10,
		// and 600, 120 and 0 give nothing.
		foreach (var (tri, points) in new[] { (650, 50), (601, 50), (600, 0), (249, 25), (121, 25), (120, 0), (119, 10), (1, 10), (0, 0) })
		{
			DartMap.ToPuan = 0;
			AtesEt(tri + 0.3f);
			Assert.True(points == DartMap.ToPuan, tri + " gave " + DartMap.ToPuan);
		}
		Assert.NotNull(Host.Find("Iz(Clone)"));
	}

	[Fact]
	public void OutOfBulletsEndsTheLevelASecondLater()
	{
		Silah(0);
		Run(0.9);
		// With no bullets the losing F + 1 must appear between 0.9 and 1.1 seconds in.
		Assert.False(On(F + 1));
		Run(0.2);
		Assert.True(On(F + 1));
		Assert.Equal(0, Time.timeScale);

		Host.Reset();
		// With MOyunu set, running out of bullets does not end the level.
		Silah(0).MOyunu = true;
		Ates.Mermi = 0;
		Run(1.2);
		Assert.False(On(F + 1));
	}

	[Fact]
	public void DifficultyByBulletsAndTheOptionsMenu()
	{
		FPC();
		PlayerPrefs.SetInt("mermi", 4);
		(LevelZorlugu.GMemi, LevelZorlugu.KontrolEt, LevelZorlugu.imkansiz) = (5, false, false);
		Add<LevelZorlugu>("Zorluk", z => z.Atis = true);
		Host.Frame();
		// With GMemi 5, two or more spare bullets read Easy, 0 or 1 spare read Medium and fewer
		// than 5 read Hard.
		foreach (var (mermi, zorluk) in new[] { (8, "Easy"), (7, "Easy"), (6, "Medium"), (5, "Medium"), (4, "Hard") })
		{
			Ates.Mermi = mermi;
			Host.Frame();
			Assert.Equal("Difficulty : " + zorluk, LevelZorlugu.ZYazii);
		}
		Run(1.1);
		// The "mermi" pref is 4, below GMemi 5, so after a second the options menu F + 9 opens.
		Assert.True(On(F + 9));
		PlayerPrefs.SetInt("Dilim", 1);
		Host.Frame();
		Assert.Equal("Zorluk : Zor", LevelZorlugu.ZYazii);
		PlayerPrefs.SetInt("Dilim", 0);

		Add<TextMesh>(F + "9/Yazi");
		ZorLevelMenu Btn(string name, Action<ZorLevelMenu> flag) => Add<ZorLevelMenu>(F + "9/" + name, z =>
		{
			flag(z);
			(z.GMermiYazi, z.AnaKontrol, z.Secenek, z.RObje, z.Yetersiz, z.GObject, z.Levelobj) =
				(Host.Find(F + "9/Yazi").GetComponent<TextMesh>(), T("AnaKontrol", false), T(F + 9), T("Reklam", false), T("Yetersiz", false), T("GObject"), T("Load", false));
		});
		Btn("Oyna", z => z.yinedeOyna = true);
		Btn("Izle", z => z.reklamIzle = true);
		Btn("Gec", z => z.ticketileGec = true);
		Host.Frame();
		// One bullet short, 5 - 4, is shown as the requirement.
		Assert.Equal("The number of 'bullets' required = 1", Text(F + "9/Yazi"));
		Click(F + "9/Gec");
		Assert.True(On("Yetersiz"));
		Click(F + "9/Izle");
		Assert.True(On("Reklam"));
		// After 5.1 seconds the "mermi" pref is expected to be 5 and both Reklam and F + 9 hidden.
		Run(5.1);
		Assert.Equal(5, PlayerPrefs.GetInt("mermi"));
		Assert.False(On("Reklam") || On(F + 9));

		// F + 9 is reopened and AnaKontrol hidden so the Oyna click can be seen bringing back
		// play.
		Go(F + 9).SetActive(true);
		Host.Find("AnaKontrol").SetActive(false);
		Click(F + "9/Oyna");
		Assert.True(On("AnaKontrol"));
		Assert.False(On(F + 9) || On("GObject") || LevelZorlugu.imkansiz);
	}

	[Fact]
	public void BottleOptionsGoOnceThereIsABulletABottle()
	{
		FPC();
		PlayerPrefs.SetInt("mermi", 2);
		(LevelZorlugu.GMemi, LevelZorlugu.KSayi, LevelZorlugu.KontrolEt, LevelZorlugu.imkansiz) = (4, 3, false, false);
		Add<LevelZorlugu>("Zorluk", z => z.Sise = true);
		Run(1.1);
		Assert.True(On(F + 9));
		Ates.Mermi = 3;
		Run(1.1);
		Assert.False(On(F + 9));
	}

	[Fact]
	public void TicketSkipsTheLevel()
	{
		PlayerPrefs.SetInt("ticket", 1);
		AsilDeger.Deger = 3;
		// Deger 3 is the current level, so using the ticket must save LD 4, spend the one ticket
		// and show Load. Level 1 loads on the next frame.
		Add<ZorLevelMenu>("Gec", z => (z.ticketileGec, z.GMermiYazi, z.Levelobj, z.Secenek, z.Yetersiz) = (true, Add<TextMesh>("Yazi"), T("Load", false), T("Secenek"), T("Yetersiz", false)));
		Host.Frame();
		Click("Gec");
		Assert.Equal(0, PlayerPrefs.GetInt("ticket"));
		Assert.Equal(4, PlayerPrefs.GetInt("LD"));
		Assert.True(On("Load"));
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	static void SaniyeYazi() => Add<TextMesh>("SaniyeYazi").gameObject.AddComponent<Renderer>();

	[Fact]
	public void BottleLevelCountsBottlesAndTime()
	{
		FPC();
		SaniyeYazi();
		// Both objects are tagged Sise: KSayi must count 2 and GMemi 3, and hiding both wins.
		Go("S1").tag = Go("S2").tag = "Sise";
		SiseSay.Say = true;
		Add<SiseSay>("Sayac", s => s.Saniye = 3);
		Run(0.5);
		Assert.False(On(F + 0) || On(F + 1));
		Assert.Equal(3, LevelZorlugu.GMemi);
		Assert.Equal(2, LevelZorlugu.KSayi);
		Assert.Equal("3", Text("SaniyeYazi"));
		Go("S1", false);
		Go("S2", false);
		Host.Frame();
		Assert.True(On(F + 0));
		// The win does not stop the timer: after 3 seconds in total, F + 1 is also shown.
		Run(2.6);
		Assert.True(On(F + 1));
	}

	[Fact]
	public void AppleLevelWinsWithNoAppleAndLosesOnTheManOrTime()
	{
		FPC();
		SaniyeYazi();
		Go("Elma").tag = "Elma";
		var sayac = Add<ElmaSay>("Sayac", s => s.Saniye = 30);
		Run(0.2);
		Assert.False(On(F + 0) || On(F + 1));
		Assert.Equal(2, LevelZorlugu.GMemi);
		// GecildiElma makes the level lose at once; a short timer also loses while the apple
		// remains, and removing the apple wins.
		ElmaSay.GecildiElma = true;
		Host.Frame();
		Assert.True(On(F + 1));
		(ElmaSay.GecildiElma, sayac.Saniye) = (false, 0.1f);
		Run(0.2);
		Assert.True(On(F + 1));
		Assert.False(On(F + 0));
		Go("Elma", false);
		Host.Frame();
		Assert.True(On(F + 0));
	}

	/// <summary>
	/// Builds the rising-targets level with five animated targets, MaxLevel 3 and the given timer.
	/// The player gets an AudioSource so the warning sound can be read.
	/// </summary>
	void Hedefler(float saniye)
	{
		FPC();
		SaniyeYazi();
		Add<AudioSource>("First Person Controller");
		for (int i = 1; i <= 5; i++) Add<Animation>("Hedef" + i);
		(SiraylaKalk.Say, SiraylaKalk.Say2) = (true, true);
		Add<SiraylaKalk>("Sirayla", s => (s.Hedef1, s.Hedef2, s.Hedef3, s.Hedef4, s.Hedef5, s.MaxLevel, s.Saniye, s.Warn) =
			(T("Hedef1"), T("Hedef2"), T("Hedef3"), T("Hedef4"), T("Hedef5"), 3, saniye, new AudioClip { name = "warn" }));
		Host.Frame();
	}

	static string Oynayan(int i) => Host.Find("Hedef" + i).animation.playing;

	[Fact]
	public void TargetsRiseInTurnUntilMaxLevel()
	{
		// Vur starts at 5, not 0, and the test only increments it, so each increment has to count
		// as one hit.
		SiraylaKalk.Vur = 5;
		Hedefler(30);
		Assert.Equal("TahtaKalk", Oynayan(1));
		Assert.Equal(3, LevelZorlugu.GMemi);
		for (int vur = 1; vur <= 2; vur++)
		{
			SiraylaKalk.Vur++;
			Host.Frame();
			Assert.Equal("Tahtain", Oynayan(vur));
			Assert.Equal("TahtaKalk", Oynayan(vur + 1));
			// Each hit lowers the current target, raises the next and leaves 3 - hits in GMemi.
			// The third hit, at MaxLevel, wins.
			Assert.Equal(3 - vur, LevelZorlugu.GMemi);
		}
		Assert.False(On(F + 0));
		SiraylaKalk.Vur++;
		Host.Frame();
		Assert.True(On(F + 0));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void LastSecondsWarnThenTimeOut()
	{
		Hedefler(5.5f);
		Assert.Equal(Color.white, Host.Find("SaniyeYazi").renderer.material.color);
		Run(0.6);
		// With 5.5 seconds, 0.6 seconds later the time text turns red and the warning plays. It
		// plays only once before the timeout.
		Assert.Equal(Color.red, Host.Find("SaniyeYazi").renderer.material.color);
		Assert.Contains("warn", Host.Find("First Person Controller").audio.played);
		Assert.False(On(F + 1));
		Run(5);
		Assert.True(On(F + 1));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "warn" }, Host.Find("First Person Controller").audio.played);
	}

	void Dart(float saniye)
	{
		FPC();
		foreach (var i in new[] { 4, 7, 8 }) Add<TextMesh>(F + i);
		DartMap.Say = true;
		Add<DartMap>("Dart", d => (d.HPuan, d.Saniye) = (50, saniye));
		Run(0.2);
	}

	[Fact]
	public void DartLevelWinsAtTheTargetScoreAndLosesOnTime()
	{
		Dart(5);
		// F + 4, F + 7 and F + 8 show the time, the target score HPuan and the current ToPuan.
		Assert.Equal(new[] { "5", "50", "0" }, new[] { 4, 7, 8 }.Select(i => Text(F + i)));
		DartMap.ToPuan = 40;
		Host.Frame();
		Assert.False(On(F + 0));
		DartMap.ToPuan = 50;
		Host.Frame();
		Assert.Equal("50", Text(F + 8));
		Assert.True(On(F + 0));
		Assert.Equal(0, Time.timeScale);

		Host.Reset();
		// With 0.5 seconds the level loses by about 0.6 seconds, while running 0.2 seconds left it
		// open.
		Dart(0.5f);
		Assert.False(On(F + 1));
		Run(0.4);
		Assert.True(On(F + 1));
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// Resets the host, sets "ugm" to 30, adds the ParaVeTicket and a LevelDeger whose action flag
	/// sets, then runs 0.1 seconds.
	/// </summary>
	LevelDeger Bitis(Action<LevelDeger> flag)
	{
		Host.Reset();
		FPC();
		PlayerPrefs.SetInt("ugm", 30);
		Add<ParaVeTicket>("Para");
		var l = Add<LevelDeger>("Btn", l => { flag(l); (l.AnaKontrol, l.Reklam) = (T("AnaKontrol"), T("Reklam", false)); });
		Run(0.1);
		return l;
	}

	[Fact]
	public void LevelEndMenuButtons()
	{
		Bitis(l => l.Siradaki = true);
		Assert.Equal(0, Time.timeScale);
		Assert.False(On("AnaKontrol"));
		AsilDeger.Deger = 5;
		Click("Btn");
		Assert.True(On(F + 3));
		Assert.Equal(6, PlayerPrefs.GetInt("LD"));
		// Siradaki moves from level 5 to LD 6 and adds 100 to "ugm", from 30 to 130.
		Assert.Equal(130, PlayerPrefs.GetInt("ugm"));
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);

		Bitis(l => l.Tekrar = true);
		Go(F + 0).SetActive(true);
		Click("Btn");
		Assert.False(On(F + 0));
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);

		// Menu and No keep "ugm" at 30 and Yes clears it; each loads level 0 on the next frame,
		// after which Btn is gone.
		foreach (var (flag, ugm) in new (Action<LevelDeger>, int)[] { (l => l.Menu = true, 30), (l => l.No = true, 30), (l => l.Yes = true, 0) })
		{
			Bitis(flag);
			Click("Btn");
			Assert.Equal(ugm, PlayerPrefs.GetInt("ugm"));
			Host.Frame();
			Assert.Null(Host.Find("Btn"));
			Assert.Equal(0, Application.loadedLevel);
		}

		Bitis(l => l.Resume = true);
		Go(F + 2).SetActive(true);
		Click("Btn");
		Assert.Equal(1, Time.timeScale);
		Assert.True(On("AnaKontrol"));
		Assert.False(On(F + 2));

		// The first level's tutorial pauses until a press, also one held from the start.
		AsilDeger.Deger = 0;
		foreach (var basili in new[] { false, true })
		{
			Host.Reset();
			FPC();
			Go("Gunes");
			Input.SetMouse(500, 300, basili);
			Add<LevelDeger>("Tuto/Tamam", l => (l.Gecersiz, l.Tuto, l.AnaKontrol) = (true, T("Tuto"), T("AnaKontrol")));
			Run(0.1);
			// With the button held from the start, the tutorial is expected to be gone and time
			// running after 0.1 seconds; otherwise Tuto stays up and time is stopped until the
			// press.
			Assert.Equal(basili, !On("Tuto") && On("Gunes"));
			Assert.Equal(basili ? 1 : 0, Time.timeScale);
			Input.SetMouse(500, 300, true);
			Host.Frame();
			Assert.False(On("Tuto"));
			Assert.True(On("Gunes"));
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void BulletBoardShowsGMemiSlotsAndTheScore()
	{
		for (int i = 0; i < 24; i++) Go("Tahta/" + i, false);
		// Only slots 12 to 23 get text; slots 0 to 11 are plain objects.
		for (int i = 12; i < 24; i++) Add<TextMesh>("Tahta/" + i);
		(LevelZorlugu.GMemi, Ates.Puan) = (3, 25);
		Add<Mermiyegoreaktiflik>("Tahta", m => m.HTahta = T("HTahta"));
		Host.Frame();
		// GMemi 3 shows the first three slots in both rows, and the score 25 is written in the
		// last shown text slot, 14.
		Assert.All(new[] { 0, 1, 2, 12, 13, 14 }, i => Assert.True(On("Tahta/" + i)));
		Assert.False(On("Tahta/3") || On("Tahta/15"));
		Assert.True(On("HTahta"));
		Run(0.2);
		Assert.Equal("25", Text("Tahta/14"));
		LevelZorlugu.GMemi = 12;
		Host.Frame();
		Assert.True(On("Tahta/11") && On("Tahta/23"));
		// At 12 all slots fit and HTahta is hidden.
		Assert.False(On("HTahta"));
	}

	[Fact]
	public void BoardPairsGiveOneTickAndOneErrorThenPayBullets()
	{
		FPC();
		Add<TextMesh>(F + "8/0");
		Add<Animation>(F + 5);
		PlayerPrefs.SetInt("mermi", 4);
		Ates.KazanilanMermi = 0;
		var a = Add<TickYerlestir>("A", t => (t.tick, t.eror, t.es, t.Kontrol) = (T("A/tick", false), T("A/eror", false), T("B"), T("Kontrol")));
		var b = Add<TickYerlestir>("B", t => (t.tick, t.eror, t.es, t.Kontrol) = (T("B/tick", false), T("B/eror", false), T("A"), T("Kontrol")));
		Run(0.2);
		b.Cevir = true;
		// The first flip decides B's result by itself; the loop runs frames until B shows either
		// mark, up to 300.
		for (int i = 0; i < 300 && !On("B/tick") && !On("B/eror"); i++) Host.Frame();
		bool bKazandi = On("B/tick");
		a.Cevir = true;
		Host.Frame();
		// A gets the opposite mark to B, only one bullet is earned, and the board that won is
		// disabled.
		Assert.Equal(bKazandi, On("A/eror"));
		Assert.Equal(!bKazandi, On("A/tick"));
		Assert.Equal(1, Ates.KazanilanMermi);
		Assert.False((bKazandi ? b : a).enabled);

		Ates.Mermi = 0;
		Run(0.6);
		Assert.True(On(F + 8));
		Assert.Equal("+1", Text(F + "8/0"));
		// Running out of bullets then shows F + 8 with "+1" and adds the earned bullet to the
		// "mermi" pref, 4 + 1 = 5.
		Assert.Equal(5, PlayerPrefs.GetInt("mermi"));
		Assert.False(On("Kontrol"));
	}

	[Fact]
	public void ResetAndTheTicketTutorial()
	{
		FPC();
		Add<TextMesh>(F + "8/0");
		var t = Add<TickYerlestir>("A", t => (t.tick, t.eror, t.es) = (T("A/tick", false), T("A/eror", false), T("A")));
		Add<Sifirla>("A");
		Add<OnayliYokol>("Isaret");
		Run(0.2);
		(t.enabled, t.Cevir, Ates.Mermi, Sifirla.dl) = (false, true, 1, true);
		Host.Frame();
		Assert.True(t.enabled);
		Assert.False(t.Cevir || On("Isaret"));
		Assert.Equal(2, Ates.Mermi);
		Run(0.7);
		Assert.False(Sifirla.dl || OnayliYokol.Yokol);

		Host.Reset();
		PlayerPrefs.SetInt("ticket", 1);
		Ates.Mermi = 0;
		T("Tut").position = new Vector3(0, 10, 0);
		Add<Tutorial>("Tut", u => u.MaxAsagiDeger = 2);
		Add<Tutorial2>("Tut2", u => u.GelecekPos = 7);
		Run(0.1);
		// Tut moves down from y 10 and stops at MaxAsagiDeger 2; Tut2 ends at z 7.
		Assert.True(T("Tut").position.y < 10);
		Run(1);
		Assert.Equal(2, T("Tut").position.y);
		Assert.Equal(7, T("Tut2").position.z);
	}

	[Fact]
	public void AimFollowsTargetsAheadAndTheWeaponSways()
	{
		Go("Silah");
		T("Sise").position = new Vector3(3, 0, 10);
		Add<OtoAim>("Aim", a => (a.Sises, a.Silah) = (T("Sise"), T("Silah")));
		Go("ANamlu");
		T("Uzak").position = new Vector3(0, 5, 20);
		Add<OtoAim2>("Uzak", a => a.Cam = T("Cam"));
		Add<SilahDinamik>("Sallanan");
		Run(2);
		// After two seconds each aimer faces its target to within a dot product of 0.99, and the
		// weapon has swayed from zero.
		Assert.True(Vector3.Dot(T("Aim").forward, new Vector3(3, 0, 10).normalized) > 0.99f);
		Assert.True(Vector3.Dot(T("Cam").forward, new Vector3(0, 5, 20).normalized) > 0.99f);
		Assert.NotEqual(Vector3.zero.ToString(), T("Sallanan").localEulerAngles.ToString());

		// Moving the targets closer must not change either rotation.
		T("Sise").position = new Vector3(3, 0, 3);
		T("Uzak").position = new Vector3(0, 5, 15);
		var (aim, cam) = (T("Aim").rotation, T("Cam").rotation);
		Run(0.2);
		Assert.Equal(aim.ToString(), T("Aim").rotation.ToString());
		Assert.Equal(cam.ToString(), T("Cam").rotation.ToString());
	}

	[Fact]
	public void WinShowsTheMenu()
	{
		Add<Kazandin>("Kazan", k => (k.Yazi, k.Menu, k.OAlani, k.OAlani2) = (T("Yazi", false), T("Menu", false), T("OAlani"), T("OAlani2")));
		Kazandin.Kazan = true;
		Host.Frame();
		Assert.True(On("Yazi") && On("Menu"));
		// A win shows Yazi and Menu, hides both OAlani objects and clears Kazan.
		Assert.False(On("OAlani") || On("OAlani2") || Kazandin.Kazan);
	}
}
