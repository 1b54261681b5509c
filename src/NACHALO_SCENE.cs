/*
 * Plays an intro for VREMY_ROLIKA seconds and shows a skip button in the system's language.
 * KONEC_ROLIKA runs when that timer fires or when it is called directly; it activates the ship and
 * the start menu, shows the matching start button, and destroys both skip buttons and this object.
 */
using UnityEngine;

public class NACHALO_SCENE : MonoBehaviour {

	public GameObject KORABL_START;
	public GameObject MENU_START;
	public GameObject KNOPKA_START;
	public GameObject ENG_KNOPKA_START;
	public GameObject KNOPKA_PROPUSKA_NACHALO_SCENE;
	public GameObject ENG_KNOPKA_PROPUSKA_NACHALO_SCENE;
	public float VREMY_ROLIKA = 23.08f;

	void Start ()
	{
		Invoke ("KONEC_ROLIKA", VREMY_ROLIKA);
		if (Application.systemLanguage == SystemLanguage.Russian)
		{
			KNOPKA_PROPUSKA_NACHALO_SCENE.SetActive (true);
		}
		else
		{
			ENG_KNOPKA_PROPUSKA_NACHALO_SCENE.SetActive (true);
		}
	}

	public void KONEC_ROLIKA ()
	{
		KORABL_START.SetActive (true);
		MENU_START.SetActive (true);
		if (Application.systemLanguage == SystemLanguage.Russian)
		{
			KNOPKA_START.SetActive (true);
		}
		else
		{
			ENG_KNOPKA_START.SetActive (true);
		}
		Destroy (KNOPKA_PROPUSKA_NACHALO_SCENE);
		Destroy (ENG_KNOPKA_PROPUSKA_NACHALO_SCENE);
		// Destroying this object also cancels the pending Invoke, so an early call does not run
		// KONEC_ROLIKA a second time.
		Destroy (this.gameObject);
	}
}
