/// <summary>
/// Main menu screen drawn with immediate-mode GUI. Start reads the MusicOn and SoundOn preferences,
/// rewrites each as exactly "True" or "False", and starts or stops the attached AudioSource to
/// match. OnGUI then reads those same keys every frame to pick which toggle style to draw. Update
/// flips the static isQuit flag when Escape is pressed, and OnGUI shows either the menu buttons or
/// a quit confirmation panel depending on that flag. The Play, App and Share buttons follow the
/// same click-sound rule: the clip plays only while SoundOn is "True".
/// </summary>
[System.Serializable]
public class Menu : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture2D mainMenuBtnBG;

	public UnityEngine.GUIStyle PlayBtn;

	public UnityEngine.GUIStyle musicOnText;

	public UnityEngine.GUIStyle musicOffText;

	public UnityEngine.GUIStyle texShare;

	public UnityEngine.GUIStyle texApp;

	public UnityEngine.GUIStyle texSoundOn;

	public UnityEngine.GUIStyle texSoundOff;

	public UnityEngine.Texture bgQuit;

	public UnityEngine.Texture2D texBG;

	public UnityEngine.GUIStyle texQuit;

	public UnityEngine.GUIStyle texNo;

	public UnityEngine.Texture texMenu;

	public UnityEngine.AudioClip buttonClick;

	/// <summary>
	/// Static, so every Menu instance shares this one value and it persists while the program runs.
	/// </summary>
	[System.NonSerialized]
	public static bool isQuit = false;

	public UnityEngine.GUISkin mySkin;

	public UnityEngine.AudioClip MenuAudio;

	public virtual void Start()
	{
		// Any value other than "False", including a missing key, counts as on, so a first launch
		// saves "True" and starts the music.
		if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False")
		{
			UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
			UnityEngine.PlayerPrefs.Save();
			this.audio.Stop();
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
			UnityEngine.PlayerPrefs.Save();
			this.audio.Play();
		}
		// SoundOn only controls the button click clip, so no audio is started or stopped here.
		if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
		{
			UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
			UnityEngine.PlayerPrefs.Save();
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
			UnityEngine.PlayerPrefs.Save();
		}
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			isQuit = !isQuit;
		}
	}

	public virtual void OnGUI()
	{
		// Drawn first on every call so that both the menu buttons and the quit panel appear on top
		// of it.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.texMenu);
		if (!isQuit)
		{
			if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
			{
				// Rect sizes are fractions of the screen; at 1280x720 this button sits at (1056,
				// 525.6) and is 166.4 by 93.6 pixels. Only one of the on/off buttons is drawn per
				// frame, and a click swaps the stored value so the other one appears on the next
				// frame.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.825f, UnityEngine.Screen.height * 0.73f, UnityEngine.Screen.width * 0.13f, UnityEngine.Screen.height * 0.13f), string.Empty, this.musicOnText))
				{
					UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
					UnityEngine.PlayerPrefs.Save();
					this.audio.Stop();
				}
			}
			else if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.825f, UnityEngine.Screen.height * 0.73f, UnityEngine.Screen.width * 0.13f, UnityEngine.Screen.height * 0.13f), string.Empty, this.musicOffText))
			{
				UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
				UnityEngine.PlayerPrefs.Save();
				this.audio.Play();
			}
			if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.675f, UnityEngine.Screen.height * 0.73f, UnityEngine.Screen.width * 0.13f, UnityEngine.Screen.height * 0.13f), string.Empty, this.texSoundOn))
				{
					UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
					UnityEngine.PlayerPrefs.Save();
				}
			}
			else if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.675f, UnityEngine.Screen.height * 0.73f, UnityEngine.Screen.width * 0.13f, UnityEngine.Screen.height * 0.13f), string.Empty, this.texSoundOff))
			{
				UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
				UnityEngine.PlayerPrefs.Save();
				AdManager.showAdMobAd();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.65f, UnityEngine.Screen.height * 0.52f, UnityEngine.Screen.width * 0.33f, UnityEngine.Screen.height * 0.16f), string.Empty, this.PlayBtn))
			{
				if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
				{
					this.audio.PlayOneShot(this.buttonClick, 2);
				}
				// The coroutine is started before LoadLevel is requested, so the activity
				// indicator is already showing while the scene changes.
				this.StartCoroutine(this.Load());
				UnityEngine.Application.LoadLevel("Car Selection");
				AdManager.showAdMobAd();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.05f, UnityEngine.Screen.height * 0.52f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.13f), string.Empty, this.texApp))
			{
				if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
				{
					this.audio.PlayOneShot(this.buttonClick, 2);
				}
				// The link is opened on every platform except the Windows editor.
				if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
				{
					UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
				AdManager.showAdMobAd();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.05f, UnityEngine.Screen.height * 0.73f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.13f), string.Empty, this.texShare))
			{
				if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
				{
					this.audio.PlayOneShot(this.buttonClick, 2);
				}
				if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
				{
					UnityEngine.Application.OpenURL("market://details?id=com.examplestudio.extreme.death.carparking.free");
				}
				AdManager.showAdMobAd();
			}
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.texBG);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.6f, UnityEngine.Screen.height * 0.6f), this.bgQuit);
			// Both panel buttons sit at y = 0.3 + 0.3 = 0.6 of the screen height, inside the panel
			// that spans from 0.2 to 0.8.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.27f, UnityEngine.Screen.height * 0.3f + UnityEngine.Screen.height * 0.3f, UnityEngine.Screen.width * 0.13f, UnityEngine.Screen.height * 0.13f), string.Empty, this.texQuit))
			{
				UnityEngine.Application.Quit();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f + UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.3f + UnityEngine.Screen.height * 0.3f, UnityEngine.Screen.width * 0.13f, UnityEngine.Screen.height * 0.13f), string.Empty, this.texNo))
			{
				// Setting this back to false shows the menu again on the next OnGUI call; pressing
				// Escape does the same through Update.
				isQuit = false;
			}
		}
	}

	public virtual System.Collections.IEnumerator Load()
	{
		// Shows the platform's large spinner; WaitForSeconds(0) ends the coroutine after a single
		// wait, and the indicator is not stopped here.
		UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
		UnityEngine.Handheld.StartActivityIndicator();
		yield return new UnityEngine.WaitForSeconds(0);
	}
}
