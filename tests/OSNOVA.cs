using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

// The scripts share static state (MAGAZIN, STATISTIKA, KORABL statics, PlayerPrefs): one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test is a new run of the game: the scripts' statics as at start, an empty prefs file of its
/// own, the device language Russian unless the test says otherwise.
/// </summary>
public abstract class OSNOVA : IDisposable
{
	static readonly Dictionary<FieldInfo, object> STATIKA = typeof (KORABL).Assembly.GetTypes ()
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (p => !p.IsLiteral && !p.IsInitOnly).ToDictionary (p => p, p => p.GetValue (null));

	readonly string PREFS = Path.GetTempFileName ();

	protected OSNOVA ()
	{
		foreach (var p in STATIKA) {
			p.Key.SetValue (null, p.Value);
		}
		File.Delete (PREFS);
		Environment.SetEnvironmentVariable ("UNITY_PLAYERPREFS", PREFS);
		Host.Reset ();
		YAZIK (true);
	}

	public void Dispose ()
	{
		File.Delete (PREFS);
	}

	protected static void YAZIK (bool RUSSKII)
	{
		CultureInfo.CurrentUICulture = new CultureInfo (RUSSKII ? "ru-RU" : "en-US");
	}

	protected string SOHRANENO { get { return File.Exists (PREFS) ? File.ReadAllText (PREFS) : ""; } }

	/// <summary>Scene 0 as the example builds it, after its first frame.</summary>
	protected static void NACHALO ()
	{
		SCENA.POSTROIT ();
		Host.Frame ();
	}

	/// <summary>Scene 0 past the intro, continued from the start menu: the ship flies.</summary>
	protected static void POLET ()
	{
		NACHALO ();
		PRODOLJIT ();
	}

	/// <summary>Past the intro of the built scene, continued from the start menu.</summary>
	protected static void PRODOLJIT ()
	{
		Host.Wait (6.1f);
		S<GLAVNOE_MENU_START> (RUSSKII () ? "GLAVNOE_MENU_START" : "ENG_GLAVNOE_MENU_START").KNOPKA_PRODOLJIT ();
		Host.Frame ();
	}

	static bool RUSSKII () { return Application.systemLanguage == SystemLanguage.Russian; }

	protected static GameObject O (string IMY) { return SCENA.O (IMY); }
	protected static T S<T> (string IMY) { return O (IMY).GetComponent<T> (); }
	protected static bool VKL (string IMY) { return O (IMY) != null && O (IMY).activeSelf; }
	protected static KORABL KORABL { get { return S<KORABL> ("KORABL"); } }

	/// <summary>An object of the scene with a script of the game, its fields found by name.</summary>
	protected static T DOBAVIT<T> (string IMY, bool VKL = true) where T : Component
	{
		GameObject OBJ = SCENA.SOZDAT (IMY, VKL, null, typeof (T));
		SCENA.SVYZAT (OBJ.GetComponent<T> ());
		return OBJ.GetComponent<T> ();
	}

	/// <summary>What the scripts print while the action runs.</summary>
	protected static string NAPECHATANO (Action DEISTVIE)
	{
		TextWriter STARII = Console.Out;
		StringWriter NOVII = new StringWriter ();
		Console.SetOut (NOVII);
		try {
			DEISTVIE ();
		} finally {
			Console.SetOut (STARII);
		}
		return NOVII.ToString ();
	}

	/// <summary>The clone that a shot has just made, by its name.</summary>
	protected static GameObject KLON (string IMY)
	{
		return Host.Objects.Last (o => o.name == IMY);
	}
}
