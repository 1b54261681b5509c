/*
 * Runs the game's flight scripts in a simulated scene and checks what they do. Each test builds
 * the scene through the base-class helpers and then drives frames and simulated time through Host.
 * It checks which objects are switched on, the ship's fields, the shop currencies and the text of
 * the prefs file. Prefs and statics that the scripts read at start are set before the scene is
 * built. Collisions and trigger entries are simulated with SCENA.UDAR and SCENA.VHOD, not with
 * physics. Each Theory runs once per language, and L is the "ENG_" prefix carried by the English
 * UI objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Linq;
using Xunit;

/// <summary>
/// The flight, the fighting, the shop, the bomb and the asteroid.
/// </summary>
public class POLET_TESTI : OSNOVA
{
	/// <summary>A real enemy of the game on the blank object that STATISTIKA switches on.</summary>
	static T VRAG<T> (string IMY, int SPUTNIK) where T : Component
	{
		// O returns the blank object that STATISTIKA switched on. The AudioSource and Animator are
		// added before the enemy script, so the script finds both on its object when SCENA.SVYZAT
		// links it, and later asserts can read the Animator's enabled flag.
		GameObject OBJ = O (IMY);
		OBJ.AddComponent<AudioSource> ();
		OBJ.AddComponent<Animator> ();
		T VRAG = (T)SCENA.DOBAVIT (OBJ, typeof (T));
		// Set by reflection before SVYZAT fills the other fields by name. They pair the enemy with
		// the satellite object of the same number, so SPUTNIK 2 links SPUTNIK_PREFAB_2.
		typeof (T).GetField ("SPUTNIK_PREFAB").SetValue (VRAG, O ("SPUTNIK_PREFAB_" + SPUTNIK));
		typeof (T).GetField ("NOMER_SPUTNIKA").SetValue (VRAG, SPUTNIK);
		SCENA.SVYZAT (VRAG);
		return VRAG;
	}

	/// <summary>
	/// Fires one shell through the Canvas strelba script and returns the newest clone of that name.
	/// KLON takes the last match, so shells fired earlier that are still alive are skipped.
	/// </summary>
	static GameObject SNARYD ()
	{
		S<strelba> ("Canvas").Strelba ();
		return KLON ("SNARYD_KORABLY(Clone)");
	}

	[Fact]
	public void KORABL_thrusts_and_every_10_collisions_and_20_seconds_cost_1_energy ()
	{
		// No energy is saved here, so the ship starts this flight at 100, which the asserts below
		// count down from.
		POLET ();
		// Compares z before and after one simulated second to show the ship moves forward along
		// +z.
		float Z = O ("KORABL").transform.position.z;
		Host.Wait (1);
		Assert.True (O ("KORABL").transform.position.z > Z);
		// Each UDAR simulates one collision between the ship and its cabin object. Ten of them
		// cost exactly one point after a frame: 100 → 99.
		for (int i = 0; i < 10; i++) {
			SCENA.UDAR (O ("KORABL"), O ("KABINA"));
		}
		Host.Frame ();
		Assert.Equal (99, KORABL.ZAPAS_ENERGIY);
		// Twenty more simulated seconds cost one more point (99 → 98), and the percent label
		// follows.
		Host.Wait (20);
		Assert.Equal (98, KORABL.ZAPAS_ENERGIY);
		Assert.Equal ("98%", S<Text> ("PROCENT_ZAPAS_ENERGIY").text);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void KORABL_low_energy_turns_red_offers_energy_warns_from_10_to_2_and_at_0_goes_home (bool RU, string L)
	{
		// Only the energy hint has a language prefix. The warning sound and the percent label are
		// shared by both languages.
		YAZIK (RU);
		POLET ();
		// 11 is above the low-energy range: no hint and no warning sound after a frame.
		KORABL.ZAPAS_ENERGIY = 11;
		Host.Frame ();
		Assert.False (VKL (L + "PODSKAZKA_KUPITE_ENERGIY") || VKL ("ZVUK_OKONCHANIY_ENERGII"));
		// At 10 the label turns red and both the hint and the sound come on. The sound stays on at
		// 2 and is off at 1.
		KORABL.ZAPAS_ENERGIY = 10;
		Host.Frame ();
		Assert.Equal (Color.red, S<Text> ("PROCENT_ZAPAS_ENERGIY").color);
		Assert.True (VKL (L + "PODSKAZKA_KUPITE_ENERGIY") && VKL ("ZVUK_OKONCHANIY_ENERGII"));
		KORABL.ZAPAS_ENERGIY = 2;
		Host.Frame ();
		Assert.True (VKL ("ZVUK_OKONCHANIY_ENERGII"));
		KORABL.ZAPAS_ENERGIY = 1;
		Host.Frame ();
		Assert.False (VKL ("ZVUK_OKONCHANIY_ENERGII"));
		// The movement type is still 1 at energy 1, so the return home below is caused by reaching
		// 0.
		Assert.Equal (1, KORABL.TIP_DVIJENIY);
		KORABL.ZAPAS_ENERGIY = 0;
		// The return point is placed at x = 7 before the frame that reads energy 0. After that
		// frame the control and movement types are 0 and -1, the return corridor is on, and the
		// ship faces (0, 90, 0).
		O ("TOCHKA_PEREHODA_NAZAD").transform.position = new Vector3 (7, 0, 0);
		Host.Frame ();
		Assert.Equal (new[] { 0, -1 }, new[] { KORABL.TIP_UPRAVLENIY, KORABL.TIP_DVIJENIY });
		Assert.True (VKL ("KORIDOR_PEREHODA_NAZAD"));
		Assert.Equal ("(0, 90, 0)", O ("KORABL").transform.eulerAngles.ToString ());
		// One more frame: the ship is still short of x = 7 and the return effect is on.
		Host.Frame ();
		Assert.True (O ("KORABL").transform.position.x < 7 && VKL ("EFFECT_PEREHODA_NAZAD"));
		// Refilling to 50 turns the icon white again and hides the energy hint.
		KORABL.ZAPAS_ENERGIY = 50;
		Host.Frame ();
		Assert.Equal (new Color (1, 1, 1), S<Image> ("ICON_ZAPAS_ENERGIY").color);
		Assert.False (VKL (L + "PODSKAZKA_KUPITE_ENERGIY"));
	}

	[Fact]
	public void KORABL_20_missed_shells_show_the_sight_hint_for_3_s ()
	{
		POLET ();
		// Twenty shells are fired and none hits anything.
		for (int i = 0; i < 20; i++) {
			SNARYD ();
		}
		// The hint is still off at 4.9 s and on by 5.1 s, once the unhit shells have been counted.
		// Showing it resets the miss counter to 0, and 3 s later the hint is gone again.
		Host.Wait (4.9f);
		Assert.False (VKL ("PODSKAZKA_KUPITE_PRICEL"));
		Host.Wait (0.2f);
		Assert.True (VKL ("PODSKAZKA_KUPITE_PRICEL"));
		Assert.Equal (0, KORABL.KOLICHESTVO_NEPOPADANII);
		Host.Wait (3);
		Assert.False (VKL ("PODSKAZKA_KUPITE_PRICEL"));
	}

	[Fact]
	public void KORABL_reads_the_saved_energy_missiles_purchases_and_control_type ()
	{
		// These prefs are written before POLET because the ship and the shop scripts read them
		// when the scene starts.
		PlayerPrefs.SetInt ("ZAPAS_ENERGIY", 55);
		PlayerPrefs.SetInt ("ZAPAS_RAKET", 7);
		PlayerPrefs.SetInt ("PRICEL_KUPLEN", 1);
		PlayerPrefs.SetInt ("TELEPORT_KUPLEN", 1);
		PlayerPrefs.SetInt ("TIP_UPRAVLENIY", 1);
		POLET ();
		Assert.Equal (new[] { 55, 7, 1 }, new[] { KORABL.ZAPAS_ENERGIY, KORABL.ZAPAS_RAKET, KORABL.TIP_UPRAVLENIY });
		// A bought sight destroys KNOPKA_PRICEL, so O returns null for it. Control type 1 enables
		// the tilt script and the calibration button and hides the TouchPad.
		Assert.True (VKL ("PRICEL") && VKL ("FON_KNOPKA_MENU_TELEPORT") && VKL ("KNOPKA_KALIBROVKA"));
		Assert.True (O ("KNOPKA_PRICEL") == null && MENU_TELEPORT.TELEPORT_KUPLEN);
		Assert.True (S<TEST_UPRAVLENIY_1> ("KORABL").enabled);
		Assert.False (VKL ("TouchPad"));
	}

	[Fact]
	public void KORABL_with_no_teleport_offers_it_every_100_s_for_10_s_and_takes_0_energy_as_full ()
	{
		PlayerPrefs.SetInt ("TELEPORT_KUPLEN", 0);
		// A saved energy of 0 is read as a full 100. Control type 2 shows the TouchPad and
		// disables the tilt script.
		PlayerPrefs.SetInt ("ZAPAS_ENERGIY", 0);
		PlayerPrefs.SetInt ("TIP_UPRAVLENIY", 2);
		POLET ();
		Assert.Equal (100, KORABL.ZAPAS_ENERGIY);
		Assert.True (VKL ("TouchPad"));
		Assert.False (S<TEST_UPRAVLENIY_1> ("KORABL").enabled);
		// The waits trace the 100 s cycle. The offer is off 89.8 s into the flight and on 0.3 s
		// later. It stays for 10 s and is on again 90 s after it hides, which is 100 s after it
		// first appeared.
		Host.Wait (89.8f);
		Assert.False (VKL ("PODSKAZKA_KUPITE_TELEPORT"));
		Host.Wait (0.3f);
		Assert.True (VKL ("PODSKAZKA_KUPITE_TELEPORT"));
		Host.Wait (10);
		Assert.False (VKL ("PODSKAZKA_KUPITE_TELEPORT"));
		Host.Wait (90);
		Assert.True (VKL ("PODSKAZKA_KUPITE_TELEPORT"));
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void MENU_TELEPORT_not_bought_shows_the_teleport_offer (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		// The missile offer is opened first so the test can check that the teleport button closes
		// it while showing the teleport offer.
		O (L + "PREDLOJENIE_RAKET").SetActive (true);
		S<MENU_TELEPORT> ("Canvas").KNOPKA_MENU_TELEPORT ();
		Assert.True (VKL (L + "PREDLOJENIE_TELEPORTA"));
		Assert.False (VKL (L + "PREDLOJENIE_RAKET") || VKL ("MENU_TELEPORTA"));
	}

	[Fact]
	public void MENU_TELEPORT_and_the_jump_to_a_satellite_through_the_corridor ()
	{
		// The static is set along with the pref, because the static is what MENU_TELEPORT reads
		// for the bought state.
		MENU_TELEPORT.TELEPORT_KUPLEN = true;
		// A saved zenith count of -1 for satellite 1 is shown as "7" in the menu, while the saved
		// guard count is shown as "6".
		PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_1", -1);
		STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1 = 6;
		PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_1", 6);
		POLET ();
		MENU_TELEPORT MENU = S<MENU_TELEPORT> ("Canvas");
		// An open teleport menu holds time at timeScale 0, and closing it restores 1. The two
		// presses below open and then close it again.
		MENU.KNOPKA_MENU_TELEPORT ();
		Host.Frame ();
		Assert.True (VKL ("MENU_TELEPORTA"));
		Assert.Equal (0, Time.timeScale);
		MENU.OTKRITIE_OPISANIE_SPUTNIKA_1 ();
		Assert.True (VKL ("OPISANIE_SPUTNIKA_1"));
		Assert.Equal (new[] { "7", "6" }, new[] { MENU.MASIV_TEXT_ZENITOK [1].text, MENU.MASIV_TEXT_OHRANIKOV [1].text });
		MENU.OTKRITIE_OPISANIE_SPUTNIKA_3 ();
		Assert.False (VKL ("OPISANIE_SPUTNIKA_1"));
		MENU.VIKLUCHENIE_MENU_TELEPORTA ();
		Assert.Equal (1, Time.timeScale);
		MENU.KNOPKA_MENU_TELEPORT ();
		MENU.KNOPKA_MENU_TELEPORT ();
		Host.Frame ();
		Assert.False (VKL ("MENU_TELEPORTA"));
		// Control type 2 is set before the jump so the test can check that the jump gives back
		// this value afterwards.
		KORABL.TIP_UPRAVLENIY = 2;
		// The jump moves the ship to the teleport point and costs 10 energy (100 → 90). While the
		// corridor runs, control is 0, movement is 2, and the fire buttons and the satellite 0
		// counter are hidden.
		KORABL.TELEPORT_K_SPUTNIKU_1 ();
		Assert.Equal (O ("TOCHKA_TELEPORT_K_SPUTNIKU_1").transform.position.ToString (), O ("KORABL").transform.position.ToString ());
		Assert.Equal (new[] { 90, 0, 2 }, new[] { KORABL.ZAPAS_ENERGIY, KORABL.TIP_UPRAVLENIY, KORABL.TIP_DVIJENIY });
		Assert.False (VKL ("knopkaStrelyt") || VKL ("KNOPKA_STRELBI_RAKET") || VKL ("SCHETCHIK_SPUTNIKA_0"));
		Host.Frame ();
		Assert.False (VKL ("KNOPKA_MENU_TELEPORT"));
		Assert.True (VKL ("EFFECT_TELEPORTA_K_SPUTNIKU"));
		// After 3 s the menu and fire buttons return, only satellite 1 of those checked is on,
		// control is back to 2, movement is 1, speed is 20000, and the corridor clone is gone.
		Host.Wait (3);
		Assert.True (VKL ("KNOPKA_MENU_TELEPORT") && VKL ("SPUTNIK_1") && VKL ("knopkaStrelyt") && VKL ("KNOPKA_STRELBI_RAKET"));
		Assert.False (VKL ("SPUTNIK_0") || VKL ("SPUTNIK_4"));
		Assert.Equal (new[] { 2, 1 }, new[] { KORABL.TIP_UPRAVLENIY, KORABL.TIP_DVIJENIY });
		Assert.Equal (20000, KORABL.Speed);
		Assert.DoesNotContain (Host.Objects, o => o.name == "KORIDOR_TELEPORTA_K_SPUTNIKAM(Clone)");
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void strelba_shoots_shells_and_missiles_and_offers_missiles_when_none_are_left (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		// Key F fires a shell, and its clone appears within 12 units of the left gun.
		Host.Press ("F");
		Host.Frame ();
		GameObject SHELL = KLON ("SNARYD_KORABLY(Clone)");
		Assert.True (Vector3.Distance (SHELL.transform.position, O ("PUSHKA_L").transform.position) < 12);
		// With no missiles left, the missile button opens the missile offer and spawns no missile
		// clone.
		S<strelba> ("Canvas").STRELBA_RAKET ();
		Assert.True (VKL (L + "PREDLOJENIE_RAKET"));
		O (L + "PREDLOJENIE_RAKET").SetActive (false);
		Assert.DoesNotContain (Host.Objects, o => o.name == "RAKETA_KORABLY(Clone)");
		// A target tagged OHRANIK is made a child of the ship, 300 units ahead with a radius-5
		// sphere, so the next missile locks onto it.
		GameObject OHRANIK = SCENA.SOZDAT ("CEL", true, "KORABL", typeof (SphereCollider));
		OHRANIK.tag = "OHRANIK";
		OHRANIK.GetComponent<SphereCollider> ().radius = 5;
		OHRANIK.transform.localPosition = new Vector3 (0, 0, 300);
		KORABL.ZAPAS_RAKET = 1;
		S<strelba> ("Canvas").STRELBA_RAKET ();
		RAKETI_KORABLY RAKETA = KLON ("RAKETA_KORABLY(Clone)").GetComponent<RAKETI_KORABLY> ();
		Assert.True (RAKETA.NAVODKA && RAKETA.CEL_RAKETI == OHRANIK);
		Assert.Equal (0, KORABL.ZAPAS_RAKET);
		// The target is moved 300 units sideways. Two frames later the missile is more than 1 unit
		// to that side of the ship, which shows that it steers toward its target.
		OHRANIK.transform.localPosition = new Vector3 (300, 0, 300);
		Host.Frame ();
		Host.Frame ();
		Assert.True (RAKETA.transform.position.x > O ("KORABL").transform.position.x + 1);
		// Key D makes a second missile clone even though the missile count is already 0.
		Host.Press ("D");
		Host.Frame ();
		Assert.Equal (2, Host.Objects.Count (o => o.name == "RAKETA_KORABLY(Clone)"));
		SCENA.UDAR (OHRANIK, RAKETA.gameObject);
		// After 5.1 s the miss counter reads 2, and the first shell has been destroyed; Unity's ==
		// compares destroyed objects equal to null.
		Host.Wait (5.1f);
		Assert.Equal (2, KORABL.KOLICHESTVO_NEPOPADANII);
		Assert.True (SHELL == null);
	}

	[Fact]
	public void trig_1Korabl_1_switches_to_steel_balls_that_speed_up ()
	{
		POLET ();
		DOBAVIT<trig_1Korabl_1> ("trig_1Korabl_1");
		Host.Frame ();
		// The ship entering the trigger leaves the weapon on sn_kub. Only an entry by KORABL_START
		// switches it to steel balls.
		SCENA.VHOD (O ("trig_1Korabl_1"), O ("KORABL"));
		Assert.True (S<strelba> ("Canvas").snaryd == S<strelba> ("Canvas").sn_kub);
		SCENA.VHOD (O ("trig_1Korabl_1"), O ("KORABL_START"));
		S<strelba> ("Canvas").Strelba ();
		Rigidbody SHAR = KLON ("shar_stal(Clone)").GetComponent<Rigidbody> ();
		Host.Frame ();
		Host.Frame ();
		// Velocity is sampled on two later frames, and the ball's speed grows between them.
		float V1 = SHAR.velocity.magnitude;
		Host.Frame ();
		Assert.True (V1 > 0 && SHAR.velocity.magnitude > V1);
	}

	[Fact]
	public void Enemies_aim_and_fire_in_range_and_follow_their_waypoints ()
	{
		// Counts of 1 for satellite 1 make STATISTIKA switch on one object of each enemy kind,
		// which VRAG then turns into a real enemy.
		PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_1", 1);
		PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_1", 1);
		PlayerPrefs.SetInt ("KOLICHESTVO_B_OHRANIKOV_S_1", 1);
		SCENA.POSTROIT ();
		ZENITKA ZENITKA = VRAG<ZENITKA> ("ZENITOK_S_1_0", 1);
		OHRANIK OHRANIK = VRAG<OHRANIK> ("OHRANIKOV_S_1_0", 1);
		OHRANIK.gameObject.tag = "OHRANIK";
		B_OHRANIK B = VRAG<B_OHRANIK> ("B_OHRANIKOV_S_1_0", 1);
		B.gameObject.tag = "B_OHRANIK";
		// The tower is parented to the zenith and the muzzle to the tower, so the muzzle follows
		// the tower when it aims.
		ZENITKA.BASHNY.transform.parent = ZENITKA.transform;
		ZENITKA.TOCHKA_VILETA_SNARYDA.transform.parent = ZENITKA.BASHNY.transform;
		// The projectile objects get their scripts and are registered as prefabs before PRODOLJIT,
		// so that clones fired later carry the scripts.
		O ("SNARYD_ZENITKI").AddComponent<SNARYD_ZENITKI> ();
		O ("sn_ohrana").AddComponent<SN_OHRANA> ().speed = 100;
		Host.MakePrefab (O ("SNARYD_ZENITKI"));
		Host.MakePrefab (O ("sn_ohrana"));
		PRODOLJIT ();
		// Movement type 0 keeps the ship still, so the distances measured below stay meaningful.
		KORABL.TIP_DVIJENIY = 0;
		Host.Frame ();
		// At 500 units the zenith's Animator stays off for 3 s. At 50 units behind the ship it is
		// on within two frames, and the guard targets the cabin.
		ZENITKA.transform.position = O ("KORABL").transform.position + new Vector3 (500, 0, 0);
		Host.Wait (3);
		Assert.False (ZENITKA.GetComponent<Animator> ().enabled);
		ZENITKA.transform.position = O ("KORABL").transform.position + new Vector3 (0, 0, -50);
		OHRANIK.transform.position = OHRANIK.pushka.transform.position = O ("KABINA").transform.position + new Vector3 (0, 0, 50);
		Host.Frame ();
		Host.Frame ();
		Assert.True (ZENITKA.GetComponent<Animator> ().enabled);
		Assert.True (OHRANIK.TARGET_MESH_OHRANIK == O ("KABINA"));
		GameObject SN_Z = KLON ("SNARYD_ZENITKI(Clone)"), SN_O = KLON ("sn_ohrana(Clone)");
		float DO_Z = Vector3.Distance (SN_Z.transform.position, O ("KORABL").transform.position);
		float DO_O = Vector3.Distance (SN_O.transform.position, O ("KABINA").transform.position);
		// In 0.1 s each enemy shell must close more than 5 units on its target.
		Host.Wait (0.1f);
		Assert.True (Vector3.Distance (SN_Z.transform.position, O ("KORABL").transform.position) < DO_Z - 5);
		Assert.True (Vector3.Distance (SN_O.transform.position, O ("KABINA").transform.position) < DO_O - 5);
		// Entering a waypoint trigger sets the guard's target to that trigger's next point.
		trig_tochki_ohranik TOCHKA = DOBAVIT<trig_tochki_ohranik> ("trig_tochki_ohranik");
		trig_tochki_B_ohranik TOCHKA_B = DOBAVIT<trig_tochki_B_ohranik> ("trig_tochki_B_ohranik");
		TOCHKA_B.sled_tochka = SCENA.SOZDAT ("sled_tochka_B", true);
		SCENA.VHOD (TOCHKA.gameObject, OHRANIK.gameObject);
		SCENA.VHOD (TOCHKA_B.gameObject, B.gameObject);
		Assert.True (OHRANIK.TARGET_OHRANIK == TOCHKA.sled_tochka && B.TARGET_OHRANIK == TOCHKA_B.sled_tochka);
	}

	[Fact]
	public void Asteroid_guards_follow_their_waypoints ()
	{
		NACHALO ();
		B_OHRANIK_ASTEROID B = DOBAVIT<B_OHRANIK_ASTEROID> ("B_OHRANIK_ASTEROID");
		B.gameObject.tag = "B_OHRANIK";
		OHRANIK_ASTEROID OHRANIK = DOBAVIT<OHRANIK_ASTEROID> ("OHRANIK_ASTEROID");
		OHRANIK.gameObject.tag = "OHRANIK";
		TRIG_TOCHKI_B_OHRANIKA_ASTEROID TOCHKA_B = DOBAVIT<TRIG_TOCHKI_B_OHRANIKA_ASTEROID> ("TRIG_TOCHKI_B");
		TRIG_TOCHKI_OHRANIKA_ASTEROID TOCHKA = DOBAVIT<TRIG_TOCHKI_OHRANIKA_ASTEROID> ("TRIG_TOCHKI");
		TOCHKA_B.sled_tochka = SCENA.SOZDAT ("sled_tochka_B", true);
		// Each guard first enters its own kind of waypoint, which sets its target.
		SCENA.VHOD (TOCHKA_B.gameObject, B.gameObject);
		SCENA.VHOD (TOCHKA.gameObject, OHRANIK.gameObject);
		// Each guard then enters the other kind's waypoint. The scripts print nothing, and the
		// targets set before are kept.
		Assert.Equal ("", NAPECHATANO (() => {
			SCENA.VHOD (TOCHKA.gameObject, B.gameObject);
			SCENA.VHOD (TOCHKA_B.gameObject, OHRANIK.gameObject);
		}));
		Assert.True (B.TARGET_OHRANIK == TOCHKA_B.sled_tochka && OHRANIK.TARGET_OHRANIK == TOCHKA.sled_tochka);
	}

	[Fact]
	public void Kills_by_a_shell_or_a_missile_pay_coins_count_and_lower_the_saved_count ()
	{
		// The saved counts for satellite 2 are lowered by the kills, as the prefs-file asserts
		// check. The zenith static is also set to 1.
		PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_2", 1);
		PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_2", 1);
		PlayerPrefs.SetInt ("KOLICHESTVO_B_OHRANIKOV_S_2", 1);
		STATISTIKA.KOLICHESTVO_ZENITOK_S_2 = 1;
		SCENA.POSTROIT ();
		ZENITKA ZENITKA = VRAG<ZENITKA> ("ZENITOK_S_2_0", 2);
		B_OHRANIK B = VRAG<B_OHRANIK> ("B_OHRANIKOV_S_2_0", 2);
		PRODOLJIT ();
		ZENITKA_ASTEROID ZA = DOBAVIT<ZENITKA_ASTEROID> ("ZENITKA_ASTEROID");
		RAKETA_OHRANIKA RAKETA = DOBAVIT<RAKETA_OHRANIKA> ("RAKETA_OHRANIKA");
		Host.Frame ();
		// One kill by each means: a shell for the zenith and the enemy missile, a missile for the
		// B guard and the asteroid zenith. The first missile button press fires nothing because
		// the missile count is 0.
		SCENA.UDAR (ZENITKA.gameObject, SNARYD ());
		S<strelba> ("Canvas").STRELBA_RAKET ();
		KORABL.ZAPAS_RAKET = 1;
		S<strelba> ("Canvas").STRELBA_RAKET ();
		SCENA.UDAR (B.gameObject, KLON ("RAKETA_KORABLY(Clone)"));
		SCENA.UDAR (ZA.gameObject, KLON ("RAKETA_KORABLY(Clone)"));
		SCENA.UDAR (RAKETA.gameObject, SNARYD ());
		SCENA.UDAR (O ("SPUTNIK_PREFAB_2"), O ("KABINA"));
		Host.Frame ();
		// Together these kills pay 75 coins. The zenith sum of 2 counts both the satellite zenith
		// and the asteroid one.
		Assert.Equal (75, MAGAZIN.TUGRIK);
		Assert.Equal (new[] { 2, 1, 1 }, new[] { STATISTIKA.SUMMA_ZENITOK, STATISTIKA.SUMMA_B_OHRANIKOV, STATISTIKA.SUMMA_RAKET });
		Assert.Contains ("KOLICHESTVO_ZENITOK_S_2\ti\t0", SOHRANENO);
		Assert.Contains ("KOLICHESTVO_B_OHRANIKOV_S_2\ti\t0", SOHRANENO);
		// All four enemies are destroyed, so Unity's overloaded == reports them as null.
		Assert.True (ZENITKA == null && B == null && ZA == null && RAKETA == null);
	}

	[Fact]
	public void STRELBA_BOCHKA_fires_in_range_and_each_particle_hit_costs_energy ()
	{
		POLET ();
		STRELBA_BOCHKA BOCHKA = DOBAVIT<STRELBA_BOCHKA> ("STRELBA_BOCHKA");
		BOCHKA.gameObject.AddComponent<ParticleSystem> ();
		// At 500 units the barrel neither emits nor plays its sound. At the ship's position it
		// does both.
		BOCHKA.transform.position = O ("KORABL").transform.position + new Vector3 (500, 0, 0);
		Host.Frame ();
		Assert.False (BOCHKA.GetComponent<ParticleSystem> ().enableEmission || VKL ("ZVUK_STRELBA"));
		BOCHKA.transform.position = O ("KORABL").transform.position;
		Host.Frame ();
		Assert.True (BOCHKA.GetComponent<ParticleSystem> ().enableEmission && VKL ("ZVUK_STRELBA"));
		int ENERGIY = KORABL.ZAPAS_ENERGIY;
		// Each particle collision with the ship costs one energy, so two messages take 2.
		BOCHKA.gameObject.SendMessage ("OnParticleCollision", O ("KORABL"));
		BOCHKA.gameObject.SendMessage ("OnParticleCollision", O ("KORABL"));
		Assert.Equal (ENERGIY - 2, KORABL.ZAPAS_ENERGIY);
	}

	[Fact]
	public void KNOPKA_PRIOBRETENIE_RAKET_buys_10_missiles_for_5_crystals_or_shows_no_money ()
	{
		POLET ();
		O ("MAGAZIN").SetActive (true);
		Host.Frame ();
		KNOPKA_PRIOBRETENIE_RAKET POKUPKA = S<KNOPKA_PRIOBRETENIE_RAKET> ("KNOPKA_PRIOBRETENIE_RAKET");
		// 7 crystals pay the 5-crystal price for 10 missiles, leaving 2, and the buy button hides.
		MAGAZIN.ALMAZ = 7;
		POKUPKA.PRIOBRETENIE_10_RAKET ();
		Assert.Equal (new[] { 10, 2 }, new[] { KORABL.ZAPAS_RAKET, MAGAZIN.ALMAZ });
		Assert.False (VKL ("KNOPKA_PRIOBRETENIE_RAKET") || VKL ("NET_DENEG"));
		// 3 crystals are too few: nothing changes and the Russian no-money window shows.
		MAGAZIN.ALMAZ = 3;
		POKUPKA.PRIOBRETENIE_10_RAKET ();
		Assert.Equal (new[] { 10, 3 }, new[] { KORABL.ZAPAS_RAKET, MAGAZIN.ALMAZ });
		Assert.True (VKL ("NET_DENEG"));
		Assert.False (VKL ("ENG_NET_DENEG"));
		// The language is switched mid-test, and the next failed purchase shows the English
		// window, so the language is read at each purchase.
		YAZIK (false);
		O ("NET_DENEG").SetActive (false);
		POKUPKA.PRIOBRETENIE_10_RAKET ();
		Assert.True (VKL ("ENG_NET_DENEG"));
		Assert.False (VKL ("NET_DENEG"));
	}

	[Fact]
	public void MAGAZIN_turns_100_coins_into_a_crystal_and_closes_its_pages ()
	{
		POLET ();
		// After one frame, 130 coins become 1 crystal and the coin count reads 0, so the remaining
		// 30 are not kept. The crystal label updates on the following frame.
		MAGAZIN.TUGRIK = 130;
		Host.Frame ();
		Assert.Equal (new[] { 0, 1 }, new[] { MAGAZIN.TUGRIK, MAGAZIN.ALMAZ });
		Host.Frame ();
		Assert.Equal ("1", S<Text> ("KOLICHESTVO_ALMAZOV").text);
		S<KNOPKA_PREMIUM_VERSIY> ("KNOPKA_PREMIUM_VERSIY").PEREHOD_NA_PODSKAZKU_PREMIUM_VERSIY ();
		O ("MAGAZIN").SetActive (true);
		Assert.True (VKL ("OKNO_PREMINM_VERSIY"));
		MAGAZIN SHOP = S<MAGAZIN> ("Canvas");
		// Pressing the buy button in the premium window produces a printed OpenURL line, which
		// NAPECHATANO captures.
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", NAPECHATANO (SHOP.KNOPKA_POKUPKI));
		SHOP.KNOPKA_ZAKRITIY_OKNA_PREMINM_VERSIY ();
		SHOP.KNOPKA_ZAKRITIY_MAGAZINA ();
		Assert.False (VKL ("OKNO_PREMINM_VERSIY") || VKL ("MAGAZIN"));
	}

	[Fact]
	public void Offers_sell_energy_the_sight_and_the_teleport_hold_time_and_resume_it_on_close ()
	{
		POLET ();
		// Any open offer holds time at timeScale 0.
		foreach (string IMY in new[] { "PREDLOJENIE_ENERGII", "PREDLOJENIE_PRICELA", "PREDLOJENIE_TELEPORTA" }) {
			O (IMY).SetActive (true);
		}
		Host.Frame ();
		Assert.Equal (0, Time.timeScale);
		// 90 crystals pay for energy, the sight and the teleport together, leaving 0. Energy goes
		// from 100 to 200, and both purchases are saved as 1.
		MAGAZIN.ALMAZ = 90;
		S<PREDLOJENIE_ENERGII> ("PREDLOJENIE_ENERGII").PRIOBRETENIE_ENERGII ();
		S<PREDLOJENIE_PRICELA> ("PREDLOJENIE_PRICELA").PRIOBRETENIE_PRICELA ();
		S<PREDLOJENIE_TELEPORTA> ("PREDLOJENIE_TELEPORTA").PRIOBRETENIE_TELEPORTA ();
		Assert.Equal (0, MAGAZIN.ALMAZ);
		Assert.Equal (200, KORABL.ZAPAS_ENERGIY);
		Assert.True (KORABL.PRICEL_KUPLEN && VKL ("PRICEL") && MENU_TELEPORT.TELEPORT_KUPLEN && VKL ("FON_KNOPKA_MENU_TELEPORT"));
		Assert.Contains ("PRICEL_KUPLEN\ti\t1", SOHRANENO);
		Assert.Contains ("TELEPORT_KUPLEN\ti\t1", SOHRANENO);
		// On the next frame the sight button and the teleport hint are destroyed.
		Host.Frame ();
		Assert.True (O ("KNOPKA_PRICEL") == null && O ("PODSKAZKA_KUPITE_TELEPORT") == null);
		Assert.False (VKL ("PREDLOJENIE_ENERGII") || VKL ("NET_DENEG"));
		O ("PREDLOJENIE_RAKET").SetActive (true);
		Host.Frame ();
		// Closing the missile offer restores timeScale 1, and it stays 1 on the following frame.
		S<PREDLOJENIE_RAKET> ("PREDLOJENIE_RAKET").VIKLUCHENIE_PREDLOJENIE_RAKET ();
		Assert.Equal (1, Time.timeScale);
		Host.Frame ();
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void Offers_without_enough_crystals_show_no_money_and_the_money_offer_opens_the_shop (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		// 9 crystals are too few for each of the three offers.
		MAGAZIN.ALMAZ = 9;
		foreach (string IMY in new[] { "PREDLOJENIE_ENERGII", "PREDLOJENIE_PRICELA", "PREDLOJENIE_TELEPORTA", "PREDLOJENIE_DENEG" }) {
			O (L + IMY).SetActive (true);
		}
		Host.Frame ();
		S<PREDLOJENIE_ENERGII> (L + "PREDLOJENIE_ENERGII").PRIOBRETENIE_ENERGII ();
		Assert.True (VKL (L + "NET_DENEG"));
		// The no-money window is hidden between attempts so that each attempt can be seen opening
		// it again.
		O (L + "NET_DENEG").SetActive (false);
		S<PREDLOJENIE_PRICELA> (L + "PREDLOJENIE_PRICELA").PRIOBRETENIE_PRICELA ();
		Assert.True (VKL (L + "NET_DENEG"));
		O (L + "NET_DENEG").SetActive (false);
		S<PREDLOJENIE_TELEPORTA> (L + "PREDLOJENIE_TELEPORTA").PRIOBRETENIE_TELEPORTA ();
		Assert.True (VKL (L + "NET_DENEG"));
		Assert.Equal (9, MAGAZIN.ALMAZ);
		Assert.False (KORABL.PRICEL_KUPLEN || MENU_TELEPORT.TELEPORT_KUPLEN);
		// The money offer closes itself and opens the shop.
		S<PREDLOJENIE_DENEG> (L + "PREDLOJENIE_DENEG").POPOLNENIE_SCHETA ();
		Assert.True (VKL (L + "MAGAZIN"));
		Assert.False (VKL (L + "PREDLOJENIE_DENEG"));
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void Offer_buttons_open_one_offer_at_a_time (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		// Each offer button opens its offer and closes the one opened before. Closing the energy
		// offer clears the flag it set on the ship.
		S<KNOPKA_PRICEL> ("KNOPKA_PRICEL").PRIOBRETENIE_PRICELA ();
		Assert.True (VKL (L + "PREDLOJENIE_PRICELA"));
		S<KNOPKA_ZAPAS_ENERGIY> ("KNOPKA_ZAPAS_ENERGIY").KNOPKA_ENERGIY ();
		Assert.True (VKL (L + "PREDLOJENIE_ENERGII") && KORABL.PREDLOJENIE_ENERGIY_VKLUCHENA);
		Assert.False (VKL (L + "PREDLOJENIE_PRICELA"));
		Host.Frame ();
		S<PREDLOJENIE_ENERGII> (L + "PREDLOJENIE_ENERGII").VIKLUCHENIE_PREDLOJENIE_ENERGII ();
		Assert.False (KORABL.PREDLOJENIE_ENERGIY_VKLUCHENA);
		S<KNOPKA_ZAPAS_ENERGIY> ("KNOPKA_ZAPAS_ENERGIY").KNOPKA_ENERGIY ();
		S<KNOPKA_VIBORA_UPRAVLENIY> (L + "KNOPKA_VIBORA_UPRAVLENIY").KNOPKA_VIBOR_UPRAVLENIY ();
		Assert.True (VKL (L + "PREDLOJENIE_VIBORA_UPRAVLENIY"));
		Assert.False (VKL (L + "PREDLOJENIE_ENERGII"));
	}

	[Fact]
	public void Tilt_steering_follows_the_control_type_the_sensitivity_and_the_calibration ()
	{
		// The saved sensitivity of 20 is loaded into both sliders and into the tilt script's
		// rot_speed_Y. Only the Russian slider is visible.
		PlayerPrefs.SetFloat ("CHUVSTVITELNOST_AKSELEROMETRA", 20);
		POLET ();
		Assert.Equal (new[] { 20f, 20f, 20f }, new[] { S<Slider> ("SLIDER_AKSELEROMETR").value, S<Slider> ("ENG_SLIDER_AKSELEROMETR").value, S<TEST_UPRAVLENIY_1> ("KORABL").rot_speed_Y });
		Assert.True (VKL ("SLIDER_AKSELEROMETR"));
		Assert.False (VKL ("ENG_SLIDER_AKSELEROMETR"));
		O ("PREDLOJENIE_VIBORA_UPRAVLENIY").SetActive (true);
		Host.Frame ();
		S<PREDLOJENIE_VIBORA_UPRAVLENIY> ("PREDLOJENIE_VIBORA_UPRAVLENIY").UPRAVLENIE_NAKLONOM ();
		Assert.True (VKL ("KNOPKA_KALIBROVKA"));
		Assert.Contains ("TIP_UPRAVLENIY\ti\t1", SOHRANENO);
		// At sensitivity 20, this tilt turns the ship about 10 degrees in one second.
		Host.Tilt (new Vector3 (0.5f, 0, -1));
		Host.Wait (1);
		float MEDLENNO = O ("KORABL").transform.eulerAngles.y;
		Assert.Equal (10, MEDLENNO, 1);
		// Raising the sensitivity to 40 doubles the rate: one more second adds 20 degrees, ending
		// at about 30. The saved value is checked in either the printed output of Save or the
		// prefs file.
		S<Slider> ("SLIDER_AKSELEROMETR").value = 40;
		Assert.Contains ("CHUVSTVITELNOST_AKSELEROMETRA\tf\t40", NAPECHATANO (PlayerPrefs.Save) + SOHRANENO);
		Host.Wait (1);
		Assert.Equal (MEDLENNO + 20, O ("KORABL").transform.eulerAngles.y, 1);
		// Calibrating at the current tilt stops the turning: a further second leaves the angle at
		// about 30.
		S<TEST_UPRAVLENIY_1> ("KORABL").KNOPKA_KALIBROVKA ();
		Host.Wait (1);
		Assert.Equal (MEDLENNO + 20, O ("KORABL").transform.eulerAngles.y, 1);
		O ("PREDLOJENIE_VIBORA_UPRAVLENIY").SetActive (true);
		Host.Frame ();
		// Switching to joystick control hides the calibration button and the control offer. A new
		// tilt then leaves the heading unchanged and the pitch at 0.
		S<PREDLOJENIE_VIBORA_UPRAVLENIY> ("PREDLOJENIE_VIBORA_UPRAVLENIY").UPRAVLENIE_DJOSTIKOM ();
		Assert.False (VKL ("KNOPKA_KALIBROVKA") || VKL ("PREDLOJENIE_VIBORA_UPRAVLENIY"));
		Host.Frame ();
		Host.Tilt (new Vector3 (0.5f, 0.5f, -1));
		Host.Wait (1);
		Assert.Equal (MEDLENNO + 20, O ("KORABL").transform.eulerAngles.y, 1);
		Assert.Equal (0, O ("KORABL").transform.eulerAngles.x, 1);
	}

	[Fact]
	public void Rewarded_ad_buttons_show_only_when_an_ad_is_ready_and_pay_only_a_finished_one ()
	{
		POLET ();
		O ("MAGAZIN").SetActive (true);
		Host.Frame ();
		// While no ad is loaded, only the "not ready" button shows.
		Assert.True (VKL ("KNOPKA_REKLAMA_NE_GOTOVA"));
		Assert.False (VKL ("KNOPKA_POKAZ_REKLAMI") || VKL ("PODSKAZKA_POKAZ_REKLAMI"));
		// A loaded ad that ends Skipped pays nothing. One that ends Finished pays 1 crystal and
		// shows the message.
		Advertisement.LoadForTest ("rewardedVideo", ShowResult.Skipped);
		Host.Frame ();
		Assert.True (VKL ("KNOPKA_POKAZ_REKLAMI") && VKL ("PODSKAZKA_POKAZ_REKLAMI"));
		S<KNOPKA_REKLAMA> ("KNOPKA_REKLAMA").KNOPKA_POKAZA_REKLAMI ();
		Assert.Equal (0, MAGAZIN.ALMAZ);
		Advertisement.LoadForTest ("rewardedVideo", ShowResult.Finished);
		S<KNOPKA_REKLAMA> ("KNOPKA_REKLAMA").KNOPKA_POKAZA_REKLAMI ();
		Assert.Equal (1, MAGAZIN.ALMAZ);
		Assert.True (VKL ("SOOBSHENE_ALMAZ_ZARABOTAN"));
		// After the switch to English, the hint button also pays 1 for a finished ad (1 → 2) and
		// shows the English message.
		YAZIK (false);
		Advertisement.LoadForTest ("rewardedVideo", ShowResult.Finished);
		S<PODSKAZKA_REKLAMA> ("PODSKAZKA_REKLAMA").KNOPKA_PODSKAZKA_REKLAMA ();
		Assert.Equal (2, MAGAZIN.ALMAZ);
		Assert.True (VKL ("ENG_SOOBSHENE_ALMAZ_ZARABOTAN"));
		// No new ad was loaded, so a second press pays nothing, and on the next frame the show
		// button hides.
		S<PODSKAZKA_REKLAMA> ("PODSKAZKA_REKLAMA").KNOPKA_PODSKAZKA_REKLAMA ();
		Assert.Equal (2, MAGAZIN.ALMAZ);
		Host.Frame ();
		Assert.False (VKL ("KNOPKA_POKAZ_REKLAMI"));
	}

	[Fact]
	public void PODSKAZKA_REKLAMA_reminds_after_60_s_for_5_s_then_every_305_s ()
	{
		NACHALO ();
		// The reminder is off at 59.9 s and on by 60.1 s, and hides 5 s later. It appears again
		// 305 s after its first showing: off at 60 + 5 + 299.8 and on 0.2 s later.
		Host.Wait (59.9f);
		Assert.False (VKL ("PREFAB_PODSKAZKI_REKLAMA"));
		Host.Wait (0.2f);
		Assert.True (VKL ("PREFAB_PODSKAZKI_REKLAMA"));
		Host.Wait (5);
		Assert.False (VKL ("PREFAB_PODSKAZKI_REKLAMA"));
		Host.Wait (299.8f);
		Assert.False (VKL ("PREFAB_PODSKAZKI_REKLAMA"));
		Host.Wait (0.2f);
		Assert.True (VKL ("PREFAB_PODSKAZKI_REKLAMA"));
	}

	[Fact]
	public void Satellite_is_bombed_after_its_last_enemy_dies ()
	{
		// All five satellites are saved as alive with one enemy each. The "_S_O" keys give one
		// enemy of each kind to satellite 0's objects.
		foreach (int i in new[] { 0, 1, 2, 3, 4 }) {
			PlayerPrefs.SetInt ("SPUTNIK_" + i, 1);
			PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_" + i, 1);
		}
		foreach (string VID in new[] { "ZENITOK", "OHRANIKOV", "B_OHRANIKOV" }) {
			PlayerPrefs.SetInt ("KOLICHESTVO_" + VID + "_S_O", 1);
		}
		PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_1", 1);
		SCENA.POSTROIT ();
		Component[] VRAGI = { VRAG<ZENITKA> ("ZENITOK_S_O_0", 0), VRAG<OHRANIK> ("OHRANIKOV_S_O_0", 0), VRAG<B_OHRANIK> ("B_OHRANIKOV_S_O_0", 0) };
		VRAG<ZENITKA> ("ZENITOK_S_1_0", 1);
		PRODOLJIT ();
		// The satellite's saved enemy count is still 1 before each kill. It drops to 0 only after
		// the third and last enemy dies.
		foreach (Component VRAG in VRAGI) {
			Assert.Equal (1, PlayerPrefs.GetInt ("KOLICHESTVO_VRAGOV_S_0"));
			SCENA.UDAR (VRAG.gameObject, SNARYD ());
			Host.Frame ();
		}
		Assert.Contains ("KOLICHESTVO_VRAGOV_S_0\ti\t0", SOHRANENO);
		// The bomb icon shows only at satellite 0, whose enemies are all dead, and not at
		// satellite 1.
		KORABL.TELEPORT_K_SPUTNIKU_1 ();
		Assert.False (VKL ("ZNACHOK_BOMBA"));
		KORABL.TELEPORT_K_SPUTNIKU_0 ();
		Assert.True (VKL ("ZNACHOK_BOMBA"));
		int ALMAZ = MAGAZIN.ALMAZ;
		S<KNOPKA_USTANOVKI_BOMBA> ("KNOPKA_BOMBI_0").KNOPKA_BOMBI ();
		Assert.True (VKL ("BOMBA_0") && VKL ("TAIMER_BOMBI"));
		Assert.False (VKL ("ZNACHOK_BOMBA") || VKL ("KNOPKA_BOMBI_0"));
		// The bomb shows "20" after a frame and counts down by one each simulated second to "0".
		// Then the timer hides and clears its flag.
		Text TAIMER = S<Text> ("TAIMER_BOMBI");
		Host.Frame ();
		Assert.Equal ("20", TAIMER.text);
		for (int SEKUNDA = 19; SEKUNDA >= 0; SEKUNDA--) {
			Host.Wait (1);
			Assert.Equal (SEKUNDA.ToString (), TAIMER.text);
		}
		Assert.False (VKL ("TAIMER_BOMBI") || S<TAIMER_BOMBI> ("Canvas").TAIMER_VKLUCHEN);
		Assert.True (O ("SPUTNIK_PREFAB_0") != null);
		// One second after the timer reaches 0, satellite 0's objects are destroyed and its saved
		// flag becomes 0. It pays 20 crystals and leaves an explosion clone.
		Host.Wait (1);
		foreach (string IMY in new[] { "SPUTNIK_PREFAB_0", "KNOPKA_TELEPORTA_K_SPUTNIKU_0", "OPISANIE_SPUTNIKA_0", "TRIG_VKL_SPUTNIKA_0", "KNOPKA_BOMBI_0" }) {
			Assert.True (O (IMY) == null, IMY);
		}
		Assert.Equal (0, PlayerPrefs.GetInt ("SPUTNIK_0"));
		Assert.Equal (ALMAZ + 20, MAGAZIN.ALMAZ);
		Assert.Contains (Host.Objects, o => o.name == "VZRIV_SPUTNIKA(Clone)");
	}

	[Fact]
	public void Asteroid_triggers_follow_the_ship_in_and_out ()
	{
		POLET ();
		TRIG_VKL_ASTEROID VKL_ASTEROID = DOBAVIT<TRIG_VKL_ASTEROID> ("TRIG_VKL_ASTEROID");
		TRIG_VKL_PESHERI_ASTEROIDA PESHERA = DOBAVIT<TRIG_VKL_PESHERI_ASTEROIDA> ("TRIG_VKL_PESHERI_ASTEROIDA");
		PESHERA.TRIG_VKL_ASTEROID = VKL_ASTEROID.gameObject;
		DOBAVIT<ACTIVACIY_METEORITA> ("ACTIVACIY_METEORITA");
		DOBAVIT<ACTIVACIY_OHRANI_ASTEROIDA> ("ACTIVACIY_OHRANI_ASTEROIDA");
		foreach (string TRIGGER in new[] { "TRIG_VKL_ASTEROID", "ACTIVACIY_METEORITA", "ACTIVACIY_OHRANI_ASTEROIDA" }) {
			// Entries by KORABL_START switch nothing on. Only an entry by KORABL does.
			SCENA.VHOD (O (TRIGGER), O ("KORABL_START"));
		}
		Assert.False (VKL ("ASTEROID") || VKL ("PREFAB_METEORITOV") || VKL ("OHRANA_ASTEROIDA"));
		foreach (string TRIGGER in new[] { "TRIG_VKL_ASTEROID", "ACTIVACIY_METEORITA", "ACTIVACIY_OHRANI_ASTEROIDA" }) {
			SCENA.VHOD (O (TRIGGER), O ("KORABL"));
		}
		Assert.True (VKL ("ASTEROID") && VKL ("PREFAB_METEORITOV") && VKL ("OHRANA_ASTEROIDA"));
		Assert.False (VKL ("PUSTISHKA_ASTEROID"));
		// Each entry into the cave trigger swaps between the asteroid and the cave, so a second
		// entry undoes the first.
		SCENA.VHOD (PESHERA.gameObject, O ("KORABL"));
		Assert.True (VKL ("PESHERA_ASTEROID") && VKL_ASTEROID.PESHERA_VKLUCHENA);
		Assert.False (VKL ("ASTEROID"));
		SCENA.VHOD (PESHERA.gameObject, O ("KORABL"));
		Assert.True (VKL ("ASTEROID"));
		Assert.False (VKL ("PESHERA_ASTEROID"));
		// Leaving the three triggers switches their parts off and shows PUSTISHKA_ASTEROID.
		foreach (string TRIGGER in new[] { "TRIG_VKL_ASTEROID", "ACTIVACIY_METEORITA", "ACTIVACIY_OHRANI_ASTEROIDA" }) {
			SCENA.VHOD (O (TRIGGER), O ("KORABL"), "OnTriggerExit");
		}
		Assert.True (VKL ("PUSTISHKA_ASTEROID"));
		Assert.False (VKL ("ASTEROID") || VKL ("PREFAB_METEORITOV") || VKL ("OHRANA_ASTEROIDA"));
	}

	[Fact]
	public void Asteroid_door_opens_on_a_shot_or_the_ship_and_closes_behind_it ()
	{
		POLET ();
		// The door's Animator starts disabled so the test can check that the first opening enables
		// it.
		SCENA.SOZDAT ("DVER", true, null, typeof (Animator), typeof (Collider)).GetComponent<Animator> ().enabled = false;
		foreach (MonoBehaviour SKRIPT in new MonoBehaviour[] { DOBAVIT<TRIG_OTKRITIY_DVER_ASTEROIDA> ("TRIG_OTKRITIY"), DOBAVIT<TRIG_ZAKRITIY_DVERI> ("TRIG_ZAKRITIY"), DOBAVIT<VKLUCHATEL_DVERI> ("VKLUCHATEL_DVERI") }) {
			SKRIPT.GetType ().GetField ("DVER_ASTEROIDA_ANIMATOR").SetValue (SKRIPT, S<Animator> ("DVER"));
			SKRIPT.GetType ().GetField ("DVER_COLLIDER").SetValue (SKRIPT, S<Collider> ("DVER"));
		}
		Animator DVER = S<Animator> ("DVER");
		// A shell hitting the switch opens the door: the Animator is enabled, OTKRITIE_DVERI is 1
		// and the collider is off. Closing sets 2 and turns the collider back on.
		SCENA.UDAR (O ("VKLUCHATEL_DVERI"), SNARYD ());
		Assert.True (DVER.enabled);
		Assert.Equal (1, DVER.GetInteger ("OTKRITIE_DVERI"));
		Assert.False (S<Collider> ("DVER").enabled);
		SCENA.VHOD (O ("TRIG_ZAKRITIY"), O ("KORABL"));
		Assert.Equal (2, DVER.GetInteger ("OTKRITIE_DVERI"));
		Assert.True (S<Collider> ("DVER").enabled);
		SCENA.VHOD (O ("TRIG_OTKRITIY"), O ("KORABL"));
		Assert.Equal (1, DVER.GetInteger ("OTKRITIE_DVERI"));
		Assert.False (S<Collider> ("DVER").enabled);
		// Leaving the open trigger closes the door behind the ship.
		SCENA.VHOD (O ("TRIG_OTKRITIY"), O ("KORABL"), "OnTriggerExit");
		Assert.Equal (2, DVER.GetInteger ("OTKRITIE_DVERI"));
		Assert.True (S<Collider> ("DVER").enabled);
	}

	[Fact]
	public void Asteroid_speed_triggers_slow_the_ship_inside_and_restore_it ()
	{
		POLET ();
		DOBAVIT<TRIG_SKOROSTI_ASTEROID> ("TRIG_SKOROSTI_ASTEROID");
		DOBAVIT<TRIG_ZAMED_SKOR_DVER> ("TRIG_ZAMED_SKOR_DVER").SPEED_PROXODA = 3000;
		Host.Frame ();
		// Inside the asteroid the speed is 10000 and ZAMEDLENIE is set. The door trigger replaces
		// the speed with its own SPEED_PROXODA of 3000.
		SCENA.VHOD (O ("TRIG_SKOROSTI_ASTEROID"), O ("KORABL"));
		Assert.True (KORABL.Speed == 10000 && ACTIVACIY_OBEKTOV.ZAMEDLENIE);
		SCENA.VHOD (O ("TRIG_ZAMED_SKOR_DVER"), O ("KORABL"));
		Assert.Equal (3000, KORABL.Speed);
		// The triggers are left in the reverse order of entry. This restores 20000 and clears the
		// flag.
		SCENA.VHOD (O ("TRIG_ZAMED_SKOR_DVER"), O ("KORABL"), "OnTriggerExit");
		SCENA.VHOD (O ("TRIG_SKOROSTI_ASTEROID"), O ("KORABL"), "OnTriggerExit");
		Assert.True (KORABL.Speed == 20000 && !ACTIVACIY_OBEKTOV.ZAMEDLENIE);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void Asteroid_bombs_placed_then_leaving_blows_it_up_for_20_crystals (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		TRIG_VZRIVA_ASTEROIDA VZRIV = DOBAVIT<TRIG_VZRIVA_ASTEROIDA> ("TRIG_VZRIVA_ASTEROIDA");
		DOBAVIT<TRIG_USTANOVKI_BOMBI_ASTEROID> ("TRIG_USTANOVKI_BOMBI_ASTEROID")._TRIG_VZRIVA_ASTEROIDA = VZRIV;
		// Leaving the blast trigger before any bomb is placed pays nothing.
		SCENA.VHOD (VZRIV.gameObject, O ("KORABL"), "OnTriggerExit");
		Assert.Equal (0, MAGAZIN.ALMAZ);
		// Entering the placing trigger sets the bombs and hides the fire buttons until the ship
		// leaves it.
		SCENA.VHOD (O ("TRIG_USTANOVKI_BOMBI_ASTEROID"), O ("KORABL"));
		Assert.True (VKL ("KOMPLEKT_BOMB") && VZRIV.BOMBA_USTANOVLENA);
		Assert.False (VKL (L + "knopkaStrelyt") || VKL (L + "KNOPKA_STRELBI_RAKET"));
		SCENA.VHOD (O ("TRIG_USTANOVKI_BOMBI_ASTEROID"), O ("KORABL"), "OnTriggerExit");
		Assert.True (VKL (L + "knopkaStrelyt") && VKL (L + "KNOPKA_STRELBI_RAKET"));
		// Leaving the blast trigger with the bombs placed pays 20 crystals after a frame, destroys
		// the asteroid and leaves an explosion clone.
		SCENA.VHOD (VZRIV.gameObject, O ("KORABL"), "OnTriggerExit");
		Host.Frame ();
		Assert.Equal (20, MAGAZIN.ALMAZ);
		Assert.True (O ("ASTEROID_PREFAB") == null);
		Assert.Contains (Host.Objects, o => o.name == "VZRIV_ASTEROIDA(Clone)");
	}

	[Fact]
	public void TRIG_VIKL_VIKL_KNOPKI_TELEPORTA_hides_the_teleport_button_inside_the_asteroid ()
	{
		POLET ();
		// Three entry triggers start active and three exit triggers start inactive.
		GameObject[] VHODI = Enumerable.Range (0, 3).Select (i => SCENA.SOZDAT ("VHOD_" + i, true, null, typeof (TRIG_VIKL_VIKL_KNOPKI_TELEPORTA))).ToArray ();
		GameObject[] VIHODI = Enumerable.Range (0, 3).Select (i => SCENA.SOZDAT ("VIHOD_" + i, false, null, typeof (TRIG_VIKL_VIKL_KNOPKI_TELEPORTA))).ToArray ();
		foreach (GameObject TRIGGER in VHODI.Concat (VIHODI)) {
			TRIG_VIKL_VIKL_KNOPKI_TELEPORTA T = TRIGGER.GetComponent<TRIG_VIKL_VIKL_KNOPKI_TELEPORTA> ();
			T.TIP_TRIGERA = TRIGGER.name.StartsWith ("VHOD") ? 0 : 1;
			// The trigger number is the last character of the name, so "VHOD_1" gives '1' - '0' =
			// 1.
			T.NOMER_TRIGERA = TRIGGER.name [TRIGGER.name.Length - 1] - '0';
			T.TRIG_VIKL_0_KNOPKI_TELEPORTA = VHODI;
			T.TRIG_VKL_1_KNOPKI_TELEPORTA = VIHODI;
			SCENA.SVYZAT (T);
		}
		// Entering through entry 1 marks the ship as inside the asteroid, hides the teleport
		// button and every entry, and shows every exit.
		SCENA.VHOD (VHODI [1], O ("KORABL"));
		Assert.True (KORABL.KORABL_V_ASTEROIDE);
		Assert.False (VKL ("KNOPKA_MENU_TELEPORT") || VHODI [0].activeSelf || VHODI [1].activeSelf || VHODI [2].activeSelf);
		Assert.True (VIHODI.All (v => v.activeSelf));
		// Leaving through exit 1 brings back the teleport button and every entry. Of the exits,
		// only exit 1 stays active.
		SCENA.VHOD (VIHODI [1], O ("KORABL"));
		Assert.False (KORABL.KORABL_V_ASTEROIDE);
		Assert.True (VKL ("KNOPKA_MENU_TELEPORT") && VKL ("FON_KNOPKA_MENU_TELEPORT") && VHODI.All (v => v.activeSelf));
		Assert.True (VIHODI [1].activeSelf);
		Assert.False (VIHODI [0].activeSelf || VIHODI [2].activeSelf);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "ENG_")]
	public void TRIG_ZAPRAVKA_refuels_slows_and_hides_the_fire_buttons_until_the_ship_leaves (bool RU, string L)
	{
		YAZIK (RU);
		POLET ();
		DOBAVIT<TRIG_ZAPRAVKA> ("TRIG_ZAPRAVKA");
		Host.Frame ();
		// ZAMEDLENIE is set beforehand so the test can check that leaving the station clears it.
		ACTIVACIY_OBEKTOV.ZAMEDLENIE = true;
		// While docked, the ship's energy is 200, its speed is 100 and the fire buttons are
		// hidden. Leaving restores 20000 and the buttons.
		SCENA.VHOD (O ("TRIG_ZAPRAVKA"), O ("KORABL"));
		Assert.Equal (200, KORABL.ZAPAS_ENERGIY);
		Assert.Equal (100, KORABL.Speed);
		Assert.False (VKL (L + "knopkaStrelyt") || VKL (L + "KNOPKA_STRELBI_RAKET"));
		SCENA.VHOD (O ("TRIG_ZAPRAVKA"), O ("KORABL"), "OnTriggerExit");
		Assert.Equal (20000, KORABL.Speed);
		Assert.True (VKL (L + "knopkaStrelyt") && VKL (L + "KNOPKA_STRELBI_RAKET"));
		Assert.False (ACTIVACIY_OBEKTOV.ZAMEDLENIE);
	}

	[Fact]
	public void Hints_show_in_the_language_and_close_and_pauses_hold_time ()
	{
		POLET ();
		DOBAVIT<PODSKAZKA_SCHETCHIKA_SPUTNIKA> ("PODSKAZKA_SCHETCHIKA_SPUTNIKA");
		DOBAVIT<PODSKAZKA_DLY_BOMBI> ("PODSKAZKA_DLY_BOMBI");
		O ("PODSKAZKA_KUPITE_ENERGIY").SetActive (true);
		O ("PODSKAZKA_KUPITE_PRICEL").SetActive (true);
		Host.Frame ();
		// The counter hint shows in Russian, and the open hints hold timeScale at 0. Closing the
		// bomb hint restores 1.
		Assert.True (VKL ("PODSKAZKA_SCHETCHIK_SPUTNIKA"));
		Assert.False (VKL ("ENG_PODSKAZKA_SCHETCHIK_SPUTNIKA"));
		Assert.Equal (0, Time.timeScale);
		S<PODSKAZKA_DLY_BOMBI> ("PODSKAZKA_DLY_BOMBI").VIKLUCHENIE_PODSKAZKA_DLY_BOMBI ();
		Assert.Equal (1, Time.timeScale);
		S<PODSKAZKA_SCHETCHIKA_SPUTNIKA> ("PODSKAZKA_SCHETCHIKA_SPUTNIKA").KNOPKA_ZAKRITIY_PODSKAZKI ();
		O ("PODSKAZKA_KUPITE_PRICEL").SendMessage ("VIKLUCHENIE_PODSKAZKI");
		Assert.False (VKL ("PODSKAZKA_DLY_BOMBI") || VKL ("PODSKAZKA_SCHETCHIK_SPUTNIKA") || VKL ("PODSKAZKA_KUPITE_PRICEL"));
		// FON_TEXT is still on at 4.9 s after the hints close and off by 5.1 s.
		Host.Wait (4.9f);
		Assert.Equal (1, Time.timeScale);
		Assert.True (VKL ("FON_TEXT"));
		Host.Wait (0.2f);
		Assert.False (VKL ("FON_TEXT"));
		// Adding a PAUZA object sets timeScale to 0 by the next frame.
		DOBAVIT<PAUZA> ("PAUZA");
		Host.Frame ();
		Assert.Equal (0, Time.timeScale);
	}
}
