public class MenuTests : Sahne
{
	[Fact]
	public void J1_MainMenuButtonsSwitchMenusAndPlayLoadsLevel1()
	{
		foreach (var m in new[] { "Anamenu", "PlayMenu", "Setting", "Credit", "market", "Load" })
			Go(m, m == "Anamenu");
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
		Assert.False(On("PlayMenu"));
		Click("Play2");
		Assert.True(On("Load"));
		Run(0.1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void J1_BackScriptClosesOneMenuOpensOthersAndResumes()
	{
		Add<BackScript>("Back", b => (b.Kapatilacak, b.Acilacak, b.Acilacak2, b.BaskaVarmi) = (T("Setting"), T("Anamenu", false), T("Extra", false), true));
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
	public void J3_LanguageToggleSwitchesAndIsSaved()
	{
		Dil();
		Run(0.1);
		Assert.Equal("Play", Text("Baslik"));
		Assert.True(On("ing"));

		Click("EngBtn");
		Run(0.1);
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
	public void J3_SavedTurkishIsKeptAtStart()
	{
		PlayerPrefs.SetInt("Dilim", 1);
		Dil();
		Run(0.1);
		Assert.True(On("Turkce") && On("tr"));
		Assert.Equal("Oyna", Text("Baslik"));
	}
}
