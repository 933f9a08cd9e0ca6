/// <summary>
/// Checks the menu scripts through the Host frame loop. Each test builds its objects, sets
/// PlayerPrefs and statics such as Ates.Mermi, DilHerZaman.Dil and OylesineAD.RGetir, then clicks,
/// drags or waits. It then asserts on which objects are active, on TextMesh texts, on saved prefs,
/// on opened URLs and on the loaded level.
/// </summary>
public class MenuTests : Sahne
{
	[Fact]
	public void MainMenuButtonsSwitchMenusAndPlayLoadsLevel1()
	{
		foreach (var m in new[] { "Anamenu", "PlayMenu", "Setting", "Credit", "market", "Load" })
			Go(m, m == "Anamenu");
		// Each button gets one flag chosen by the caller plus the same six menu fields, so any of
		// them can switch any menu.
		AnaMenu Button(string name, Action<AnaMenu> flag) => Add<AnaMenu>(name, a =>
		{
			flag(a);
			(a.Anamenu, a.PlayMenu, a.Setting, a.Credit, a.market, a.Load) = (T("Anamenu"), T("PlayMenu"), T("Setting"), T("Credit"), T("market"), T("Load"));
		});
		Button("Play", a => a.Play = true);
		Button("Sett", a => a.Sett = true);
		Button("Cred", a => a.Cred = true);
		Button("Market", a => a.Market = true);
		Button("Play2", a => a.Play2 = true);
		Run(0.1);
		// Quality level 4 is expected once the scene has run, before any click.
		Assert.Equal(4, QualitySettings.GetQualityLevel());

		Click("Play");
		Assert.True(On("PlayMenu"));
		Assert.False(On("Anamenu"));
		Click("Sett");
		Assert.True(On("Setting"));
		Click("Cred");
		Assert.True(On("Credit"));
		Click("Market");
		Assert.True(On("market"));
		// The Market click also hides PlayMenu, which the earlier Play click had shown.
		Assert.False(On("PlayMenu"));
		Click("Play2");
		Assert.True(On("Load"));
		Run(0.1);
		// Application.loadedLevel only changes at the end of a Host frame, when the pending level
		// is applied, so it is checked after running on.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BackScriptClosesOneMenuOpensOthersAndResumes()
	{
		Add<BackScript>("Back", b => (b.Kapatilacak, b.Acilacak, b.Acilacak2, b.BaskaVarmi) = (T("Setting"), T("Anamenu", false), T("Extra", false), true));
		// timeScale starts at 0 so that the last assertion shows the Back click restored it to 1.
		Time.timeScale = 0;
		Click("Back");
		Assert.False(On("Setting"));
		Assert.True(On("Anamenu") && On("Extra"));
		Assert.Equal(1, Time.timeScale);
	}

	void Dil()
	{
		Add<DilHerZaman>("Dil", d => (d.Turkce, d.ing) = (T("Turkce", false), T("ing")));
		Add<DilKisma>("EngBtn", d => (d.Eng, d.tr, d.eng) = (true, T("tr", false), T("eng")));
		Add<DilKisma>("TrBtn", d => (d.Tr, d.tr, d.eng) = (true, T("tr"), T("eng")));
		Add<TextMesh>("Baslik", t => t.text = "Play");
		Add<Adinidegistir>("Baslik", a => a.yeniAdi = "Oyna");
	}

	[Fact]
	public void LanguageToggleSwitchesAndIsSaved()
	{
		Dil();
		Run(0.1);
		Assert.Equal("Play", Text("Baslik"));
		Assert.True(On("ing"));

		Click("EngBtn");
		Run(0.1);
		// Dil 1 pairs with the tr and Turkce objects and the yeniAdi text "Oyna"; Dil 0 pairs with
		// eng and ing and the text given at setup.
		Assert.Equal(1, DilHerZaman.Dil);
		Assert.Equal(1, PlayerPrefs.GetInt("Dilim"));
		Assert.True(On("tr") && On("Turkce"));
		Assert.False(On("eng") || On("ing"));
		Assert.Equal("Oyna", Text("Baslik"));

		Click("TrBtn");
		Run(0.1);
		Assert.Equal(0, DilHerZaman.Dil);
		Assert.True(On("eng") && On("ing"));
		Assert.False(On("tr") || On("Turkce"));
		Assert.Equal("Play", Text("Baslik"));
	}

	[Fact]
	public void SavedTurkishIsKeptAtStart()
	{
		// A saved "Dilim" of 1 is read at start, so the scene opens in the Dil 1 state without any
		// click.
		PlayerPrefs.SetInt("Dilim", 1);
		Dil();
		Run(0.1);
		Assert.True(On("Turkce") && On("tr"));
		Assert.Equal("Oyna", Text("Baslik"));
	}

	[Fact]
	public void BonusGameCostsATicketAndOpensInTheFreshMenu()
	{
		// With two tickets, entering spends one (2 to 1), sets BD to 1 and removes BG while the
		// level stays 0. Host.Find skips destroyed objects, so the null result means BG is gone.
		// The later BolumAc reads BD 1, opens MOyunu instead of AnaMenuu, and puts BD back to 0.
		PlayerPrefs.SetInt("ticket", 2);
		Add<AnaMenu>("BG", a => (a.BG, a.BgameGir, a.BgameCik) = (true, T("Gir", false), T("Cik", false)));
		Run(0.1);
		Click("BG");
		Assert.True(On("Gir"));
		Run(1.6);
		Assert.Equal(1, PlayerPrefs.GetInt("ticket"));
		Assert.Equal(1, PlayerPrefs.GetInt("BD"));
		Assert.Null(Host.Find("BG"));
		Assert.Equal(0, Application.loadedLevel);

		Add<BolumAc>("Menu", b => (b.MOyunu, b.AnaMenuu) = (T("MOyunu", false), T("AnaMenuu")));
		Run(0.3);
		Assert.True(On("MOyunu"));
		Assert.False(On("AnaMenuu"));
		Assert.Equal(0, PlayerPrefs.GetInt("BD"));
	}

	[Fact]
	public void NoTicketShowsTheNoticeAndStays()
	{
		// No "ticket" pref is set, so it reads as 0: the click shows Cik instead of Gir, both are
		// hidden again after Run(1.6), and BG is kept.
		Add<AnaMenu>("BG", a => (a.BG, a.BgameGir, a.BgameCik) = (true, T("Gir", false), T("Cik", false)));
		Run(0.1);
		Click("BG");
		Assert.True(On("Cik"));
		Run(1.6);
		Assert.False(On("Cik") || On("Gir"));
		Assert.NotNull(Host.Find("BG"));
	}

	[Fact]
	public void SoundToggleMutesAndUnmutes()
	{
		Add<SesHerZaman>("Ses");
		// Kapat mutes, making sesDeger and the saved SesDeger 1 with volume 0, and swaps dolu for
		// bos; Ac turns volume back to 1 and SesDeger to 0.
		Add<SesKisma>("Kapat", k => (k.Dolu, k.dolu, k.bos) = (true, T("dolu"), T("bos", false)));
		Add<SesKisma>("Ac", k => (k.Bos, k.dolu, k.bos) = (true, T("dolu"), T("bos")));
		Run(0.1);
		Click("Kapat");
		Run(0.1);
		Assert.Equal(1, SesHerZaman.sesDeger);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("SesDeger"));
		Assert.True(On("bos"));
		Assert.False(On("dolu"));
		Click("Ac");
		Run(0.1);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("SesDeger"));
		Assert.True(On("dolu"));
	}

	[Fact]
	public void SensitivitySliderMovesWithinItsRangeAndSaves()
	{
		var ai = Add<ai>("Slider");
		Run(0.1);
		// Worked numbers: each drag moves x by 0.08. Three drags at mouse x 300 go from 53.14 to
		// 53.38, and one at 100 goes back to 53.30. Fifty more at 100 would reach 49.3 but stop at
		// 51.3, and eighty at 900 would reach 59.7 but stop at 55.1, so x stays between 51.3 and
		// 55.1.
		Assert.Equal(53.14f, ai.transform.position.x, 3);
		Input.SetMouse(300, 0, true);
		for (int i = 0; i < 3; i++) Host.Mouse(ai.gameObject, "OnMouseDrag");
		Assert.Equal(53.38f, ai.transform.position.x, 3);
		Input.SetMouse(100, 0, true);
		Host.Mouse(ai.gameObject, "OnMouseDrag");
		Assert.Equal(53.30f, ai.transform.position.x, 3);
		for (int i = 0; i < 50; i++) Host.Mouse(ai.gameObject, "OnMouseDrag");
		Assert.Equal(51.3f, ai.transform.position.x, 3);
		Input.SetMouse(900, 0, true);
		for (int i = 0; i < 80; i++) Host.Mouse(ai.gameObject, "OnMouseDrag");
		Assert.Equal(55.1f, ai.transform.position.x, 3);
		Host.Mouse(ai.gameObject, "OnMouseUp");
		// Releasing at the right end gives Hiz and the "Sens" pref 3, and after further frames
		// "Poz" holds the final x of 55.1.
		Assert.Equal(3, Kontroll.Hiz);
		Assert.Equal(3f, PlayerPrefs.GetFloat("Sens"));
		Run(0.1);
		Assert.Equal(55.1f, PlayerPrefs.GetFloat("Poz"), 3);
	}

	[Fact]
	public void LinksOpenOnePageForEachFlag()
	{
		// Each set flag opens one page. UG on SiteAc gives one and benimki plus face on Contact
		// give two, while the flagless copies give none, so the total is 3, with Site's page
		// first.
		Add<SiteAc>("Site", s => s.UG = true);
		Add<Contact>("Contact", c => (c.benimki, c.face) = (true, true));
		Add<SiteAc>("Empty");
		Add<Contact>("Empty2");
		Click("Empty");
		Click("Empty2");
		Assert.Empty(Host.Urls);
		Click("Site");
		Click("Contact");
		Assert.Equal(3, Host.Urls.Count);
		Assert.Contains("store.example", Host.Urls[0]);
		Assert.Contains("social.example", Host.Urls[2]);
	}

	/// <summary>
	/// Deactivates the grandparent of the Mesaj text, so the message box starts hidden while
	/// Host.Find, which also returns inactive objects, can still reach the text.
	/// </summary>
	static void Mesaj(string path) => Add<TextMesh>(path + "/a/Mesaj", null).transform.parent.parent.gameObject.SetActive(false);

	[Fact]
	public void WeaponShopBuysOnlyWithEnoughUgp()
	{
		Mesaj("Messag");
		foreach (var b in new[] { "s1Use", "s2UseB" })
			for (int i = 0; i < 2; i++) Add<TextMesh>(b + "/" + i);
		silahAl Btn(string name, Action<silahAl> flag) => Add<silahAl>(name, s =>
		{
			flag(s);
			(s.s1Use, s.s2BuyB, s.s2UseB, s.ParaEtiketi, s.Messag) = (T("s1Use"), T("s2BuyB"), T("s2UseB", false), T("Fiyat"), T("Messag", false));
		});
		Btn("Buy", s => s.s2Buy = true);
		Btn("Use1", s => s.s1use = true);
		Btn("Use2", s => s.s2use = true);
		Add<silahdeger>("Silah", s => (s.S1, s.S2) = (T("S1"), T("S2", false)));
		// 1999 is one short: buying fails with the notice and keeps 1999. With 2500 the purchase
		// leaves 500, so the second weapon costs 2000.
		PlayerPrefs.SetInt("ugm", 1999);
		Run(0.1);
		Click("Buy");
		Assert.True(On("Messag"));
		Assert.Equal("Not enough 'UGP'.", Text("Messag/a/Mesaj"));
		Run(2.1);
		Assert.False(On("Messag"));
		Assert.Equal(0, PlayerPrefs.GetInt("SD"));
		Assert.Equal(1999, PlayerPrefs.GetInt("ugm"));

		PlayerPrefs.SetInt("ugm", 2500);
		Run(0.1);
		Click("Buy");
		Run(0.1);
		Assert.Equal(1, PlayerPrefs.GetInt("SD"));
		Assert.Equal(500, PlayerPrefs.GetInt("ugm"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ali"));
		Assert.False(On("s2BuyB") || On("Fiyat"));
		Assert.True(On("s2UseB"));
		Assert.Equal("Used", Text("s2UseB/0"));
		Assert.Equal("Use", Text("s1Use/0"));
		Assert.True(On("S2"));
		Assert.False(On("S1"));

		Click("Use1");
		Run(0.1);
		Assert.Equal(0, PlayerPrefs.GetInt("SD"));
		Assert.True(On("S1"));
		Click("Use2");
		Run(0.1);
		Assert.Equal(1, PlayerPrefs.GetInt("SD"));
		Assert.True(On("S2"));

		// With Dilim 1 the labels use the second child, showing Kullaniliyor there, while child 0
		// holds Used or Use.
		PlayerPrefs.SetInt("Dilim", 1);
		Run(0.1);
		Assert.Equal("Kullaniliyor", Text("s2UseB/1"));
		Click("Use1");
		Click("Buy");
		Run(0.1);
		Assert.Equal("'UGP' Yeterli degil.", Text("Messag/a/Mesaj"));
		Assert.Equal("Kullaniliyor", Text("s1Use/1"));
	}

	WatchAds Ad(string name, Action<WatchAds> flag) => Add<WatchAds>(name, w => { flag(w); (w.Oylesin, w.Messag) = (T("Oylesin", false), T("Messag", false)); });

	[Fact]
	public void AdRewardsUpToTwoADay()
	{
		(Ates.Mermi, OylesineAD.RGetir) = (3, false);
		// With RIH 2, two ad rewards are allowed. Tick spends one (2 to 1) and then adds a ticket,
		// and UGPP spends the last and adds 100 ugm. Bull then only shows the two-a-day notice,
		// leaves mermi at 3 and stays active.
		foreach (var (k, v) in new[] { ("RIH", 2), ("ticket", 1), ("ugm", 0), ("mermi", 3) }) PlayerPrefs.SetInt(k, v);
		Add<ParaVeTicket>("Para");
		Mesaj("Messag");
		Ad("Tick", w => w.Tick = true);
		Ad("UGPP", w => w.UGPP = true);
		Ad("Bull", w => w.Bull = true);
		Run(0.1);
		Click("Tick");
		Assert.True(On("Oylesin") && OylesineAD.RGetir);
		Assert.Equal(1, PlayerPrefs.GetInt("RIH"));
		Run(5.1);
		Assert.Equal(2, PlayerPrefs.GetInt("ticket"));
		Assert.Equal("You have +1 'Ticket'", Text("Messag/a/Mesaj"));
		Run(2);
		Assert.False(On("Tick") || On("Messag"));

		Click("UGPP");
		Assert.False(On("Messag"));
		Run(5.1);
		Assert.Equal(100, PlayerPrefs.GetInt("ugm"));
		Assert.Equal(0, PlayerPrefs.GetInt("RIH"));

		Click("Bull");
		Assert.Equal("You can watch up to 2 ads per day.", Text("Messag/a/Mesaj"));
		Run(5.1);
		Assert.Equal(3, PlayerPrefs.GetInt("mermi"));
		Assert.True(On("Bull"));
	}

	[Fact]
	public void BulletForUgp()
	{
		Ates.Mermi = 1;
		// Bull2 buys a bullet for 500 ugm (600 to 100) without touching RIH, taking mermi from 5
		// to 6, and the Bull ad adds one more (7). With RIH 0 and only 100 ugm left, Bull2 shows
		// the notice and charges nothing.
		foreach (var (k, v) in new[] { ("RIH", 5), ("ugm", 600), ("mermi", 5) }) PlayerPrefs.SetInt(k, v);
		Mesaj("Messag");
		Ad("Bull2", w => w.Bull2 = true);
		Ad("Bull", w => w.Bull = true);
		Run(0.1);
		Click("Bull2");
		Assert.Equal(100, PlayerPrefs.GetInt("ugm"));
		Assert.Equal(6, PlayerPrefs.GetInt("mermi"));
		Assert.Equal(5, PlayerPrefs.GetInt("RIH"));
		Assert.Equal("You have +1 Bullet", Text("Messag/a/Mesaj"));
		Click("Bull");
		Run(5.1);
		Assert.Equal(7, PlayerPrefs.GetInt("mermi"));
		Assert.Equal("You have +1 Bullet", Text("Messag/a/Mesaj"));
		PlayerPrefs.SetInt("RIH", 0);
		Run(0.1);
		Click("Bull2");
		Assert.Equal("You not enough 'UGP'.", Text("Messag/a/Mesaj"));
		Assert.Equal(100, PlayerPrefs.GetInt("ugm"));
	}

	void Gunluk()
	{
		DilHerZaman.Dil = 0;
		Add<ParaVeTicket>("Para");
		Add<DailyREW>("Daily", d => d.RewardSystem = T("Reward", false));
		Add<TextMesh>("Reward/Gun");
		Add<TextMesh>("Reward/Sec/Odul");
		// DayReward is indexed by the day, so Dayy 2 shows and pays 200; claiming it takes ugm
		// from 50 to 250.
		Add<SelectREW>("Reward/Sec", s => (s.MySelect, s.DayReward, s.RewardText, s.DayYazi, s.DailyRewardMenu) =
			(true, new[] { 100, 200, 300 }, Host.Find("Reward/Sec/Odul").GetComponent<TextMesh>(), Host.Find("Reward/Gun").GetComponent<TextMesh>(), T("Reward")));
	}

	[Fact]
	public void FirstRunOnlyStampsTheDate()
	{
		// With no saved Tarih, the first run only writes the hour, the dd:MM:yy date and Yeter 1,
		// while Dayy stays 0 and Reward stays hidden.
		Gunluk();
		Run(1.5);
		Assert.Equal(DateTime.Now.Hour, PlayerPrefs.GetInt("Zaman"));
		Assert.Equal(DateTime.Now.ToString("dd:MM:yy"), PlayerPrefs.GetString("Tarih"));
		Assert.Equal(1, PlayerPrefs.GetInt("Yeter"));
		Assert.Equal(0, PlayerPrefs.GetInt("Dayy"));
		Assert.False(On("Reward"));
	}

	[Fact]
	public void NewDayGivesTheDaysRewardFromTheSavedHour()
	{
		// The saved hour decides against the old date 01:01:00. Zaman 24 leaves Dayy at 1 with no
		// panel, while Zaman 0 moves Dayy to 2 and opens Reward. Host.Reset clears the scene, so
		// the checks after the loop see the second pass only.
		foreach (var zaman in new[] { 24, 0 })
		{
			Host.Reset();
			PlayerPrefs.SetString("Tarih", "01:01:00");
			foreach (var (k, v) in new[] { ("Zaman", zaman), ("Yeter", 1), ("Dayy", 1), ("ugm", 50) }) PlayerPrefs.SetInt(k, v);
			Gunluk();
			Run(1.2);
			Assert.Equal(zaman == 0 ? 2 : 1, PlayerPrefs.GetInt("Dayy"));
			Assert.Equal(zaman == 0, On("Reward"));
		}
		Assert.Equal(DateTime.Now.ToString("dd:MM:yy"), PlayerPrefs.GetString("Tarih"));
		Run(0.1);
		Assert.Equal("Day : 2", Text("Reward/Gun"));
		Assert.Equal("200", Text("Reward/Sec/Odul"));
		Click("Reward/Sec");
		Assert.Equal(250, PlayerPrefs.GetInt("ugm"));
		Assert.Equal(1, PlayerPrefs.GetInt("ticket"));
		Assert.Equal(2, PlayerPrefs.GetInt("RIH"));
		Assert.False(On("Reward"));
		// Dayy is still 2 after the claim, so claiming does not advance the day again.
		Run(2);
		Assert.Equal(2, PlayerPrefs.GetInt("Dayy"));
	}

	[Fact]
	public void AdPanelFlashesWhenAsked()
	{
		Add<OylesineAD>("AD", a => a.rObje1 = T("Panel", false));
		OylesineAD.RGetir = true;
		// One frame of 1/30 s is enough for RGetir to show Panel and be cleared, and Run(0.2)
		// hides the panel again.
		Run(1 / 30.0);
		Assert.True(On("Panel"));
		Assert.False(OylesineAD.RGetir);
		Run(0.2);
		Assert.False(On("Panel"));
	}

	[Fact]
	public void TimedAdRollsAndRestartsItsCountdown()
	{
		var r = Add<ReklamGosterecuk>("R", g => (g.Solsunmu, g.saniye, g.rObje1) = (true, 0.5f, T("Panel", false)));
		Add<ReklamGosterecuk>("D", g => g.Diger = true);
		int frames = 0;
		for (; frames < 3000 && !On("Panel"); frames++) Host.Frame();
		Assert.True(On("Panel"));
		// A countdown of 0.5 at 30 frames a second needs at least 0.5 × 30 = 15 frames. saniye
		// reads 0.5 again afterwards, so the countdown is restored after it fires.
		Assert.True(frames >= 15);
		Assert.Equal(0.5f, r.saniye, 3);
		r.saniye = 5;
		Run(0.3);
		Assert.True(On("Panel"));
		Run(0.3);
		Assert.False(On("Panel"));

		// Setting ReklamGetir by hand must lead one of the ReklamGosterecuk scripts to raise
		// OylesineAD.RGetir within Run(0.1).
		ReklamGosterecuk.ReklamGetir = true;
		OylesineAD.RGetir = false;
		Run(0.1);
		Assert.True(OylesineAD.RGetir);
	}

	[Fact]
	public void FrameCapIs30()
	{
		Add<FPSKit>("FPS");
		// No Run call comes between, so the cap must already be in place once the component is
		// added.
		Assert.Equal(30, Application.targetFrameRate);
	}
}
