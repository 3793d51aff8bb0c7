// Example host: does Unity's part for the scripts in src/, on the stand-in in stubs/. It builds the
// Home and History screens as the scene would and runs one frame for each line of standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene {
	public GameObject Home = new GameObject (), History = new GameObject ();
	public Text saying = new Text (), header = new Text (), hour = new Text (), minute = new Text (), second = new Text (), earlier = new Text ();
	indexAdd add;

	public Scene () {
		Home.AddComponent<GenerateLuck> ().output = saying;
		Home.AddComponent<HideHeader2> ().header = header;
		Home.AddComponent<hours> ().output = hour;
		Home.AddComponent<minutes> ().output = minute;
		Home.AddComponent<seconds> ().output = second;
		Home.AddComponent<BackButton> ();
		History.AddComponent<history> ().output = earlier;
		add = History.AddComponent<indexAdd> ();
		indexDeduct deduct = History.AddComponent<indexDeduct> ();
		deduct.Home = Home;
		deduct.History = History;
		History.SetActive (false);
	}

	// One frame: the command's tap or button press, then Update on the active screen. Returns what
	// that screen shows.
	public string Frame (string command) {
		string said = "";
		Input.keyDown = command == "back" ? KeyCode.Escape : KeyCode.None;
		switch (command) {
		case "draw": Home.SendMessage ("OnMouseDown"); break;
		case "history":
			// The history button is on the Home screen.
			if (Home.activeSelf) {
				add.ZeroIndex ();
				Home.SetActive (false);
				History.SetActive (true);
			}
			break;
		case "older": History.SendMessage ("Add"); break;
		case "newer": History.SendMessage ("Deduct"); break;
		case "back": case "": break;
		default: said = command + ": no command\n"; break;
		}
		Home.SendMessage ("Update");
		History.SendMessage ("Update");
		if (Home.activeSelf)
			return said + "[Home]\n" + Shown (saying, header, hour, minute, second);
		return said + "[History]\n" + Shown (earlier);
	}

	static string Shown (params Text[] texts) {
		return string.Join ("\n", texts.Select (t => t.text).Where (t => t != ""));
	}

	static void Main () {
		Scene scene = new Scene ();
		// The first frame is drawn before any input, as on screen.
		Console.WriteLine (scene.Frame (""));
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine ()) != null)
			Console.WriteLine (scene.Frame (line.Trim ()));
	}
}
