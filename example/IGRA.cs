/*
 * Runs the game as a text dialogue: after scene 0 is built and one frame is played, each non-blank
 * input line is parsed as a command and run between two snapshots of the scene, and the difference
 * between them is printed. A failing command prints its message and the loop goes on until input
 * ends or Quit is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// The host's part on the stand-in engine: builds scene 0, runs the frames and takes the player's
/// input from standard input, a line each; after each line it prints what changed on the screen.
/// </summary>
public static class IGRA
{
	public static void Main ()
	{
		Host.Reset ();
		SCENA.POSTROIT ();
		Host.Frame ();
		string STROKA;
		while (!Host.Quit && (STROKA = Console.ReadLine ()) != null) {
			if (STROKA.Trim () == "") {
				continue;
			}
			// The snapshot is taken before the command, so the printed difference covers the
			// command and every frame it plays.
			var DO = SNIMOK ();
			try {
				KOMANDA (STROKA.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			} catch (Exception e) {
				Console.WriteLine ("? " + STROKA + ": " + e.Message);
			}
			IZMENENIY (DO, SNIMOK ());
		}
		// The engine writes the prefs when the application ends.
		PlayerPrefs.Save ();
	}

	static void KOMANDA (string[] S)
	{
		float CHISLO (string s) => float.Parse (s, CultureInfo.InvariantCulture);
		GameObject NAITI (string imy) => GameObject.Find (imy) ?? throw new Exception (imy + " is not on the screen");
		// Commands are matched on their name and word count together. "click A M" and "click A M
		// 3" both reach the click case, while a bare "wait" falls through to the usage message.
		switch (S [0] + "/" + S.Length) {
		case "wait/2":
			Host.Wait (CHISLO (S [1]));
			return;
		case "click/3":
		case "click/4":
			GameObject OBJ = NAITI (S [1]);
			// Among the scripts on the object that declare a public method of that name, enabled
			// ones sort first because false orders before true. A disabled script is used only
			// when no enabled one has the method.
			MonoBehaviour SKRIPT = UnityEngine.Object.FindObjectsOfType (typeof (MonoBehaviour)).Cast<MonoBehaviour> ()
				.Where (s => s.gameObject == OBJ && s.GetType ().GetMethod (S [2]) != null).OrderBy (s => !s.enabled).FirstOrDefault ()
				?? throw new Exception ("no script on " + S [1] + " has " + S [2]);
			var METOD = SKRIPT.GetType ().GetMethod (S [2]);
			var P = METOD.GetParameters ();
			METOD.Invoke (SKRIPT, P.Length == 0 ? null : new object[] { Convert.ChangeType (S [3], P [0].ParameterType, CultureInfo.InvariantCulture) });
			break;
		case "show/2":
			SCENA.O (S [1]).SetActive (true);
			break;
		case "key/2":
			Host.Press (S [1]);
			break;
		case "enter/3":
			SCENA.VHOD (NAITI (S [1]), NAITI (S [2]));
			break;
		case "exit/3":
			SCENA.VHOD (NAITI (S [1]), NAITI (S [2]), "OnTriggerExit");
			break;
		case "hit/3":
			SCENA.UDAR (NAITI (S [1]), NAITI (S [2]));
			break;
		default:
			throw new Exception ("use wait S, click OBJECT METHOD [ARG], show OBJECT, key K, enter TRIGGER OBJECT, exit TRIGGER OBJECT or hit OBJECT OTHER");
		}
		// A wait returns before this line because it has already played its frames. Every other
		// command is followed by one frame, so Start and Update can react to it before the second
		// snapshot.
		Host.Frame ();
	}

	static Dictionary<string, string> SNIMOK ()
	{
		// Objects that share a name count as shown if any one of them is active. The text is taken
		// from the first one's Text component and is empty when it has none, giving values such as
		// "+42" or "-".
		return Host.Objects.GroupBy (o => o.name).ToDictionary (g => g.Key,
			g => (g.Any (o => o.activeInHierarchy) ? "+" : "-") + g.First ().GetComponent<Text> ()?.text);
	}

	static void IZMENENIY (Dictionary<string, string> DO, Dictionary<string, string> POSLE)
	{
		var POKAZANI = POSLE.Where (p => p.Value [0] == '+' && (!DO.TryGetValue (p.Key, out var d) || d [0] == '-')).Select (p => p.Key);
		var SKRITI = DO.Where (p => p.Value [0] == '+' && (!POSLE.TryGetValue (p.Key, out var d) || d [0] == '-')).Select (p => p.Key);
		// A text change is printed only when the new value has text, so a text that becomes empty
		// is not reported.
		var TEXTI = POSLE.Where (p => p.Value.Length > 1 && (!DO.TryGetValue (p.Key, out var d) || d.Substring (1) != p.Value.Substring (1)))
			.Select (p => p.Key + "=\"" + p.Value.Substring (1) + "\"");
		if (POKAZANI.Any ()) Console.WriteLine ("shown: " + string.Join (" ", POKAZANI));
		if (SKRITI.Any ()) Console.WriteLine ("hidden: " + string.Join (" ", SKRITI));
		if (TEXTI.Any ()) Console.WriteLine ("texts: " + string.Join (" ", TEXTI));
	}
}
