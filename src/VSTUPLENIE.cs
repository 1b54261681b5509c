/*
 * Plays an intro in which, after VREMY_VZRIVA seconds, TEXST_NACHALO is swapped for
 * TEXST_NACHALO_KUSKI and the start menu appears in Russian or English according to the system
 * language. If KORABL_UNICHTOJEN is stored as 1, PROPUSK_VSTUPLENIY goes straight into the scene
 * after half a second. Either way the object removes itself after VREMY_UDALENIY_VSTUPLENIY
 * seconds.
 */
using UnityEngine;

public class VSTUPLENIE : MonoBehaviour {
	public GameObject TEXST_NACHALO_KUSKI;
	public GameObject TEXST_NACHALO;
	public GameObject GLAVNOE_MENU_START;
	public GameObject ENG_GLAVNOE_MENU_START;
	public GameObject NACHALO_SCENE;
	public GameObject KNOPKA_PAUZA;
	public GameObject ENG_KNOPKA_PAUZA;
	public GameObject CAMERA_VSTUPLENIE;
	public GameObject VNUTRENEE_MENU_PREFAB;
	public GameObject ENG_VNUTRENEE_MENU_PREFAB;
	VNUTRENEE_MENU _VNUTRENEE_MENU;
	ENG_VNUTRENEE_MENU _ENG_VNUTRENEE_MENU;
	public float VREMY_VZRIVA = 6.0f;
	public float VREMY_UDALENIY_VSTUPLENIY = 8.0f;
	// Use this for initialization
	void Start () {
		Invoke ("VZRIV_TEXTA", VREMY_VZRIVA);
		// GetInt returns 0 for a missing key, so a first launch plays the full intro.
		if (PlayerPrefs.GetInt ("KORABL_UNICHTOJEN") == 1) {
			Invoke ("PROPUSK_VSTUPLENIY", 0.5f);
		}
		Destroy (gameObject, VREMY_UDALENIY_VSTUPLENIY);
		_VNUTRENEE_MENU = GameObject.Find ("Canvas").GetComponent <VNUTRENEE_MENU> ();
		_ENG_VNUTRENEE_MENU = GameObject.Find ("Canvas").GetComponent <ENG_VNUTRENEE_MENU> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void VZRIV_TEXTA(){
		TEXST_NACHALO_KUSKI.SetActive (true);
		TEXST_NACHALO.SetActive (false);
		if (Application.systemLanguage == SystemLanguage.Russian) {
			GLAVNOE_MENU_START.SetActive (true);
			ENG_GLAVNOE_MENU_START.SetActive (false);
		} else {
			GLAVNOE_MENU_START.SetActive (false);
			ENG_GLAVNOE_MENU_START.SetActive (true);
		}
	}

	public void PROPUSK_VSTUPLENIY(){
		if (Application.systemLanguage == SystemLanguage.Russian) {
			_VNUTRENEE_MENU.enabled = true;
		} else {
			_ENG_VNUTRENEE_MENU.enabled = true;
		}
		VNUTRENEE_MENU_PREFAB.SetActive (false);
		ENG_VNUTRENEE_MENU_PREFAB.SetActive (false);
		NACHALO_SCENE.SetActive (true);
		if (Application.systemLanguage == SystemLanguage.Russian) {
			KNOPKA_PAUZA.SetActive (true);
		} else {
			ENG_KNOPKA_PAUZA.SetActive (true);
		}
		Destroy (CAMERA_VSTUPLENIE);
		Destroy (GLAVNOE_MENU_START);
		Destroy (ENG_GLAVNOE_MENU_START);
		Destroy (gameObject);
		// Destroy takes effect at the end of the frame, so this reset still runs and the next load
		// plays the intro again.
		PlayerPrefs.SetInt ("KORABL_UNICHTOJEN", 0);
	}
}
