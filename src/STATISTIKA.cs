/*
 * Restores saved progress from PlayerPrefs in Start and writes it back on a timer. Start loads the
 * static totals and currency, and restores the ship position. It removes satellites whose flag
 * reads 0 and activates a saved or default number of objects in each group array. When a one-shot
 * flag is set, it skips the intro. A coroutine started at the top of Start copies totals, ship
 * stock, currency and position into PlayerPrefs every INTERVAL_SOHRANENIY seconds. Update mirrors
 * the five totals into Russian or English text fields, chosen by system language.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class STATISTIKA : MonoBehaviour {

	/// <summary>
	/// Seconds the save coroutine waits between writes. It is read on each pass of the loop, so a
	/// change at runtime affects the next wait.
	/// </summary>
	public float INTERVAL_SOHRANENIY = 1f;

	/// <summary>
	/// These static totals are shared by every instance and keep their values across scene loads.
	/// Each total has four text slots: Russian and English main fields, plus optional S_ copies of
	/// each.
	/// </summary>
	public static int SUMMA_METEORITOV;
	public Text TEXT_SUMMA_METEORITOV;
	public Text ENG_TEXT_SUMMA_METEORITOV;
	public Text S_TEXT_SUMMA_METEORITOV;
	public Text ENG_S_TEXT_SUMMA_METEORITOV;

	public static int SUMMA_OHRANIKOV;
	public Text TEXT_SUMMA_OHRANIKOV;
	public Text ENG_TEXT_SUMMA_OHRANIKOV;
	public Text S_TEXT_SUMMA_OHRANIKOV;
	public Text ENG_S_TEXT_SUMMA_OHRANIKOV;

	public static int SUMMA_B_OHRANIKOV;
	public Text TEXT_SUMMA_B_OHRANIKOV;
	public Text ENG_TEXT_SUMMA_B_OHRANIKOV;
	public Text S_TEXT_SUMMA_B_OHRANIKOV;
	public Text ENG_S_TEXT_SUMMA_B_OHRANIKOV;

	public static int SUMMA_ZENITOK;
	public Text TEXT_SUMMA_ZENITOK;
	public Text ENG_TEXT_SUMMA_ZENITOK;
	public Text S_TEXT_SUMMA_ZENITOK;
	public Text ENG_S_TEXT_SUMMA_ZENITOK;

	public static int SUMMA_RAKET;
	public Text TEXT_SUMMA_RAKET;
	public Text ENG_TEXT_SUMMA_RAKET;
	public Text S_TEXT_SUMMA_RAKET;
	public Text ENG_S_TEXT_SUMMA_RAKET;

	private KORABL _KORABL;

	public GameObject KORABL;
	/// <summary>
	/// These three arrays are parallel and indexed by satellite 0 to 4, so each needs at least five
	/// entries.
	/// </summary>
	public GameObject[] PREFABI_SPUTNIKOV;
	public GameObject[] KNOPKI_TELEPORTA_SPUTNIKOV;
	public GameObject[] TRIGI_SPUTNIKOV;

	/// <summary>
	/// Each group has three parts: a START_ default, an array of objects, and a static KOLICHESTVO_
	/// count that Start fills from PlayerPrefs. The default is how many array elements Start
	/// activates when no usable saved count exists. Here, for example, 11 activates elements 0 to
	/// 10.
	/// </summary>
	public static int START_KOLICHESTVO_ZENITOK_S_O = 11;
	public GameObject[] MASIV_ZENITOK_S_O;
	public static int KOLICHESTVO_ZENITOK_S_O;

	public static int START_KOLICHESTVO_ZENITOK_S_1 = 7;
	public GameObject[] MASIV_ZENITOK_S_1;
	public static int KOLICHESTVO_ZENITOK_S_1;

	public static int START_KOLICHESTVO_ZENITOK_S_2 = 11;
	public GameObject[] MASIV_ZENITOK_S_2;
	public static int KOLICHESTVO_ZENITOK_S_2;

	public static int START_KOLICHESTVO_ZENITOK_S_3 = 15;
	public GameObject[] MASIV_ZENITOK_S_3;
	public static int KOLICHESTVO_ZENITOK_S_3;

	public static int START_KOLICHESTVO_ZENITOK_S_4 = 27;
	public GameObject[] MASIV_ZENITOK_S_4;
	public static int KOLICHESTVO_ZENITOK_S_4;





	/// <summary>
	/// These groups follow the same pattern, with defaults 8, 8, 8, 9 and 24.
	/// </summary>
	public static int START_KOLICHESTVO_OHRANIKOV_S_O = 8;
	public GameObject[] MASIV_OHRANIKOV_S_O;
	public static int KOLICHESTVO_OHRANIKOV_S_O;

	public static int START_KOLICHESTVO_OHRANIKOV_S_1 = 8;
	public GameObject[] MASIV_OHRANIKOV_S_1;
	public static int KOLICHESTVO_OHRANIKOV_S_1;

	public static int START_KOLICHESTVO_OHRANIKOV_S_2 = 8;
	public GameObject[] MASIV_OHRANIKOV_S_2;
	public static int KOLICHESTVO_OHRANIKOV_S_2;

	public static int START_KOLICHESTVO_OHRANIKOV_S_3 = 9;
	public GameObject[] MASIV_OHRANIKOV_S_3;
	public static int KOLICHESTVO_OHRANIKOV_S_3;

	public static int START_KOLICHESTVO_OHRANIKOV_S_4 = 24;
	public GameObject[] MASIV_OHRANIKOV_S_4;
	public static int KOLICHESTVO_OHRANIKOV_S_4;





	/// <summary>
	/// These groups follow the same pattern, with defaults 3, 3, 4, 5 and 7.
	/// </summary>
	public static int START_KOLICHESTVO_B_OHRANIKOV_S_O = 3;
	public GameObject[] MASIV_B_OHRANIKOV_S_O;
	public static int KOLICHESTVO_B_OHRANIKOV_S_O;

	public static int START_KOLICHESTVO_B_OHRANIKOV_S_1 = 3;
	public GameObject[] MASIV_B_OHRANIKOV_S_1;
	public static int KOLICHESTVO_B_OHRANIKOV_S_1;

	public static int START_KOLICHESTVO_B_OHRANIKOV_S_2 = 4;
	public GameObject[] MASIV_B_OHRANIKOV_S_2;
	public static int KOLICHESTVO_B_OHRANIKOV_S_2;

	public static int START_KOLICHESTVO_B_OHRANIKOV_S_3 = 5;
	public GameObject[] MASIV_B_OHRANIKOV_S_3;
	public static int KOLICHESTVO_B_OHRANIKOV_S_3;

	public static int START_KOLICHESTVO_B_OHRANIKOV_S_4 = 7;
	public GameObject[] MASIV_B_OHRANIKOV_S_4;
	public static int KOLICHESTVO_B_OHRANIKOV_S_4;


	/// <summary>
	/// These objects are toggled only when Start takes the skip-intro branch. The ENG_ pause button
	/// is used when the system language is not Russian.
	/// </summary>
	public GameObject VNUTRENEE_MENU_PREFAB;
	public GameObject NACHALO_SCENE;
	public GameObject KNOPKA_PAUZA;
	public GameObject ENG_KNOPKA_PAUZA;
	public GameObject VSTUPLENIE;

	/// <summary>
	/// Both menu components are read from the Canvas object, and only the one matching the system
	/// language gets enabled.
	/// </summary>
	private VNUTRENEE_MENU _VNUTRENEE_MENU;
	private ENG_VNUTRENEE_MENU _ENG_VNUTRENEE_MENU;

	public GameObject CAMERA_VSTUPLENIE;

	// Use this for initialization
	void Start () {

		// This starts before _KORABL is assigned below. The coroutine first reads it only after
		// one full interval, by which time Start has returned.
		StartCoroutine (PERIODICHESKOE_SOHRANENIE());

		// GetInt returns 0 for a missing key, so on a first run every total starts at 0.
		SUMMA_METEORITOV = PlayerPrefs.GetInt ("SUMMA_METEORITOV");
		SUMMA_OHRANIKOV = PlayerPrefs.GetInt ("SUMMA_OHRANIKOV");
		SUMMA_B_OHRANIKOV = PlayerPrefs.GetInt ("SUMMA_B_OHRANIKOV");
		SUMMA_ZENITOK = PlayerPrefs.GetInt ("SUMMA_ZENITOK");
		SUMMA_RAKET = PlayerPrefs.GetInt ("SUMMA_RAKET");

		// A missing key also reads 0, so a satellite's prefab, teleport button and trigger are
		// destroyed unless SPUTNIK_n holds a nonzero value.
		if (PlayerPrefs.GetInt ("SPUTNIK_0") == 0) {

			Destroy (PREFABI_SPUTNIKOV [0]);
			Destroy (KNOPKI_TELEPORTA_SPUTNIKOV [0]);
			Destroy (TRIGI_SPUTNIKOV [0]);

		}

		if (PlayerPrefs.GetInt ("SPUTNIK_1") == 0) {

			Destroy (PREFABI_SPUTNIKOV [1]);
			Destroy (KNOPKI_TELEPORTA_SPUTNIKOV [1]);
			Destroy (TRIGI_SPUTNIKOV [1]);

		}

		if (PlayerPrefs.GetInt ("SPUTNIK_2") == 0) {

			Destroy (PREFABI_SPUTNIKOV [2]);
			Destroy (KNOPKI_TELEPORTA_SPUTNIKOV [2]);
			Destroy (TRIGI_SPUTNIKOV [2]);

		}

		if (PlayerPrefs.GetInt ("SPUTNIK_3") == 0) {

			Destroy (PREFABI_SPUTNIKOV [3]);
			Destroy (KNOPKI_TELEPORTA_SPUTNIKOV [3]);
			Destroy (TRIGI_SPUTNIKOV [3]);

		}

		if (PlayerPrefs.GetInt ("SPUTNIK_4") == 0) {

			Destroy (PREFABI_SPUTNIKOV [4]);
			Destroy (KNOPKI_TELEPORTA_SPUTNIKOV [4]);
			Destroy (TRIGI_SPUTNIKOV [4]);

		}

		// The HasKey guards keep MAGAZIN's current values when nothing is stored, instead of
		// overwriting them with 0.
		if (PlayerPrefs.HasKey("TUGRIK")) {
			MAGAZIN.TUGRIK = PlayerPrefs.GetInt ("TUGRIK");
		}


		if (PlayerPrefs.HasKey("ALMAZ")) {
			MAGAZIN.ALMAZ = PlayerPrefs.GetInt ("ALMAZ");
		}

		// НАСТРОЙКА ПОЗИЦИИ КОРАБЛЯ

		if (PlayerPrefs.HasKey("POZICIY_KORABLY_X") && PlayerPrefs.HasKey("POZICIY_KORABLY_Y") && PlayerPrefs.HasKey("POZICIY_KORABLY_Z")) {

			// Position is restored only when all three axes were saved. Otherwise the ship stays
			// where the scene placed it.
			KORABL.transform.position =  new Vector3 (PlayerPrefs.GetFloat ("POZICIY_KORABLY_X"), PlayerPrefs.GetFloat ("POZICIY_KORABLY_Y"), PlayerPrefs.GetFloat ("POZICIY_KORABLY_Z"));

		}
		// The coroutine needs this component for the energy and missile values it saves.
		_KORABL = KORABL.GetComponent<KORABL> ();




		// Нашальное и остальное число зениток

		if (PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_O") && PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_O") != -1) {

			// A missing key or a stored -1 sends control to the else branch, which activates the
			// START_ default number instead and leaves the static count at whatever value it
			// already had. The loops only activate indices 0 to count-1 and never deactivate
			// anything. The count must therefore not exceed the array length, or indexing throws.
			// Example: stored 4 activates elements 0 to 3, while stored -1 activates 0 to 10.
			KOLICHESTVO_ZENITOK_S_O = PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_O");

			for (int i = 0; i < KOLICHESTVO_ZENITOK_S_O; i++) {
				MASIV_ZENITOK_S_O [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_ZENITOK_S_O; i++) {
				MASIV_ZENITOK_S_O [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_1") && PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_1") != -1) {

			// Same rule as group O: with no usable stored value, the default 7 activates elements
			// 0 to 6.
			KOLICHESTVO_ZENITOK_S_1 = PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_1");

			for (int i = 0; i < KOLICHESTVO_ZENITOK_S_1; i++) {
				MASIV_ZENITOK_S_1 [i].SetActive(true);
			}


		} else {
			for (int i = 0; i < START_KOLICHESTVO_ZENITOK_S_1; i++) {
				MASIV_ZENITOK_S_1 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_2") && PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_2") != -1) {

			KOLICHESTVO_ZENITOK_S_2 = PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_2");

			for (int i = 0; i < KOLICHESTVO_ZENITOK_S_2; i++) {
				MASIV_ZENITOK_S_2 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_ZENITOK_S_2; i++) {
				MASIV_ZENITOK_S_2 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_3") && PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_3") != -1) {

			KOLICHESTVO_ZENITOK_S_3 = PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_3");

			for (int i = 0; i < KOLICHESTVO_ZENITOK_S_3; i++) {
				MASIV_ZENITOK_S_3 [i].SetActive(true);
			}


		} else {
			for (int i = 0; i < START_KOLICHESTVO_ZENITOK_S_3; i++) {
				MASIV_ZENITOK_S_3 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_4") && PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_4") != -1) {

			KOLICHESTVO_ZENITOK_S_4 = PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_4");

			for (int i = 0; i < KOLICHESTVO_ZENITOK_S_4; i++) {
				MASIV_ZENITOK_S_4 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_ZENITOK_S_4; i++) {
				MASIV_ZENITOK_S_4 [i].SetActive(true);
			}
		}



		// Нашальное и остальное число ограничителей

		if (PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_O") && PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_O") != -1) {

			// The OHRANIKOV groups use the same rule. For example, a missing key for group 4
			// activates elements 0 to 23.
			KOLICHESTVO_OHRANIKOV_S_O = PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_O");

			for (int i = 0; i < KOLICHESTVO_OHRANIKOV_S_O; i++) {
				MASIV_OHRANIKOV_S_O [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_OHRANIKOV_S_O; i++) {
				MASIV_OHRANIKOV_S_O [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_1") && PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_1") != -1) {

			KOLICHESTVO_OHRANIKOV_S_1 = PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_1");

			for (int i = 0; i < KOLICHESTVO_OHRANIKOV_S_1; i++) {
				MASIV_OHRANIKOV_S_1 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_OHRANIKOV_S_1; i++) {
				MASIV_OHRANIKOV_S_1 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_2") && PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_2") != -1) {

			KOLICHESTVO_OHRANIKOV_S_2 = PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_2");

			for (int i = 0; i < KOLICHESTVO_OHRANIKOV_S_2; i++) {
				MASIV_OHRANIKOV_S_2 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_OHRANIKOV_S_2; i++) {
				MASIV_OHRANIKOV_S_2 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_3") && PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_3") != -1) {

			KOLICHESTVO_OHRANIKOV_S_3 = PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_3");

			for (int i = 0; i < KOLICHESTVO_OHRANIKOV_S_3; i++) {
				MASIV_OHRANIKOV_S_3 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_OHRANIKOV_S_3; i++) {
				MASIV_OHRANIKOV_S_3 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_4") && PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_4") != -1) {

			KOLICHESTVO_OHRANIKOV_S_4 = PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_4");

			for (int i = 0; i < KOLICHESTVO_OHRANIKOV_S_4; i++) {
				MASIV_OHRANIKOV_S_4 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_OHRANIKOV_S_4; i++) {
				MASIV_OHRANIKOV_S_4 [i].SetActive(true);
			}
		}





		// Нашальное и остальное число беспилотных ограничителей

		if (PlayerPrefs.HasKey ("KOLICHESTVO_B_OHRANIKOV_S_O") && PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_O") != -1) {

			// The B_OHRANIKOV groups use the same rule. For example, a stored 2 here activates
			// elements 0 and 1, whatever the default 3 says.
			KOLICHESTVO_B_OHRANIKOV_S_O = PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_O");

			for (int i = 0; i < KOLICHESTVO_B_OHRANIKOV_S_O; i++) {
				MASIV_B_OHRANIKOV_S_O [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_B_OHRANIKOV_S_O; i++) {
				MASIV_B_OHRANIKOV_S_O [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_B_OHRANIKOV_S_1") && PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_1") != -1) {

			KOLICHESTVO_B_OHRANIKOV_S_1 = PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_1");

			for (int i = 0; i < KOLICHESTVO_B_OHRANIKOV_S_1; i++) {
				MASIV_B_OHRANIKOV_S_1 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_B_OHRANIKOV_S_1; i++) {
				MASIV_B_OHRANIKOV_S_1 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_B_OHRANIKOV_S_2") && PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_2") != -1) {

			KOLICHESTVO_B_OHRANIKOV_S_2 = PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_2");

			for (int i = 0; i < KOLICHESTVO_B_OHRANIKOV_S_2; i++) {
				MASIV_B_OHRANIKOV_S_2 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_B_OHRANIKOV_S_2; i++) {
				MASIV_B_OHRANIKOV_S_2 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_B_OHRANIKOV_S_3") && PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_3") != -1) {

			KOLICHESTVO_B_OHRANIKOV_S_3 = PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_3");

			for (int i = 0; i < KOLICHESTVO_B_OHRANIKOV_S_3; i++) {
				MASIV_B_OHRANIKOV_S_3 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_B_OHRANIKOV_S_3; i++) {
				MASIV_B_OHRANIKOV_S_3 [i].SetActive(true);
			}
		}


		if (PlayerPrefs.HasKey ("KOLICHESTVO_B_OHRANIKOV_S_4") && PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_4") != -1) {

			KOLICHESTVO_B_OHRANIKOV_S_4 = PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_4");

			for (int i = 0; i < KOLICHESTVO_B_OHRANIKOV_S_4; i++) {
				MASIV_B_OHRANIKOV_S_4 [i].SetActive(true);
			}

		} else {
			for (int i = 0; i < START_KOLICHESTVO_B_OHRANIKOV_S_4; i++) {
				MASIV_B_OHRANIKOV_S_4 [i].SetActive(true);
			}
		}










		// Both menu components are taken from the same Canvas object. The skip-intro branch below
		// enables only one of them.
		_VNUTRENEE_MENU = GameObject.Find ("Canvas").GetComponent<VNUTRENEE_MENU> ();
		_ENG_VNUTRENEE_MENU = GameObject.Find ("Canvas").GetComponent<ENG_VNUTRENEE_MENU> ();

		// A flag of 1 skips the intro. Start shows the scene start, destroys the intro and its
		// camera, enables the language's menu component, hides the menu prefab and shows the
		// matching pause button.
		if (PlayerPrefs.GetInt ("NOVAY_IGRA_MENU_START") == 1) {

			NACHALO_SCENE.SetActive (true);
			Destroy (VSTUPLENIE);
			Destroy (CAMERA_VSTUPLENIE);

			if (Application.systemLanguage == SystemLanguage.Russian) {
				_VNUTRENEE_MENU.enabled = true;
			} else {
				_ENG_VNUTRENEE_MENU.enabled = true;
			}
			VNUTRENEE_MENU_PREFAB.SetActive (false);

			if (Application.systemLanguage == SystemLanguage.Russian) {
				KNOPKA_PAUZA.SetActive (true);
			} else {
				ENG_KNOPKA_PAUZA.SetActive (true);
			}


			// Writing 0 and saving at once limits the skip to this single scene load.
			PlayerPrefs.SetInt ("NOVAY_IGRA_MENU_START", 0);

			PlayerPrefs.Save ();

		}
	
	}


	/// <summary>
	/// This loop runs for the object's lifetime and stops when the GameObject is deactivated or
	/// destroyed. It only sets values in PlayerPrefs; they reach disk on a later PlayerPrefs.Save
	/// or when Unity flushes them on quit.
	/// </summary>
	IEnumerator PERIODICHESKOE_SOHRANENIE () {

		while (true) {

			// The wait comes first, so nothing is written at the moment Start runs, only after
			// each full interval.
			yield return new WaitForSeconds (INTERVAL_SOHRANENIY);

			PlayerPrefs.SetInt ("SUMMA_METEORITOV", SUMMA_METEORITOV);
			PlayerPrefs.SetInt ("SUMMA_OHRANIKOV", SUMMA_OHRANIKOV);
			PlayerPrefs.SetInt ("SUMMA_B_OHRANIKOV", SUMMA_B_OHRANIKOV);
			PlayerPrefs.SetInt ("SUMMA_ZENITOK", SUMMA_ZENITOK);
			PlayerPrefs.SetInt ("SUMMA_RAKET", SUMMA_RAKET);
			// Energy and missile stock are written only while the ship object is active. When it
			// is inactive, the last values stored from an active ship remain.
			if (KORABL.activeSelf) {
				PlayerPrefs.SetInt ("ZAPAS_ENERGIY", _KORABL.ZAPAS_ENERGIY);
			}
			if (KORABL.activeSelf) {
				PlayerPrefs.SetInt ("ZAPAS_RAKET", _KORABL.ZAPAS_RAKET);
			}


			PlayerPrefs.SetInt ("TUGRIK", MAGAZIN.TUGRIK);

			PlayerPrefs.SetInt ("ALMAZ", MAGAZIN.ALMAZ);

			// Position is written whether or not the ship is active. Start reads it back only when
			// all three keys exist.
			PlayerPrefs.SetFloat ("POZICIY_KORABLY_X", KORABL.transform.position.x);
			PlayerPrefs.SetFloat ("POZICIY_KORABLY_Y", KORABL.transform.position.y);
			PlayerPrefs.SetFloat ("POZICIY_KORABLY_Z", KORABL.transform.position.z);


		}

	}
	
	// Update is called once per frame
	void Update () {

		// The language is checked every frame. The main text fields for that language must be
		// assigned, while the S_ copies are optional and skipped when null or destroyed.
		if (Application.systemLanguage == SystemLanguage.Russian) {
			TEXT_SUMMA_METEORITOV.text = SUMMA_METEORITOV.ToString();
			if (S_TEXT_SUMMA_METEORITOV != null) {
				S_TEXT_SUMMA_METEORITOV.text = SUMMA_METEORITOV.ToString ();
			}

			TEXT_SUMMA_OHRANIKOV.text = SUMMA_OHRANIKOV.ToString();
			if (S_TEXT_SUMMA_OHRANIKOV != null) {
				S_TEXT_SUMMA_OHRANIKOV.text = SUMMA_OHRANIKOV.ToString ();
			}

			TEXT_SUMMA_B_OHRANIKOV.text = SUMMA_B_OHRANIKOV.ToString();
			if (S_TEXT_SUMMA_B_OHRANIKOV != null) {
				S_TEXT_SUMMA_B_OHRANIKOV.text = SUMMA_B_OHRANIKOV.ToString ();
			}

			TEXT_SUMMA_ZENITOK.text = SUMMA_ZENITOK.ToString();
			if (S_TEXT_SUMMA_ZENITOK != null) {
				S_TEXT_SUMMA_ZENITOK.text = SUMMA_ZENITOK.ToString ();
			}

			TEXT_SUMMA_RAKET.text = SUMMA_RAKET.ToString();
			if (S_TEXT_SUMMA_RAKET != null) {
				S_TEXT_SUMMA_RAKET.text = SUMMA_RAKET.ToString ();
			}

		} else {
			// The English fields mirror the Russian branch exactly. Only the ENG_ fields are
			// touched here, so the Russian fields may stay unassigned on non-Russian systems.
			ENG_TEXT_SUMMA_METEORITOV.text = SUMMA_METEORITOV.ToString();
			if (ENG_S_TEXT_SUMMA_METEORITOV != null) {
				ENG_S_TEXT_SUMMA_METEORITOV.text = SUMMA_METEORITOV.ToString ();
			}

			ENG_TEXT_SUMMA_OHRANIKOV.text = SUMMA_OHRANIKOV.ToString();
			if (ENG_S_TEXT_SUMMA_OHRANIKOV != null) {
				ENG_S_TEXT_SUMMA_OHRANIKOV.text = SUMMA_OHRANIKOV.ToString ();
			}

			ENG_TEXT_SUMMA_B_OHRANIKOV.text = SUMMA_B_OHRANIKOV.ToString();
			if (ENG_S_TEXT_SUMMA_B_OHRANIKOV != null) {
				ENG_S_TEXT_SUMMA_B_OHRANIKOV.text = SUMMA_B_OHRANIKOV.ToString ();
			}

			ENG_TEXT_SUMMA_ZENITOK.text = SUMMA_ZENITOK.ToString();
			if (ENG_S_TEXT_SUMMA_ZENITOK != null) {
				ENG_S_TEXT_SUMMA_ZENITOK.text = SUMMA_ZENITOK.ToString ();
			}

			ENG_TEXT_SUMMA_RAKET.text = SUMMA_RAKET.ToString();
			if (ENG_S_TEXT_SUMMA_RAKET != null) {
				ENG_S_TEXT_SUMMA_RAKET.text = SUMMA_RAKET.ToString ();
			}
		}

	}
}
