/*
 * Builds the whole scene in code and wires its scripts together for the host that drives it.
 * POSTROIT clears both registries and makes every object through SOZDAT, which records each object
 * by name and its scripts in order. It then sets the fields that a name match cannot fill and
 * turns some objects into prefabs. Last, it runs SVYZAT over every recorded script to fill the
 * remaining fields by name. Because SVYZAT skips fields that are already set, every assignment
 * made by hand must come before that final loop. VHOD and UDAR let the command loop deliver
 * trigger and collision messages by hand.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

/// <summary>
/// Scene 0 on the stand-in engine: the objects that the scripts find by name and link through their
/// fields. A public field of a script gets the object of the same name (or that object's component
/// of the field's type); an object that no line below makes is a blank one that starts switched
/// off, or on where the field wants a component. Art, effects and the satellites' enemies are
/// blank objects.
/// </summary>
public static class SCENA
{
	/// <summary>
	/// Maps each name to the last object made under it. A later SOZDAT with the same name replaces
	/// the entry, but the earlier object stays in the scene.
	/// </summary>
	static Dictionary<string, GameObject> OBJEKTI = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Holds every script added through DOBAVIT, in the order added. This is the list that POSTROIT
	/// walks at its end with SVYZAT. Components added with AddComponent directly are not in it.
	/// </summary>
	static List<Component> SKRIPTI = new List<Component> ();

	/// <summary>The object of that name in the scene (or a prefab).</summary>
	public static GameObject O (string IMY)
	{
		// An unknown name throws KeyNotFoundException; unlike SVYZAT, there is no blank-object
		// fallback here.
		return OBJEKTI [IMY];
	}

	/// <summary>An object that starts on or off, under a parent, with the given scripts.</summary>
	public static GameObject SOZDAT (string IMY, bool VKL, string RODITEL = null, params Type[] SKRIPTI)
	{
		GameObject OBJ = new GameObject (IMY);
		OBJ.SetActive (VKL);
		if (RODITEL != null) {
			// The parent must already have been made, since O throws on an unknown name. This is
			// why every child below follows its parent.
			OBJ.transform.parent = O (RODITEL).transform;
		}
		foreach (Type T in SKRIPTI) {
			DOBAVIT (OBJ, T);
		}
		OBJEKTI [IMY] = OBJ;
		return OBJ;
	}

	public static Component DOBAVIT (GameObject OBJ, Type T)
	{
		// AddComponent<T> is called through reflection because the type is only known at run time.
		Component K = (Component)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (T).Invoke (OBJ, null);
		// Only scripts are recorded, so SVYZAT later fills fields of MonoBehaviours only.
		if (K is MonoBehaviour) {
			SKRIPTI.Add (K);
		}
		return K;
	}

	static Component KOMPONENT (GameObject OBJ, Type T)
	{
		// An existing component of the type is reused, and one is added only when GetComponent
		// gives null. Two fields of the same name and type therefore share one component.
		return (Component)typeof (GameObject).GetMethod ("GetComponent").MakeGenericMethod (T).Invoke (OBJ, null) ?? DOBAVIT (OBJ, T);
	}

	/// <summary>Gives each empty public field of the script the object of the field's name.</summary>
	public static void SVYZAT (Component SKRIPT)
	{
		// Only public instance fields declared by the script's own class are considered; inherited
		// fields are left alone.
		foreach (FieldInfo POLE in SKRIPT.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			bool OBJEKT = POLE.FieldType == typeof (GameObject);
			// The skipped fields are those that are neither GameObject nor Component, those
			// already set by POSTROIT or by an initializer, and names starting with an underscore.
			// Array fields such as GameObject[] are never filled here, which is why POSTROIT
			// builds each one with MASIV.
			if (!OBJEKT && !typeof (Component).IsAssignableFrom (POLE.FieldType) || POLE.GetValue (SKRIPT) != null || POLE.Name.StartsWith ("_")) {
				continue;
			}
			// A name with no object yet gets a new blank object, which SOZDAT also registers, so a
			// later field of the same name reuses it. It starts off for a GameObject field and on
			// for a component field. For example, a Text field named X gets an active X carrying a
			// new Text.
			if (!OBJEKTI.TryGetValue (POLE.Name, out GameObject OBJ) || OBJ == null) {
				OBJ = SOZDAT (POLE.Name, !OBJEKT);
			}
			POLE.SetValue (SKRIPT, OBJEKT ? OBJ : KOMPONENT (OBJ, POLE.FieldType));
		}
	}

	static GameObject[] MASIV (string IMY, int N, bool VKL = false, string RODITEL = null)
	{
		// Names are IMY followed by 0 to N-1, so MASIV("SPUTNIK_", 5) makes SPUTNIK_0 through
		// SPUTNIK_4, and an N of 0 gives an empty array.
		return Enumerable.Range (0, N).Select (i => SOZDAT (IMY + i, VKL, RODITEL)).ToArray ();
	}

	static T S<T> (string IMY) where T : Component
	{
		// Returns the named object's component of type T, or null if it has none.
		return O (IMY).GetComponent<T> ();
	}

	/// <summary>Builds scene 0 and registers it for Application.LoadLevel (0).</summary>
	public static void POSTROIT ()
	{
		// Registering first lets a later scene load call this method again. The host destroys the
		// old objects before that call, and the two Clear calls start the name table and script
		// list empty.
		Host.RegisterScene (0, POSTROIT);
		OBJEKTI.Clear ();
		SKRIPTI.Clear ();

		// Canvas: the scripts that other scripts find on it.
		SOZDAT ("Canvas", true, null, typeof (AudioSource), typeof (MAGAZIN), typeof (STATISTIKA), typeof (MENU_TELEPORT),
			typeof (VNUTRENEE_MENU), typeof (ENG_VNUTRENEE_MENU), typeof (TAIMER_BOMBI), typeof (strelba));
		// Both inner-menu scripts start disabled, and the host runs Start and Update only for
		// enabled scripts.
		S<VNUTRENEE_MENU> ("Canvas").enabled = false;
		S<ENG_VNUTRENEE_MENU> ("Canvas").enabled = false;

		// Intro and start menus
		SOZDAT ("VSTUPLENIE", true, null, typeof (VSTUPLENIE));
		SOZDAT ("TEXST_NACHALO", true, "VSTUPLENIE");
		SOZDAT ("CAMERA_VSTUPLENIE", true);
		SOZDAT ("GLAVNOE_MENU_START", false, null, typeof (GLAVNOE_MENU_START));
		SOZDAT ("ENG_GLAVNOE_MENU_START", false, null, typeof (GLAVNOE_MENU_START));
		SOZDAT ("VNUTRENEE_MENU_PREFAB", true);
		SOZDAT ("NACHALO_SCENE", false, null, typeof (NACHALO_SCENE));
		SOZDAT ("MENU_START", false, null, typeof (MENU_START));
		SOZDAT ("CIFRI", true, "MENU_START", typeof (Text));
		SOZDAT ("KORABL_START", false, null, typeof (Rigidbody), typeof (KORABL_START)).tag = "Player";
		SOZDAT ("koridor_1", true);
		SOZDAT ("trig_koridor1", true, "koridor_1", typeof (trig_koridor1));
		SOZDAT ("camera_KORABL_START", true);

		// The ship, its guns and its teleport points
		GameObject KORABL = SOZDAT ("KORABL", false, null, typeof (Rigidbody), typeof (TEST_UPRAVLENIY_1), typeof (KORABL));
		KORABL.tag = "KORABL";
		KORABL.transform.position = new Vector3 (12953, 0, 0);
		foreach (string CHAST in new[] { "KABINA", "PUSHKA_L", "PUSHKA_P", "PUSHKA_RAKETA", "LUCH" }) {
			// Each part is a child of KORABL placed 2 units ahead of the ship's origin along its
			// local forward axis.
			SOZDAT (CHAST, true, "KORABL").transform.localPosition = Vector3.forward * 2;
		}
		MASIV ("TOCHKA_TELEPORT_K_SPUTNIKU_", 5, true);
		for (int i = 0; i < 5; i++) {
			// Teleport point i sits at x = 20000·(i+1), so point 0 is at 20000 and point 4 at
			// 100000.
			O ("TOCHKA_TELEPORT_K_SPUTNIKU_" + i).transform.position = new Vector3 (20000 * (i + 1), 0, 0);
		}
		SOZDAT ("TOCHKA_PEREHODA_NAZAD", true);
		S<KORABL> ("KORABL").ZAPAS_ENERGIY = 100;
		S<KORABL> ("KORABL").POSTOYNII_RASHOD_ENERGIY = true;
		S<KORABL> ("KORABL").CVET_ICON_ENERGIY = new Color (1, 1, 1);
		// This array field is out of SVYZAT's reach, so its five active counters are made here.
		S<KORABL> ("KORABL").MASIV_SCHETCHIK_SPUTNIKA = MASIV ("SCHETCHIK_SPUTNIKA_", 5, true);

		// HUD: its buttons sit in KNOPKI, its texts on the energy icon
		SOZDAT ("ICON_ZAPAS_ENERGIY", false, null, typeof (Image));
		SOZDAT ("PROCENT_ZAPAS_ENERGIY", true, "ICON_ZAPAS_ENERGIY");
		SOZDAT ("SLOVO_ZAPAS_ENERGIY", true, "ICON_ZAPAS_ENERGIY");
		SOZDAT ("KOSHELOK", false);
		SOZDAT ("KOLICHESTVO_TUGRIKOV", true, "KOSHELOK");
		SOZDAT ("KOSHELOK_ALMAZOV", false);
		SOZDAT ("KOLICHESTVO_ALMAZOV", true, "KOSHELOK_ALMAZOV");
		SOZDAT ("KNOPKI", false);
		SOZDAT ("TEXT_ZAPAS_RAKET", true, "KNOPKI");
		SOZDAT ("KNOPKA_PRICEL", true, "KNOPKI", typeof (KNOPKA_PRICEL));
		SOZDAT ("KNOPKA_ZAPAS_ENERGIY", true, "KNOPKI", typeof (KNOPKA_ZAPAS_ENERGIY));
		SOZDAT ("KNOPKA_PREMIUM_VERSIY", true, "KNOPKI", typeof (KNOPKA_PREMIUM_VERSIY));
		SOZDAT ("KNOPKA_VIBORA_UPRAVLENIY", false, null, typeof (KNOPKA_VIBORA_UPRAVLENIY));
		SOZDAT ("ENG_KNOPKA_VIBORA_UPRAVLENIY", false, null, typeof (KNOPKA_VIBORA_UPRAVLENIY));
		SOZDAT ("PODSKAZKA_KUPITE_ENERGIY", false, null, typeof (PODSKAZKA_KUPITE_ENERGIY));
		SOZDAT ("FON_TEXT", true, "PODSKAZKA_KUPITE_ENERGIY");
		SOZDAT ("PODSKAZKA_KUPITE_PRICEL", false, null, typeof (PODSKAZKA_KUPITE_PRICEL));
		SOZDAT ("PODSKAZKA_REKLAMA", true, null, typeof (PODSKAZKA_REKLAMA));

		// Offers, each in both languages
		foreach (string LANG in new[] { "", "ENG_" }) {
			SOZDAT (LANG + "PREDLOJENIE_PRICELA", false, null, typeof (PREDLOJENIE_PRICELA));
			SOZDAT (LANG + "PREDLOJENIE_ENERGII", false, null, typeof (PREDLOJENIE_ENERGII));
			SOZDAT (LANG + "PREDLOJENIE_RAKET", false, null, typeof (PREDLOJENIE_RAKET));
			SOZDAT (LANG + "PREDLOJENIE_TELEPORTA", false, null, typeof (PREDLOJENIE_TELEPORTA));
			SOZDAT (LANG + "PREDLOJENIE_VIBORA_UPRAVLENIY", false, null, typeof (PREDLOJENIE_VIBORA_UPRAVLENIY));
			SOZDAT (LANG + "PREDLOJENIE_DENEG", false, null, typeof (PREDLOJENIE_DENEG));
			SOZDAT (LANG + "SLIDER_AKSELEROMETR", true, null, typeof (Slider));
		}
		SOZDAT ("CHUVSTVITELNOST_AKSELEROMETRA", true, null, typeof (CHUVSTVITELNOST_AKSELEROMETRA));
		CHUVSTVITELNOST_AKSELEROMETRA CHUVSTV = S<CHUVSTVITELNOST_AKSELEROMETRA> ("CHUVSTVITELNOST_AKSELEROMETRA");
		// This must be set by hand because the underscore makes SVYZAT skip the field, and because
		// the component lives on KORABL rather than on an object of the field's name.
		CHUVSTV._TEST_UPRAVLENIY_1 = S<TEST_UPRAVLENIY_1> ("KORABL");
		CHUVSTV.SLIDER_OBJ_AKSELEROMETR = O ("SLIDER_AKSELEROMETR");
		CHUVSTV.ENG_SLIDER_OBJ_AKSELEROMETR = O ("ENG_SLIDER_AKSELEROMETR");
		// Both sliders feed the same handler. The stub Slider fires onValueChanged only when the
		// value actually changes.
		S<Slider> ("SLIDER_AKSELEROMETR").onValueChanged.AddListener (CHUVSTV.SLIDER_AKSELEROMETRA);
		S<Slider> ("ENG_SLIDER_AKSELEROMETR").onValueChanged.AddListener (CHUVSTV.SLIDER_AKSELEROMETRA);

		// Shop, in both languages, with its missile and watch-ad buttons
		foreach (string LANG in new[] { "", "ENG_" }) {
			SOZDAT (LANG + "MAGAZIN", false);
			SOZDAT (LANG + "KNOPKA_PRIOBRETENIE_RAKET", true, LANG + "MAGAZIN", typeof (KNOPKA_PRIOBRETENIE_RAKET));
			SOZDAT (LANG + "KNOPKA_REKLAMA", true, LANG + "MAGAZIN", typeof (KNOPKA_REKLAMA));
			SOZDAT (LANG + "OKNO_PREMINM_VERSIY", false);
		}
		// The shop roots are passed by hand because no objects carry the field names MAGAZIN_PREF
		// and ENG_MAGAZIN_PREF.
		S<MAGAZIN> ("Canvas").MAGAZIN_PREF = O ("MAGAZIN");
		S<MAGAZIN> ("Canvas").ENG_MAGAZIN_PREF = O ("ENG_MAGAZIN");
		S<KNOPKA_PREMIUM_VERSIY> ("KNOPKA_PREMIUM_VERSIY").PODSKAZKA_PREMIUM_VERSIY = O ("OKNO_PREMINM_VERSIY");
		S<KNOPKA_PREMIUM_VERSIY> ("KNOPKA_PREMIUM_VERSIY").ENG_PODSKAZKA_PREMIUM_VERSIY = O ("ENG_OKNO_PREMINM_VERSIY");

		// Pause menus' pages and the statistics texts
		SOZDAT ("STATISTIKA_PREFAB", false);
		foreach (string LANG in new[] { "", "ENG_" }) {
			foreach (string SUMMA in new[] { "METEORITOV", "OHRANIKOV", "B_OHRANIKOV", "ZENITOK", "RAKET" }) {
				// This makes ten Text objects under STATISTIKA_PREFAB, such as
				// TEXT_SUMMA_METEORITOV and ENG_TEXT_SUMMA_METEORITOV.
				SOZDAT (LANG + "TEXT_SUMMA_" + SUMMA, true, "STATISTIKA_PREFAB", typeof (Text));
			}
		}
		SOZDAT ("OKNO_DRUGIH_PRILOJENII", false, null, typeof (OKNO_DRUGIH_PRILOJENII));
		SOZDAT ("KNOPKA_VOZVRATA", true);
		// The English start menu gets its own return button before SVYZAT runs. The unprefixed
		// menu's field is later filled by name with the KNOPKA_VOZVRATA made just above.
		S<GLAVNOE_MENU_START> ("ENG_GLAVNOE_MENU_START").KNOPKA_VOZVRATA = SOZDAT ("ENG_S_KNOPKA_VOZVRATA", true);
		S<ENG_VNUTRENEE_MENU> ("Canvas").KNOPKA_VOZVRATA = SOZDAT ("ENG_KNOPKA_VOZVRATA", true);
		SOZDAT ("KNOPKA_OBYSNENIE_IGRI", true);
		SOZDAT ("KNOPKA_STATISTIKA", true);
		SOZDAT ("KNOPKA_DRUGOE", true);

		// Teleport menu, the satellites and their bombs
		SOZDAT ("KNOPKA_MENU_TELEPORT", false);
		SOZDAT ("MENU_TELEPORTA", false);
		MASIV ("SPUTNIK_", 5, true, "MENU_TELEPORTA");
		MASIV ("OPISANIE_SPUTNIKA_", 5, false, "MENU_TELEPORTA");
		MENU_TELEPORT MENU = S<MENU_TELEPORT> ("Canvas");
		// Each array holds five Texts whose index matches the satellite number. They are added
		// with AddComponent directly, so they stay out of SKRIPTI.
		MENU.MASIV_TEXT_ZENITOK = MASIV ("TEXT_ZENITOK_", 5, true, "MENU_TELEPORTA").Select (o => o.AddComponent<Text> ()).ToArray ();
		MENU.MASIV_TEXT_OHRANIKOV = MASIV ("TEXT_OHRANIKOV_", 5, true, "MENU_TELEPORTA").Select (o => o.AddComponent<Text> ()).ToArray ();
		MENU.MASIV_TEXT_B_OHRANIKOV = MASIV ("TEXT_B_OHRANIKOV_", 5, true, "MENU_TELEPORTA").Select (o => o.AddComponent<Text> ()).ToArray ();
		STATISTIKA STAT = S<STATISTIKA> ("Canvas");
		STAT.KORABL = KORABL;
		STAT.PREFABI_SPUTNIKOV = MASIV ("SPUTNIK_PREFAB_", 5, true);
		STAT.KNOPKI_TELEPORTA_SPUTNIKOV = MASIV ("KNOPKA_TELEPORTA_K_SPUTNIKU_", 5, true, "MENU_TELEPORTA");
		STAT.TRIGI_SPUTNIKOV = MASIV ("TRIG_VKL_SPUTNIKA_", 5, true);
		// Each public STATISTIKA field named MASIV_X gets an array of inactive objects X_0, X_1
		// and so on. Its length is read from the static int field START_KOLICHESTVO_X, so each
		// MASIV_ field needs that counterpart. For example, a count of 3 for MASIV_ZENITOK gives
		// ZENITOK_0 to ZENITOK_2.
		foreach (FieldInfo POLE in typeof (STATISTIKA).GetFields ().Where (p => p.Name.StartsWith ("MASIV_"))) {
			int N = (int)typeof (STATISTIKA).GetField ("START_" + POLE.Name.Replace ("MASIV_", "KOLICHESTVO_")).GetValue (null);
			POLE.SetValue (STAT, MASIV (POLE.Name.Replace ("MASIV_", "") + "_", N));
		}
		SOZDAT ("TAIMER_BOMBI", false, null, typeof (Text));
		S<TAIMER_BOMBI> ("Canvas").CIFRI_TAIMERA = S<Text> ("TAIMER_BOMBI");
		// The explosion is taken out of the scene at once, so it is reachable only through O.
		Host.MakePrefab (SOZDAT ("VZRIV_SPUTNIKA", true));
		// Satellite i gets its own script number and a bomb button wired to the satellite's
		// prefab, trigger, teleport button and description of the same index. NOMER_SPUTNIKA = i
		// ties the satellite to the PlayerPrefs key KOLICHESTVO_VRAGOV_S_i.
		for (int i = 0; i < 5; i++) {
			((ACTIVACIY_OBEKTOV)DOBAVIT (O ("SPUTNIK_PREFAB_" + i), typeof (ACTIVACIY_OBEKTOV))).NOMER_SPUTNIKA = i;
			KNOPKA_USTANOVKI_BOMBA BOMBA = SOZDAT ("KNOPKA_BOMBI_" + i, true, null, typeof (KNOPKA_USTANOVKI_BOMBA)).GetComponent<KNOPKA_USTANOVKI_BOMBA> ();
			// The button script refers to its own object.
			BOMBA.KNOPKA = BOMBA.gameObject;
			BOMBA.BOMBA = SOZDAT ("BOMBA_" + i, false);
			BOMBA.SPUTNIK_PREFAB = O ("SPUTNIK_PREFAB_" + i);
			BOMBA.TRIG_VKL_SPUTNIKA = O ("TRIG_VKL_SPUTNIKA_" + i);
			BOMBA.KNOPKA_TELEPORTA_K_SPUTNIKU = O ("KNOPKA_TELEPORTA_K_SPUTNIKU_" + i);
			BOMBA.OPISANIE_SPUTNIKA = O ("OPISANIE_SPUTNIKA_" + i);
			BOMBA.NOMER_SPUTNIKA = i;
		}

		// Prefabs: the ship's shells and missile, the steel ball and the teleport corridor
		SOZDAT ("SNARYD_KORABLY", true, null, typeof (SNARYD_KORABLY)).GetComponent<SNARYD_KORABLY> ().speed = 500;
		SOZDAT ("RAKETA_KORABLY", true, null, typeof (RAKETI_KORABLY));
		SOZDAT ("shar_stal", true, null, typeof (Rigidbody), typeof (shar_stal));
		SOZDAT ("KORIDOR_TELEPORTA_K_SPUTNIKAM", true, null, typeof (KORIDOR_TELEPORT_K_SPUTNIKAM));
		// These four are made active and then taken out of the scene with their children, so their
		// own Start and Update never run; only their copies do.
		foreach (string PREFAB in new[] { "SNARYD_KORABLY", "RAKETA_KORABLY", "shar_stal", "KORIDOR_TELEPORTA_K_SPUTNIKAM" }) {
			Host.MakePrefab (O (PREFAB));
		}
		strelba STRELBA = S<strelba> ("Canvas");
		STRELBA.sn_kub = O ("SNARYD_KORABLY");
		STRELBA.sn_sharStal = O ("shar_stal");
		STRELBA.RAKETA = O ("RAKETA_KORABLY");
		STRELBA.PREFAB_KORABL = KORABL;
		// Firing starts with the cube shell selected.
		STRELBA.snaryd = STRELBA.sn_kub;

		S<MENU_START> ("MENU_START").CIFRI_obj = O ("CIFRI");
		SOZDAT ("KORABL_MENU", true, null, typeof (KORABL_MENU));

		// Every other field: the object of its name
		foreach (Component SKRIPT in SKRIPTI.ToList ()) {
			SVYZAT (SKRIPT);
		}
	}

	/// <summary>The physics events that the host delivers: a trigger entered or left, a collision.</summary>
	public static void VHOD (GameObject TRIGGER, GameObject OBJ, string SOBITIE = "OnTriggerEnter")
	{
		// The trigger gets the other object's Collider, and one is added only when it has none. An
		// enter and a later exit with the same object therefore pass the same Collider.
		TRIGGER.SendMessage (SOBITIE, OBJ.GetComponent<Collider> () ?? OBJ.AddComponent<Collider> ());
	}

	public static void UDAR (GameObject A, GameObject B)
	{
		// Each side receives a Collision built from the other object, A first and then B.
		A.SendMessage ("OnCollisionEnter", new Collision (B));
		B.SendMessage ("OnCollisionEnter", new Collision (A));
	}
}
