// Example host: does the engine's part for the menu. It starts the Menu, then runs one frame,
// Update() then OnGUI(), for each line of standard input: "click X Y" taps pixel X,Y of the
// 1280x720 screen, "escape" presses the back key, anything else is a frame with no input.
public static class Program
{
	public static void Main()
	{
		bool running = true;
		UnityEngine.Application.quitting += () => running = false;
		// Stands in for the clip that the scene assigns.
		Menu menu = new Menu { buttonClick = new UnityEngine.AudioClip() };
		menu.Start();
		string line;
		while (running && (line = System.Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
			float x = 0, y = 0;
			bool click = words.Length == 3 && words[0] == "click"
				&& float.TryParse(words[1], System.Globalization.CultureInfo.InvariantCulture, out x)
				&& float.TryParse(words[2], System.Globalization.CultureInfo.InvariantCulture, out y);
			UnityEngine.Input.escape = line.Trim() == "escape";
			UnityEngine.Input.tap = click ? new UnityEngine.Vector2(x, y) : (UnityEngine.Vector2?) null;
			menu.Update();
			menu.OnGUI();
		}
	}
}
