// Stand-in for the Unity engine, which can't run here: only the members that src/ and the example host
// call. It renders nothing; each call that reaches outside the menu prints one line naming it.
namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum RuntimePlatform { WindowsEditor, Android }

	public enum AndroidActivityIndicatorStyle { Large }

	public class Texture {}

	public class Texture2D : Texture {}

	public class GUIStyle {}

	public class GUISkin {}

	public class AudioClip {}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) {}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
		}
	}

	public class AudioSource
	{
		public void Play()
		{
			System.Console.WriteLine("AudioSource.Play()");
		}

		public void Stop()
		{
			System.Console.WriteLine("AudioSource.Stop()");
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			System.Console.WriteLine("AudioSource.PlayOneShot(" + clip + ", " + volumeScale + ")");
		}
	}

	public class MonoBehaviour
	{
		public AudioSource audio { get; } = new AudioSource();

		// Runs the routine up to its first yield, as the engine does in the frame that starts it; the
		// menu's only routine is followed by a level load, so nothing resumes it.
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			routine.MoveNext();
		}
	}

	public static class PlayerPrefs
	{
		// Kept across runs as key=value lines in the working directory, as the device keeps them.
		private const string path = "playerprefs.txt";

		private static readonly System.Collections.Generic.Dictionary<string, string> values = Read();

		private static System.Collections.Generic.Dictionary<string, string> Read()
		{
			System.Collections.Generic.Dictionary<string, string> read = new System.Collections.Generic.Dictionary<string, string>();
			if (System.IO.File.Exists(path))
			{
				foreach (string line in System.IO.File.ReadAllLines(path))
				{
					int equals = line.IndexOf('=');
					read[line.Substring(0, equals)] = line.Substring(equals + 1);
				}
			}
			return read;
		}

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			System.IO.File.WriteAllLines(path, System.Linq.Enumerable.Select(values, pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Input
	{
		// Set by the host for each frame: whether the back key went down, and where the screen was tapped.
		public static bool escape;

		public static Vector2? tap;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && escape;
		}
	}

	public static class GUI
	{
		// GUI coordinates: the origin is the top left of the screen.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Input.tap.HasValue && position.Contains(Input.tap.Value);
		}

		public static void DrawTexture(Rect position, Texture image) {}
	}

	public static class Screen
	{
		// The screen that Menu.cs's comments measure on.
		public const int width = 1280;

		public const int height = 720;
	}

	public static class Application
	{
		// Android, the game's own; a test may set WindowsEditor.
		public static RuntimePlatform platform = RuntimePlatform.Android;

		// The host ends its loop on it.
		public static event System.Action quitting;

		public static void LoadLevel(string name)
		{
			System.Console.WriteLine("Application.LoadLevel(" + name + ")");
		}

		// Opens nothing and reaches no network.
		public static void OpenURL(string url)
		{
			System.Console.WriteLine("Application.OpenURL(" + url + ")");
		}

		public static void Quit()
		{
			System.Console.WriteLine("Application.Quit()");
			if (quitting != null)
			{
				quitting();
			}
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			System.Console.WriteLine("Handheld.SetActivityIndicatorStyle(" + style + ")");
		}

		public static void StartActivityIndicator()
		{
			System.Console.WriteLine("Handheld.StartActivityIndicator()");
		}
	}
}
