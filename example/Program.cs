// The start: loads the saved PlayerPrefs, registers the scenes, loads Title, then reads one
// command a line from standard input until its end or Application.Quit, and saves the
// PlayerPrefs. See README.md for the commands.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program {
	/// <summary>The saved PlayerPrefs, kept between runs as Unity keeps them.</summary>
	static readonly string prefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameExample", "PlayerPrefs.json");

	public static void Main() {
		PlayerPrefs.Load(prefsFile);
		Scenes.Register();
		Host.Load("Title");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0]) {
				case "wait":
					Host.Frame(Int32.Parse(arg));
					break;
				case "tap":
					if (!Host.Tap(arg)) {
						Console.WriteLine("no active button " + arg);
					}
					break;
				case "key":
					Host.Key(Enum.Parse<KeyCode>(arg));
					break;
				case "click":
					string[] xy = arg.Split(' ');
					Host.Click(Single.Parse(xy[0], CultureInfo.InvariantCulture), Single.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case "type":
					Host.Type(arg);
					break;
				case "load":
					Host.Load(arg);
					break;
				case "show":
					Host.Show().ForEach(Console.WriteLine);
					break;
				case "prefs":
					foreach (string pref in PlayerPrefs.List()) {
						Console.WriteLine(pref);
					}
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: wait N, tap NAME, key NAME, click X Y, type TEXT, load NAME, show, prefs");
					break;
			}
		}
		PlayerPrefs.Save(prefsFile);
	}
}
