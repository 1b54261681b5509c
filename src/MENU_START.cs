/*
 * Runs the pre-launch countdown. The start button handler removes both start buttons and starts a
 * coroutine that shows 3, 2, 1 and 0 one second apart, with a sound on each. Five seconds after
 * the press it sets PUSK on the KORABL_START component that Start fetched.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MENU_START : MonoBehaviour {

	KORABL_START _KORABL_START;
	public int OTSCHET_VREMENI;
	public Text CIFRI;
	public GameObject CIFRI_obj;
	public GameObject KNOPKA_START;
	public GameObject ENG_KNOPKA_START;
	public AudioSource ZVUK_OTSCHETA_VREMENI;
	public GameObject KORABL_START;

	string _CIFRI = string.Empty;

	void Start () 
	{
		_KORABL_START = KORABL_START.GetComponent<KORABL_START> ();
		CIFRI.text = _CIFRI;
	}

	void Update () 
	{
	}

	IEnumerator TAIMER ()
	{
		// The first wait plus four one-second ticks make five waits, the same five seconds as the
		// Invoke in KNOPKA_MENU_START; then the digit object and this component are destroyed.
		yield return new WaitForSeconds (1);
		OTSCHET_VREMENI = 3;
		ZVUK_OTSCHETA_VREMENI.Play ();
		CIFRI.text = OTSCHET_VREMENI.ToString ();
		yield return new WaitForSeconds (1);
		OTSCHET_VREMENI = 2;
		ZVUK_OTSCHETA_VREMENI.Play ();
		CIFRI.text = OTSCHET_VREMENI.ToString ();
		yield return new WaitForSeconds (1);
		OTSCHET_VREMENI = 1;
		ZVUK_OTSCHETA_VREMENI.Play ();
		CIFRI.text = OTSCHET_VREMENI.ToString ();
		yield return new WaitForSeconds (1);
		OTSCHET_VREMENI = 0;
		ZVUK_OTSCHETA_VREMENI.Play ();
		CIFRI.text = OTSCHET_VREMENI.ToString ();
		yield return new WaitForSeconds (1);
		Destroy (CIFRI_obj);
		Destroy (this);
	}

	public void KNOPKA_MENU_START ()
	{
		Destroy (KNOPKA_START);
		Destroy (ENG_KNOPKA_START);
		StartCoroutine (TAIMER ());
		Invoke ("ZAPUSK", 5);
	}

	public void ZAPUSK ()
	{
		_KORABL_START.PUSK = true;
	}
}
