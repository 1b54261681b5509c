/*
 * These tests drive the intro, the start and pause menus, the launch sequence and the saved game
 * of the game scripts through the stubbed engine. Each test first sets a language or saved prefs,
 * then starts the scene and moves simulated time forward with Host.Wait and Host.Frame, calling
 * button methods directly instead of clicking. The checks look at which objects exist or are
 * active, at sound state, and at saved prefs. Many theories run once per language, where an "ENG_"
 * prefix or a second script class selects the English objects. Expected saves are written as
 * "key\ti\tvalue" lines: key, tab, i for int, tab, value, the same layout that PlayerPrefs.Save
 * writes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The intro, the menus, the launch and the saved game.
/// </summary>
public class MENU_TESTI : OSNOVA
{
	[Theory]
	[InlineData (true, "GLAVNOE_MENU_START", "ENG_GLAVNOE_MENU_START")]
	[InlineData (false, "ENG_GLAVNOE_MENU_START", "GLAVNOE_MENU_START")]
	public void VSTUPLENIE_breaks_the_text_at_6_s_shows_the_menu_of_the_language_and_goes_at_8_s (bool RU, string MENU, string DRUGOE)
	{
		YAZIK (RU);
		NACHALO ();
		// The waits bracket the 6 s mark. At 5.9 s the menu is still off and at 6.1 s it is on;
		// the later Wait(2) reaches 8.1 s, just past the 8 s end of the intro.
		Host.Wait (5.9f);
		Assert.False (VKL (MENU));
		Host.Wait (0.2f);
		Assert.True (VKL ("TEXST_NACHALO_KUSKI") && VKL (MENU));
		Assert.False (VKL ("TEXST_NACHALO") || VKL (DRUGOE));
		// These null checks go through the engine's overloaded ==, which treats a destroyed object
		// as null, so they only turn true once a queued Destroy has run.
		Assert.True (O ("VSTUPLENIE") != null);
		Host.Wait (2);
		Assert.True (O ("VSTUPLENIE") == null);
	}

	[Fact]
	public void VSTUPLENIE_is_skipped_at_half_a_second_after_a_lost_ship ()
	{
		PlayerPrefs.SetInt ("KORABL_UNICHTOJEN", 1);
		NACHALO ();
		// 0.4 s and 0.6 s bracket the half-second skip after a lost ship.
		Host.Wait (0.4f);
		Assert.False (VKL ("NACHALO_SCENE"));
		Host.Wait (0.2f);
		Assert.True (S<VNUTRENEE_MENU> ("Canvas").enabled);
		Assert.True (VKL ("NACHALO_SCENE") && VKL ("KNOPKA_PAUZA"));
		Assert.True (O ("CAMERA_VSTUPLENIE") == null && O ("GLAVNOE_MENU_START") == null && O ("VSTUPLENIE") == null);
		// The lost-ship flag is expected to be cleared to 0 after the skip.
		Assert.Equal (0, PlayerPrefs.GetInt ("KORABL_UNICHTOJEN"));
	}

	[Fact]
	public void VSTUPLENIE_skip_after_the_break_removes_the_English_start_menu ()
	{
		YAZIK (false);
		NACHALO ();
		Host.Wait (6.1f);
		S<VSTUPLENIE> ("VSTUPLENIE").PROPUSK_VSTUPLENIY ();
		Host.Frame ();
		Assert.True (O ("ENG_GLAVNOE_MENU_START") == null);
	}

	[Fact]
	public void GLAVNOE_MENU_START_new_game_resets_saves_and_reloads_the_scene_without_the_intro ()
	{
		PlayerPrefs.SetInt ("TUGRIK", 50);
		PlayerPrefs.SetInt ("PRICEL_KUPLEN", 1);
		PlayerPrefs.SetInt ("SPUTNIK_2", 0);
		PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_2", 3);
		NACHALO ();
		Host.Wait (6.1f);
		GameObject STARII_KORABL = O ("KORABL");
		S<GLAVNOE_MENU_START> ("GLAVNOE_MENU_START").KNOPKA_NACHALO ();
		// A new game must write exactly these values. SPUTNIK_2 goes from 0 to 1, the zenitok
		// count from 3 to -1, and control type 2 is added, before the scene reloads.
		foreach (string KLUCH in new[] { "TUGRIK\ti\t0", "PRICEL_KUPLEN\ti\t0", "SPUTNIK_2\ti\t1", "KOLICHESTVO_ZENITOK_S_2\ti\t-1", "TIP_UPRAVLENIY\ti\t2" }) {
			Assert.Contains (KLUCH, SOHRANENO);
		}
		Host.Wait (0.1f);
		// The ship fetched before the reload now equals null, so the old scene's objects were
		// destroyed within 0.1 s.
		Assert.True (STARII_KORABL == null);
		Assert.True (VKL ("NACHALO_SCENE") && VKL ("KNOPKA_PAUZA"));
		Assert.True (O ("VSTUPLENIE") == null && O ("SPUTNIK_PREFAB_2") != null);
		// In these tests a saved group count of -1 leaves the whole group active (11 of 11 here, 3
		// of 3 at 784), while 0 and 2 give exactly that many.
		Assert.Equal (11, Enumerable.Range (0, 11).Count (i => VKL ("ZENITOK_S_2_" + i)));
		Assert.Equal (0, PlayerPrefs.GetInt ("NOVAY_IGRA_MENU_START"));
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void Pause_menu_new_game_restarts_time_and_the_scene (bool RU)
	{
		YAZIK (RU);
		POLET ();
		// timeScale is forced to 0 first, so the later check for 1 proves that the button restores
		// it.
		Time.timeScale = 0;
		if (RU) {
			S<VNUTRENEE_MENU> ("Canvas").KNOPKA_NACHALO ();
		} else {
			S<ENG_VNUTRENEE_MENU> ("Canvas").KNOPKA_NACHALO ();
		}
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("NOVAY_IGRA_MENU_START\ti\t1", SOHRANENO);
		Assert.Contains ("ZAPAS_ENERGIY\ti\t0", SOHRANENO);
		Host.Wait (0.1f);
		Assert.True (VKL ("NACHALO_SCENE"));
		Assert.False (VKL ("KORABL"));
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void GLAVNOE_MENU_START_continue_shows_the_ship_its_HUD_and_the_buttons_of_the_language (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		foreach (string IMY in new[] { "KORABL", "KNOPKA_MENU_TELEPORT", "ICON_ZAPAS_ENERGIY", "KOSHELOK", "KOSHELOK_ALMAZOV", "PREFAB_SHAON", "KNOPKI",
			L + "knopkaStrelyt", L + "KNOPKA_STRELBI_RAKET", L + "KNOPKA_VIBORA_UPRAVLENIY", L + "KNOPKA_PAUZA" }) {
			Assert.True (VKL (IMY), IMY);
		}
		// Only the shooting button of the chosen language may be on; the other language's button
		// stays off.
		Assert.False (VKL (RU ? "ENG_knopkaStrelyt" : "knopkaStrelyt"));
		Assert.True (RU ? S<VNUTRENEE_MENU> ("Canvas").enabled : S<ENG_VNUTRENEE_MENU> ("Canvas").enabled);
		Assert.True (O ("CAMERA_VSTUPLENIE") == null && O (L + "GLAVNOE_MENU_START") == null);
	}

	/// <summary>
	/// Each row pairs a menu script with the back button of its language; xUnit passes the two
	/// strings as SKRIPT and VOZVRATA.
	/// </summary>
	public static IEnumerable<object[]> MENYU = new[] { new object[] { "GLAVNOE_MENU_START", "KNOPKA_VOZVRATA" }, new object[] { "VNUTRENEE_MENU", "KNOPKA_VOZVRATA" },
		new object[] { "ENG_VNUTRENEE_MENU", "ENG_KNOPKA_VOZVRATA" } };

	[Theory]
	[MemberData (nameof (MENYU))]
	public void Menu_pages_toggle_one_at_a_time_and_the_back_buttons_come_back (string SKRIPT, string VOZVRATA)
	{
		NACHALO ();
		Host.Wait (6.1f);
		// dynamic lets one sequence call the same-named button methods on three unrelated classes.
		// If a class lacks a method, the test fails at run time with a binder exception, not at
		// compile time.
		dynamic MENU = SKRIPT == "GLAVNOE_MENU_START" ? S<GLAVNOE_MENU_START> (SKRIPT)
			: SKRIPT == "VNUTRENEE_MENU" ? (object)S<VNUTRENEE_MENU> ("Canvas") : S<ENG_VNUTRENEE_MENU> ("Canvas");
		MENU.KNOPKA_STATISTIKI ();
		Assert.True (VKL ("STATISTIKA_PREFAB"));
		Assert.False (VKL (VOZVRATA));
		MENU.KNOPKA_DRUGOGO ();
		Assert.True (VKL ("DRUGOE_PREFAB"));
		Assert.False (VKL ("STATISTIKA_PREFAB") || VKL (VOZVRATA));
		// A second press of the same page button closes that page and brings the back button back;
		// the double press at 604 and 605 checks the same for statistics.
		MENU.KNOPKA_DRUGOGO ();
		Assert.False (VKL ("DRUGOE_PREFAB"));
		Assert.True (VKL (VOZVRATA));
		MENU.KNOPKA_STATISTIKI ();
		MENU.KNOPKA_STATISTIKI ();
		Assert.False (VKL ("STATISTIKA_PREFAB"));
		Assert.True (VKL (VOZVRATA));
		MENU.KNOPKA_OBYSNENIE ();
		Assert.True (VKL ("OBYSNENIE_IGRI_PREFAB"));
		Assert.False (VKL ("KNOPKA_STATISTIKA") || VKL ("KNOPKA_DRUGOE") || VKL ("KNOPKA_OBYSNENIE_IGRI") || VKL (VOZVRATA));
		MENU.KNOPKA_OTMENA ();
		Assert.False (VKL ("OBYSNENIE_IGRI_PREFAB"));
		Assert.True (VKL ("KNOPKA_STATISTIKA") && VKL ("KNOPKA_DRUGOE") && VKL ("KNOPKA_OBYSNENIE_IGRI") && VKL (VOZVRATA));
		MENU.KNOPKA_GLAVNOE_MENU ();
		Assert.True (VKL ("GLAVNOE_MENU_PREFAB"));
		Assert.False (VKL ("VNUTRENEE_MENU_PREFAB"));
		MENU.KNOPKA_NAZAD ();
		Assert.False (VKL ("GLAVNOE_MENU_PREFAB"));
		Assert.True (VKL ("VNUTRENEE_MENU_PREFAB"));
		MENU.KNOPKA_DRUGOGO ();
		MENU.KNOPKA_DRUGIE_PRILOJENIY ();
		Assert.True (VKL ("OKNO_DRUGIH_PRILOJENII"));
		Assert.False (VKL ("DRUGOE_PREFAB"));
	}

	[Theory]
	[InlineData (true, "Поделись", "Нравиться тебе игра?", "ОЦЕНИТЬ")]
	[InlineData (false, "Share", "Like the game?", "Rate")]
	public void Share_sheet_and_rate_dialog_get_the_texts_of_the_language_and_the_link (bool RU, string PODELIS, string VOPROS, string DA)
	{
		YAZIK (RU);
		NACHALO ();
		Host.Wait (6.1f);
		GLAVNOE_MENU_START MENU = S<GLAVNOE_MENU_START> (RU ? "GLAVNOE_MENU_START" : "ENG_GLAVNOE_MENU_START");
		MENU.KNOPKA_PODELITSY ();
		// The indexes follow the values the plugins record: LastShare[0] is the text and [1] the
		// link; in the rate popup, Last[0] is the question, [2] the link and [3] the confirm
		// label.
		Assert.StartsWith (PODELIS, AndroidSocialGate.LastShare [0]);
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", AndroidSocialGate.LastShare [1]);
		MENU.KNOPKA_OCENKA ();
		Assert.Equal (new[] { VOPROS, DA }, new[] { AndroidRateUsPopUp.Last [0], AndroidRateUsPopUp.Last [3] });
		// Clearing Last makes the pause-menu check fail if that button records nothing, instead of
		// passing on the values left by the first call.
		AndroidRateUsPopUp.Last = null;
		if (RU) {
			S<VNUTRENEE_MENU> ("Canvas").KNOPKA_OCENKA ();
		} else {
			S<ENG_VNUTRENEE_MENU> ("Canvas").KNOPKA_OCENKA ();
		}
		Assert.Equal (VOPROS, AndroidRateUsPopUp.Last [0]);
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", AndroidRateUsPopUp.Last [2]);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void Exit_button_stops_the_game (bool RU)
	{
		NACHALO ();
		if (RU) {
			S<VNUTRENEE_MENU> ("Canvas").KNOPKA_VIHOD_IZ_IGRI ();
		} else {
			S<ENG_VNUTRENEE_MENU> ("Canvas").KNOPKA_VIHODA_IZ_IGRI ();
		}
		Assert.True (Host.Quit);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void NACHALO_SCENE_launch_counts_down_thrusts_and_the_corridor_brings_the_ship (bool RU, string L)
	{
		YAZIK (RU);
		PlayerPrefs.SetInt ("NOVAY_IGRA_MENU_START", 1);
		NACHALO ();
		// 23 s and 23.2 s bracket the moment the launch menu appears.
		Host.Wait (23);
		Assert.False (VKL ("MENU_START"));
		Host.Wait (0.2f);
		Assert.True (VKL ("KORABL_START") && VKL ("MENU_START") && VKL (L + "KNOPKA_START"));
		Assert.True (O ("NACHALO_SCENE") == null);
		S<MENU_START> ("MENU_START").KNOPKA_MENU_START ();
		Text CIFRI = S<Text> ("CIFRI");
		// One second per step: the countdown text reads 3, 2, 1 and then 0 four seconds after the
		// press. The ship has still not launched then, and has launched after a further 1.1 s.
		foreach (string CIFRA in new[] { "3", "2", "1", "0" }) {
			Host.Wait (1);
			Assert.Equal (CIFRA, CIFRI.text);
		}
		Assert.True (O (L + "KNOPKA_START") == null);
		Assert.False (S<KORABL_START> ("KORABL_START").PUSK);
		Host.Wait (1.1f);
		Assert.True (S<KORABL_START> ("KORABL_START").PUSK);
		Assert.True (O ("KORABL_START").transform.position.z > 0);
		Assert.True (O ("CIFRI") == null);
		// With no physics engine, the ship's entry into the corridor trigger is delivered by hand.
		SCENA.VHOD (O ("trig_koridor1"), O ("KORABL_START"));
		Assert.True (VKL ("vspishka") && VKL ("fire"));
		// 1.9 s and 2.1 s after the entry bracket the flying ship's appearance.
		Host.Wait (1.9f);
		Assert.False (VKL ("KORABL"));
		Host.Wait (0.2f);
		Assert.True (VKL ("KORABL") && VKL ("KNOPKI") && VKL (L + "knopkaStrelyt") && VKL (L + "KNOPKA_VIBORA_UPRAVLENIY"));
		Assert.True (O ("KORABL_START") == null && O ("koridor_1") == null && O ("vspishka") == null);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void Pause_menu_opens_and_closes_pausing_every_sound (bool RU)
	{
		YAZIK (RU);
		POLET ();
		AudioSource ZVUK = S<AudioSource> ("ZVUK_STRELBA");
		ZVUK.Play ();
		O ("MAGAZIN").SetActive (true);
		// "escape" matches GetKeyDown(KeyCode.Escape), because the stub turns the KeyCode name
		// "Escape" into lower case before looking it up. The key counts only in the next
		// Host.Frame.
		Host.Press ("escape");
		Host.Frame ();
		Assert.True (VKL ("PREFAB_MENU_IGRA"));
		Assert.False (ZVUK.isPlaying || VKL ("MAGAZIN"));
		// Opening the pause menu also saves the game, shown here by the money key.
		Assert.Contains ("TUGRIK", SOHRANENO);
		if (RU) {
			S<VNUTRENEE_MENU> ("Canvas").KNOPKA_OBYSNENIE ();
		} else {
			S<ENG_VNUTRENEE_MENU> ("Canvas").KNOPKA_OBYSNENIE ();
		}
		Host.Press ("escape");
		Host.Frame ();
		Assert.False (VKL ("PREFAB_MENU_IGRA"));
		Assert.True (ZVUK.isPlaying);
		if (RU) {
			S<VNUTRENEE_MENU> ("Canvas").KNOPKA_PAUZA ();
		} else {
			S<ENG_VNUTRENEE_MENU> ("Canvas").ENG_KNOPKA_PAUZA ();
		}
		Host.Frame ();
		Assert.True (VKL ("PREFAB_MENU_IGRA"));
		Assert.True (VKL ("KNOPKA_STATISTIKA") && VKL ("KNOPKA_DRUGOE") && VKL ("KNOPKA_OBYSNENIE_IGRI") && VKL ((RU ? "" : "ENG_") + "KNOPKA_VOZVRATA"));
		Assert.False (ZVUK.isPlaying);
		// Same trick as above: only the continue button can have set timeScale back to 1.
		Time.timeScale = 0;
		if (RU) {
			S<VNUTRENEE_MENU> ("Canvas").KNOPKA_PRODOLJIT ();
		} else {
			S<ENG_VNUTRENEE_MENU> ("Canvas").KNOPKA_PRODOLJIT ();
		}
		Assert.Equal (1, Time.timeScale);
		Host.Frame ();
		Assert.False (VKL ("PREFAB_MENU_IGRA"));
		Assert.True (ZVUK.isPlaying);
	}

	[Fact]
	public void STATISTIKA_writes_the_game_each_second_while_the_ship_flies ()
	{
		POLET ();
		KORABL.ZAPAS_RAKET = 12;
		MAGAZIN.TUGRIK = 40;
		MAGAZIN.ALMAZ = 3;
		STATISTIKA.SUMMA_ZENITOK = 5;
		O ("KORABL").transform.position = new Vector3 (1, 2, 3);
		// 1.1 s covers the first once-a-second save. Only X and Y of the position are checked.
		Host.Wait (1.1f);
		Assert.Equal (new[] { 12, 40, 3, 5, KORABL.ZAPAS_ENERGIY }, new[] { "ZAPAS_RAKET", "TUGRIK", "ALMAZ", "SUMMA_ZENITOK", "ZAPAS_ENERGIY" }.Select (PlayerPrefs.GetInt));
		Assert.Equal (new[] { 1f, 2f }, new[] { PlayerPrefs.GetFloat ("POZICIY_KORABLY_X"), PlayerPrefs.GetFloat ("POZICIY_KORABLY_Y") });
		// With the ship inactive, the new rocket count of 30 must not be saved; after another
		// second the value is still 12.
		O ("KORABL").SetActive (false);
		KORABL.ZAPAS_RAKET = 30;
		Host.Wait (1);
		Assert.Equal (12, PlayerPrefs.GetInt ("ZAPAS_RAKET"));
	}

	[Fact]
	public void STATISTIKA_restores_the_saved_game_bombed_satellites_and_enemies_left ()
	{
		foreach (int i in new[] { 1, 2, 3, 4 }) {
			PlayerPrefs.SetInt ("SPUTNIK_" + i, 1);
		}
		PlayerPrefs.SetInt ("TUGRIK", 42);
		PlayerPrefs.SetInt ("ALMAZ", 7);
		PlayerPrefs.SetInt ("SUMMA_OHRANIKOV", 9);
		PlayerPrefs.SetFloat ("POZICIY_KORABLY_X", 5);
		PlayerPrefs.SetFloat ("POZICIY_KORABLY_Y", 6);
		PlayerPrefs.SetFloat ("POZICIY_KORABLY_Z", 7);
		PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_1", 2);
		PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_1", 0);
		PlayerPrefs.SetInt ("KOLICHESTVO_B_OHRANIKOV_S_1", -1);
		NACHALO ();
		// One frame lets the restore run. Satellites 1 to 4 are saved as done and 0 is not, so
		// only satellite 0 and its teleport button and trigger are gone.
		Host.Frame ();
		Assert.True (O ("SPUTNIK_PREFAB_0") == null && O ("KNOPKA_TELEPORTA_K_SPUTNIKU_0") == null && O ("TRIG_VKL_SPUTNIKA_0") == null);
		Assert.True (O ("SPUTNIK_PREFAB_1") != null && O ("KNOPKA_TELEPORTA_K_SPUTNIKU_1") != null);
		Assert.Equal (new[] { 42, 7 }, new[] { MAGAZIN.TUGRIK, MAGAZIN.ALMAZ });
		// Vector3.ToString prints up to two decimals and drops trailing zeros, so the saved (5, 6,
		// 7) reads "(5, 6, 7)".
		Assert.Equal ("(5, 6, 7)", O ("KORABL").transform.position.ToString ());
		Assert.Equal (2, Enumerable.Range (0, 7).Count (i => VKL ("ZENITOK_S_1_" + i)));
		Assert.Equal (0, Enumerable.Range (0, 8).Count (i => VKL ("OHRANIKOV_S_1_" + i)));
		Assert.Equal (3, Enumerable.Range (0, 3).Count (i => VKL ("B_OHRANIKOV_S_1_" + i)));
		Assert.Equal ("9", S<Text> ("TEXT_SUMMA_OHRANIKOV").text);
	}

	[Fact]
	public void STATISTIKA_first_launch_keeps_the_scene_money_and_a_partial_position_is_not_used ()
	{
		YAZIK (false);
		MAGAZIN.TUGRIK = 15;
		STATISTIKA.SUMMA_RAKET = 4;
		PlayerPrefs.SetFloat ("POZICIY_KORABLY_X", 5);
		PlayerPrefs.SetFloat ("POZICIY_KORABLY_Y", 6);
		NACHALO ();
		Assert.Equal (15, MAGAZIN.TUGRIK);
		// Only X and Y were saved and Z was not, so the saved position is ignored and the scene's
		// own position stays.
		Assert.Equal ("(12953, 0, 0)", O ("KORABL").transform.position.ToString ());
		Assert.Equal (27, Enumerable.Range (0, 27).Count (i => VKL ("ZENITOK_S_4_" + i)));
		// With English chosen, only the English text is filled, showing 0 even though the rocket
		// total was set to 4 before the start; the Russian text stays empty.
		Assert.Equal ("0", S<Text> ("ENG_TEXT_SUMMA_RAKET").text);
		Assert.Equal ("", S<Text> ("TEXT_SUMMA_RAKET").text);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void OKNO_DRUGIH_PRILOJENII_close_brings_back_the_back_button_and_the_apps_open_the_store (bool RU, string L)
	{
		YAZIK (RU);
		NACHALO ();
		O ("OKNO_DRUGIH_PRILOJENII").SetActive (true);
		O (L + "KNOPKA_VOZVRATA").SetActive (false);
		Host.Frame ();
		OKNO_DRUGIH_PRILOJENII OKNO = S<OKNO_DRUGIH_PRILOJENII> ("OKNO_DRUGIH_PRILOJENII");
		OKNO.VIKLUCHENIE_OKNA_DRUGIH_PRILOJENII ();
		Assert.True (VKL (L + "KNOPKA_VOZVRATA"));
		Assert.False (VKL ("OKNO_DRUGIH_PRILOJENII"));
		O (L + "KNOPKA_VOZVRATA").SetActive (false);
		// The stub's OpenURL only logs "OpenURL " and the link, so counting that prefix in the
		// collected output counts the store links opened: 2 for the two apps.
		string VIVOD = NAPECHATANO (OKNO.VKLUCHENIE_PRILOJENIY_DRIZIY_MI);
		Assert.True (VKL (L + "KNOPKA_VOZVRATA"));
		O (L + "KNOPKA_VOZVRATA").SetActive (false);
		VIVOD += NAPECHATANO (OKNO.VKLUCHENIE_PRILOJENIY_CAMERA_IGRA);
		Assert.True (VKL (L + "KNOPKA_VOZVRATA"));
		Assert.Equal (2, VIVOD.Split ("OpenURL https://play.google.com/store/apps/details?id=").Length - 1);
	}

	[Fact]
	public void KORABL_MENU_follows_the_ship_and_the_switch_spins ()
	{
		NACHALO ();
		// Because the stub rounds eulerAngles, the Euler(10, 20, 30) rotation reads back as "(10,
		// 20, 30)" on the object that follows the ship.
		O ("KORABL").transform.rotation = Quaternion.Euler (10, 20, 30);
		VRASHENIE_VKLUCHATELEI VKLUCHATEL = DOBAVIT<VRASHENIE_VKLUCHATELEI> ("VKLUCHATEL");
		Host.Wait (1);
		Assert.Equal ("(10, 20, 30)", O ("KORABL_MENU").transform.eulerAngles.ToString ());
		// After one second of waiting, the switch's local x angle must be 10 to one decimal place.
		Assert.Equal (10, VKLUCHATEL.transform.localEulerAngles.x, 1);
	}

	[Fact]
	public void TEST_MASIV_shows_the_saved_or_starting_cubes_and_TEST_PROCENT_the_percent ()
	{
		NACHALO ();
		// The script is added inactive, so cubes_AR can be filled before activation runs its
		// start-up code.
		TEST_MASIV MASIV = DOBAVIT<TEST_MASIV> ("TEST_MASIV", false);
		MASIV.cubes_AR = Enumerable.Range (0, 5).Select (i => SCENA.SOZDAT ("KUB_" + i, false)).ToArray ();
		MASIV.gameObject.SetActive (true);
		Host.Frame ();
		// With no CUBES save, 3 of the 5 cubes are shown. Pressing S then saves the count of 4 set
		// on the first instance.
		Assert.Equal (3, MASIV.cubes_AR.Count (k => k.activeSelf));
		MASIV.CUBES = 4;
		Host.Press ("S");
		Host.Frame ();
		Assert.Contains ("CUBES\ti\t4", SOHRANENO);
		TEST_MASIV VTOROI = DOBAVIT<TEST_MASIV> ("TEST_MASIV_2", false);
		VTOROI.cubes_AR = Enumerable.Range (0, 5).Select (i => SCENA.SOZDAT ("KUB2_" + i, false)).ToArray ();
		VTOROI.gameObject.SetActive (true);
		Host.Press ("R");
		Host.Frame ();
		// The second instance shows the 4 saved by S, and pressing R writes CUBES as 0.
		Assert.Equal (4, VTOROI.cubes_AR.Count (k => k.activeSelf));
		Assert.Contains ("CUBES\ti\t0", SOHRANENO);
		TEST_PROCENT PROCENT = DOBAVIT<TEST_PROCENT> ("TEST_PROCENT");
		Host.Frame ();
		Assert.Equal ("100%", PROCENT.my_number_text.text);
	}
}
