// The engine stand-in's state is static, so every test sits in this one class and they run one after another.
public class MenuTests
{
	private const string Ad = "AdManager.showAdMobAd(): ad asked for, none shown\n";

	/// <summary>
	/// The "\n" NewLine makes every Console.WriteLine end the same on any platform, which the
	/// expected strings rely on.
	/// </summary>
	private readonly System.IO.StringWriter output = new System.IO.StringWriter { NewLine = "\n" };

	/// <summary>
	/// Console output, Menu.isQuit and the platform are static, so each test resets them here
	/// rather than inheriting them from the test before.
	/// </summary>
	public MenuTests()
	{
		System.Console.SetOut(this.output);
		Menu.isQuit = false;
		UnityEngine.Application.platform = UnityEngine.RuntimePlatform.Android;
	}

	// Starts a menu on the stored preferences, as the host does.
	private Menu Started(string music, string sound)
	{
		// Cleared before Start so the caller sees only what Start itself printed.
		this.output.GetStringBuilder().Clear();
		UnityEngine.PlayerPrefs.SetString("MusicOn", music);
		UnityEngine.PlayerPrefs.SetString("SoundOn", sound);
		Menu menu = new Menu { buttonClick = new UnityEngine.AudioClip() };
		menu.Start();
		return menu;
	}

	// One frame as the host runs it, with a tap at x,y or the back key; returns what it printed.
	private string Frame(Menu menu, float x, float y, bool escape = false)
	{
		// Each frame's output is returned alone; a back-key frame carries no tap, so it can't also
		// press a button at 0,0.
		this.output.GetStringBuilder().Clear();
		UnityEngine.Input.escape = escape;
		UnityEngine.Input.tap = escape ? (UnityEngine.Vector2?) null : new UnityEngine.Vector2(x, y);
		menu.Update();
		menu.OnGUI();
		return this.output.ToString();
	}

	private static string Pref(string key)
	{
		return UnityEngine.PlayerPrefs.GetString(key);
	}

	[Xunit.Fact]
	public void StartRestoresThePreferences()
	{
		// With both preferences "False", Start is expected to stop the music and leave the values
		// as they were.
		this.Started("False", "False");
		Xunit.Assert.Equal("AudioSource.Stop()\n", this.output.ToString());
		Xunit.Assert.Equal("False False", Pref("MusicOn") + " " + Pref("SoundOn"));
		// Empty preferences count as on: Start plays the music and writes "True" for both.
		this.Started("", "");
		Xunit.Assert.Equal("AudioSource.Play()\n", this.output.ToString());
		Xunit.Assert.Equal("True True", Pref("MusicOn") + " " + Pref("SoundOn"));
	}

	[Xunit.Fact]
	public void BackKeyOpensAndClosesTheQuitDialog()
	{
		Menu menu = this.Started("True", "True");
		this.Frame(menu, 0, 0, true);
		Xunit.Assert.True(Menu.isQuit);
		this.Frame(menu, 0, 0, true);
		Xunit.Assert.False(Menu.isQuit);
	}

	[Xunit.Fact]
	public void MusicButtonSwitchesTheMusicOffAndOn()
	{
		Menu menu = this.Started("True", "True");
		Xunit.Assert.Equal("AudioSource.Stop()\n", this.Frame(menu, 1100, 570));
		Xunit.Assert.Equal("False", Pref("MusicOn"));
		Xunit.Assert.Equal("AudioSource.Play()\n", this.Frame(menu, 1100, 570));
		Xunit.Assert.Equal("True", Pref("MusicOn"));
	}

	[Xunit.Fact]
	public void SoundButtonSwitchesTheEffectsOffAndOnWithAnAd()
	{
		Menu menu = this.Started("True", "True");
		// Switching effects off prints nothing; switching them back on prints the ad line.
		Xunit.Assert.Equal("", this.Frame(menu, 900, 570));
		Xunit.Assert.Equal("False", Pref("SoundOn"));
		Xunit.Assert.Equal(Ad, this.Frame(menu, 900, 570));
		Xunit.Assert.Equal("True", Pref("SoundOn"));
	}

	[Xunit.Fact]
	public void PlayClicksShowsTheIndicatorAndLoadsTheCarSelection()
	{
		const string load = "Handheld.SetActivityIndicatorStyle(Large)\nHandheld.StartActivityIndicator()\nApplication.LoadLevel(Car Selection)\n" + Ad;
		Xunit.Assert.Equal("AudioSource.PlayOneShot(UnityEngine.AudioClip, 2)\n" + load, this.Frame(this.Started("True", "True"), 1000, 430));
		// With SoundOn "False" the click sound is left out, but the indicator, level load and ad
		// still follow.
		Xunit.Assert.Equal(load, this.Frame(this.Started("True", "False"), 1000, 430));
	}

	[Xunit.Fact]
	public void MoreGamesOpensTheDeveloperPageButNotInTheWindowsEditor()
	{
		Menu menu = this.Started("True", "False");
		Xunit.Assert.Equal("Application.OpenURL(https://play.google.com/store/apps/developer?id=Example+Studio)\n" + Ad, this.Frame(menu, 200, 420));
		// In the Windows editor only the URL is skipped; the ad is still asked for.
		UnityEngine.Application.platform = UnityEngine.RuntimePlatform.WindowsEditor;
		Xunit.Assert.Equal(Ad, this.Frame(menu, 200, 420));
	}

	[Xunit.Fact]
	public void ShareOpensTheGamesMarketPage()
	{
		Menu menu = this.Started("True", "False");
		Xunit.Assert.Equal("Application.OpenURL(market://details?id=com.examplestudio.extreme.death.carparking.free)\n" + Ad, this.Frame(menu, 200, 570));
	}

	[Xunit.Fact]
	public void QuitDialogHoldsTheMenuClosesOnNoAndQuits()
	{
		Menu menu = this.Started("True", "True");
		this.Frame(menu, 0, 0, true);
		// While the dialog is open, a tap at the music button prints nothing and leaves MusicOn
		// unchanged.
		Xunit.Assert.Equal("", this.Frame(menu, 1100, 570));
		Xunit.Assert.Equal("True", Pref("MusicOn"));
		// A tap at 850,470 closes the dialog without quitting.
		this.Frame(menu, 850, 470);
		Xunit.Assert.False(Menu.isQuit);
		this.Frame(menu, 0, 0, true);
		// After the dialog is reopened, a tap at 400,470 reaches Application.Quit.
		Xunit.Assert.Equal("Application.Quit()\n", this.Frame(menu, 400, 470));
	}
}
