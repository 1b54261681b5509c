/*
 * While this prompt is active it freezes game time every frame. Each button plays the Canvas
 * sound, sets timeScale back to 1 and hides the prompt. The two choice buttons also store control
 * type 2 or 1 in PlayerPrefs and on the KORABL component.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class PREDLOJENIE_VIBORA_UPRAVLENIY : MonoBehaviour {

	private KORABL _KORABL;

	private AudioSource ZVUK_KNOPOK;

    public GameObject KNOPKA_KALIBROVKA;


	// Use this for initialization
	void Start () {
		_KORABL = GameObject.Find ("KORABL").GetComponent<KORABL> ();
		ZVUK_KNOPOK = GameObject.Find ("Canvas").GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {

		// This runs every frame, so time stays frozen until a handler sets timeScale to 1 and
		// deactivates this object, which stops Update.
		Time.timeScale = 0f;

	}

	public void VIKLUCHENIE_PODSKAZKI_PREDLOJENIE_VIBORA_UPRAVLENIY() {


		ZVUK_KNOPOK.Play ();

		Time.timeScale = 1f;
		gameObject.SetActive (false);

	}

	public void UPRAVLENIE_DJOSTIKOM() {

		ZVUK_KNOPOK.Play ();

		PlayerPrefs.SetInt ("TIP_UPRAVLENIY", 2);

		_KORABL.TIP_UPRAVLENIY = 2;

		Time.timeScale = 1f;

		// Type 2 hides the calibration button, while type 1 below shows it.
		KNOPKA_KALIBROVKA.SetActive (false);

		PlayerPrefs.Save ();
		gameObject.SetActive (false);

	}

	public void UPRAVLENIE_NAKLONOM() {

		ZVUK_KNOPOK.Play ();

		PlayerPrefs.SetInt ("TIP_UPRAVLENIY", 1);

		_KORABL.TIP_UPRAVLENIY = 1;

		Time.timeScale = 1f;

		KNOPKA_KALIBROVKA.SetActive (true);

		PlayerPrefs.Save ();
		gameObject.SetActive (false);

	}

}
