/*
 * Drives a pause menu for the teleport and the satellite descriptions. Update runs every frame and
 * derives both Time.timeScale and the menu panel's active state from MENU_TELEPORT_ON, so the
 * button handlers mostly just flip that flag. When the static TELEPORT_KUPLEN is false, the
 * teleport button instead shows the teleport offer in Russian or English, chosen by system
 * language. Each satellite button shows its own description, hides the others, and fills slot N of
 * three text arrays from STATISTIKA counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MENU_TELEPORT : MonoBehaviour
{
	public GameObject MENU_TELEPORTA;
	/// <summary>
	/// Read every frame by Update; while true the game is paused with timeScale 0 and the menu
	/// panel is shown.
	/// </summary>
	public bool MENU_TELEPORT_ON;
	public GameObject SPUTNIK_0;
	public GameObject SPUTNIK_1;
	public GameObject SPUTNIK_2;
	public GameObject SPUTNIK_3;
	public GameObject SPUTNIK_4;
	/// <summary>
	/// Static, so one value is shared by every instance; it decides whether the teleport button
	/// toggles the menu or shows the purchase offer.
	/// </summary>
	public static bool TELEPORT_KUPLEN;
	public GameObject PREDLOJENIE_TELEPORTA;
	public GameObject PREDLOJENIE_VIBORA_UPRAVLENIY;
	public GameObject PREDLOJENIE_ENERGII;
	public GameObject PREDLOJENIE_PRICELA;
	public GameObject PREDLOJENIE_RAKET;
	public GameObject PREDLOJENIE_DENEG;
	public GameObject ENG_PREDLOJENIE_ENERGII;
	public GameObject ENG_PREDLOJENIE_PRICELA;
	public GameObject ENG_PREDLOJENIE_RAKET;
	public GameObject ENG_PREDLOJENIE_TELEPORTA;
	public GameObject ENG_PREDLOJENIE_VIBORA_UPRAVLENIY;
	public GameObject ENG_PREDLOJENIE_DENEG;
	/// <summary>
	/// The OTKRITIE handlers activate at most one of these five panels. Each access is
	/// null-checked, so any of them may be unassigned or destroyed.
	/// </summary>
	public GameObject OPISANIE_SPUTNIKA_0;
	public GameObject OPISANIE_SPUTNIKA_1;
	public GameObject OPISANIE_SPUTNIKA_2;
	public GameObject OPISANIE_SPUTNIKA_3;
	public GameObject OPISANIE_SPUTNIKA_4;
	public GameObject PODSKAZKA_KUPITE_TELEPORT;
	public GameObject ENG_PODSKAZKA_KUPITE_TELEPORT;
	/// <summary>
	/// Indexed 0 to 4 by satellite number; each array needs at least five entries before the
	/// satellite 4 handler runs, or that handler throws IndexOutOfRangeException.
	/// </summary>
	public Text[] MASIV_TEXT_ZENITOK;
	public Text[] MASIV_TEXT_OHRANIKOV;
	public Text[] MASIV_TEXT_B_OHRANIKOV;
	
	void Start () 
	{
	}
	
	void Update () 
	{
		// Update keeps running while timeScale is 0, so clearing the flag resumes the game on the
		// next frame; any timeScale set elsewhere is overwritten every frame to match the flag.
		if (MENU_TELEPORT_ON == true)
		{
			Time.timeScale = 0;
			MENU_TELEPORTA.SetActive (true);
		}
		else
		{
			Time.timeScale = 1;
			MENU_TELEPORTA.SetActive (false);
		}
	}
	
	public void KNOPKA_MENU_TELEPORT ()
	{
		// The click plays on every press, whichever branch follows, using the AudioSource on this
		// same object.
		GetComponent<AudioSource> ().Play ();
		if (TELEPORT_KUPLEN == true)
		{
			// Opening the menu hides any description left open from the previous visit, so the
			// menu opens with none selected.
			if (MENU_TELEPORT_ON == false)
			{
				MENU_TELEPORT_ON = true;
				if (OPISANIE_SPUTNIKA_0 != null)
				{
					OPISANIE_SPUTNIKA_0.SetActive (false);
				}
				if (OPISANIE_SPUTNIKA_1 != null)
				{
					OPISANIE_SPUTNIKA_1.SetActive (false);
				}
				if (OPISANIE_SPUTNIKA_2 != null)
				{
					OPISANIE_SPUTNIKA_2.SetActive (false);
				}
				if (OPISANIE_SPUTNIKA_3 != null)
				{
					OPISANIE_SPUTNIKA_3.SetActive (false);
				}
				if (OPISANIE_SPUTNIKA_4 != null)
				{
					OPISANIE_SPUTNIKA_4.SetActive (false);
				}
			}
			else
			{
				MENU_TELEPORT_ON = false;
			}
		}
		else if (Application.systemLanguage == SystemLanguage.Russian)
		{
			PREDLOJENIE_PRICELA.SetActive (false);
			PREDLOJENIE_ENERGII.SetActive (false);
			PREDLOJENIE_RAKET.SetActive (false);
			PREDLOJENIE_TELEPORTA.SetActive (true);
			PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (false);
			PREDLOJENIE_DENEG.SetActive (false);
			PODSKAZKA_KUPITE_TELEPORT.SetActive (false);
		}
		else
		{
			ENG_PREDLOJENIE_PRICELA.SetActive (false);
			ENG_PREDLOJENIE_ENERGII.SetActive (false);
			ENG_PREDLOJENIE_RAKET.SetActive (false);
			ENG_PREDLOJENIE_TELEPORTA.SetActive (true);
			ENG_PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (false);
			ENG_PREDLOJENIE_DENEG.SetActive (false);
			ENG_PODSKAZKA_KUPITE_TELEPORT.SetActive (false);
		}
	}
	
	/// <summary>
	/// Close button handler. Clearing the flag is enough for Update, but setting timeScale here
	/// resumes time at once instead of on the next frame.
	/// </summary>
	public void VIKLUCHENIE_MENU_TELEPORTA ()
	{
		GetComponent<AudioSource> ().Play ();
		MENU_TELEPORT_ON = false;
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// All five OTKRITIE handlers follow this pattern for their own index: activate their own
	/// description, deactivate the other four, play the click, then fill text slot N with three
	/// counts.
	/// </summary>
	public void OTKRITIE_OPISANIE_SPUTNIKA_0 ()
	{
		if (OPISANIE_SPUTNIKA_0 != null)
		{
			OPISANIE_SPUTNIKA_0.SetActive (true);
		}
		
		if (OPISANIE_SPUTNIKA_1 != null)
		{
			OPISANIE_SPUTNIKA_1.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_2 != null)
		{
			OPISANIE_SPUTNIKA_2.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_3 != null)
		{
			OPISANIE_SPUTNIKA_3.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_4 != null)
		{
			OPISANIE_SPUTNIKA_4.SetActive (false);
		}
		GetComponent<AudioSource> ().Play ();
//		МАССИВ ТЕКСТОВ
		if (PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_O") == -1)
		{
			MASIV_TEXT_ZENITOK [0].text = STATISTIKA.START_KOLICHESTVO_ZENITOK_S_O.ToString ();
		}
		else
		{
			MASIV_TEXT_ZENITOK [0].text = STATISTIKA.KOLICHESTVO_ZENITOK_S_O.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_O") == -1)
		{
			MASIV_TEXT_OHRANIKOV [0].text = STATISTIKA.START_KOLICHESTVO_OHRANIKOV_S_O.ToString ();
		}
		else
		{
			MASIV_TEXT_OHRANIKOV [0].text = STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_O") == -1)
		{
			MASIV_TEXT_B_OHRANIKOV [0].text = STATISTIKA.START_KOLICHESTVO_B_OHRANIKOV_S_O.ToString ();
		}
		else
		{
			MASIV_TEXT_B_OHRANIKOV [0].text = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O.ToString ();
		}
	}
	
	public void OTKRITIE_OPISANIE_SPUTNIKA_1 ()
	{
		if (OPISANIE_SPUTNIKA_1 != null)
		{
			OPISANIE_SPUTNIKA_1.SetActive (true);
		}
		
		if (OPISANIE_SPUTNIKA_0 != null)
		{
			OPISANIE_SPUTNIKA_0.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_2 != null)
		{
			OPISANIE_SPUTNIKA_2.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_3 != null)
		{
			OPISANIE_SPUTNIKA_3.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_4 != null)
		{
			OPISANIE_SPUTNIKA_4.SetActive (false);
		}
		GetComponent<AudioSource> ().Play ();
//		МАССИВ ТЕКСТОВ
		if (PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_1") == -1)
		{
			MASIV_TEXT_ZENITOK [1].text = STATISTIKA.START_KOLICHESTVO_ZENITOK_S_1.ToString ();
		}
		else
		{
			MASIV_TEXT_ZENITOK [1].text = STATISTIKA.KOLICHESTVO_ZENITOK_S_1.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_1") == -1)
		{
			MASIV_TEXT_OHRANIKOV [1].text = STATISTIKA.START_KOLICHESTVO_OHRANIKOV_S_1.ToString ();
		}
		else
		{
			MASIV_TEXT_OHRANIKOV [1].text = STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_1") == -1)
		{
			MASIV_TEXT_B_OHRANIKOV [1].text = STATISTIKA.START_KOLICHESTVO_B_OHRANIKOV_S_1.ToString ();
		}
		else
		{
			MASIV_TEXT_B_OHRANIKOV [1].text = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1.ToString ();
		}
		
	}
	
	public void OTKRITIE_OPISANIE_SPUTNIKA_2 ()
	{
		if (OPISANIE_SPUTNIKA_2 != null)
		{
			OPISANIE_SPUTNIKA_2.SetActive (true);
		}
		if (OPISANIE_SPUTNIKA_1 != null)
		{
			OPISANIE_SPUTNIKA_1.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_0 != null)
		{
			OPISANIE_SPUTNIKA_0.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_3 != null)
		{
			OPISANIE_SPUTNIKA_3.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_4 != null)
		{
			OPISANIE_SPUTNIKA_4.SetActive (false);
		}
		GetComponent<AudioSource> ().Play ();
//		МАССИВ ТЕКСТОВ
		if (PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_2") == -1)
		{
			MASIV_TEXT_ZENITOK [2].text = STATISTIKA.START_KOLICHESTVO_ZENITOK_S_2.ToString ();
		}
		else
		{
			MASIV_TEXT_ZENITOK [2].text = STATISTIKA.KOLICHESTVO_ZENITOK_S_2.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_2") == -1)
		{
			MASIV_TEXT_OHRANIKOV [2].text = STATISTIKA.START_KOLICHESTVO_OHRANIKOV_S_2.ToString ();
		}
		else
		{
			MASIV_TEXT_OHRANIKOV [2].text = STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_2") == -1)
		{
			MASIV_TEXT_B_OHRANIKOV [2].text = STATISTIKA.START_KOLICHESTVO_B_OHRANIKOV_S_2.ToString ();
		}
		else
		{
			MASIV_TEXT_B_OHRANIKOV [2].text = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2.ToString ();
		}
	}
	
	public void OTKRITIE_OPISANIE_SPUTNIKA_3 ()
	{
		if (OPISANIE_SPUTNIKA_3 != null)
		{
			OPISANIE_SPUTNIKA_3.SetActive (true);
		}
		if (OPISANIE_SPUTNIKA_1 != null)
		{
			OPISANIE_SPUTNIKA_1.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_2 != null)
		{
			OPISANIE_SPUTNIKA_2.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_0 != null)
		{
			OPISANIE_SPUTNIKA_0.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_4 != null)
		{
			OPISANIE_SPUTNIKA_4.SetActive (false);
		}
		GetComponent<AudioSource> ().Play ();
//		МАССИВ ТЕКСТОВ
		if (PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_3") == -1)
		{
			MASIV_TEXT_ZENITOK [3].text = STATISTIKA.START_KOLICHESTVO_ZENITOK_S_3.ToString ();
		}
		else
		{
			MASIV_TEXT_ZENITOK [3].text = STATISTIKA.KOLICHESTVO_ZENITOK_S_3.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_3") == -1)
		{
			MASIV_TEXT_OHRANIKOV [3].text = STATISTIKA.START_KOLICHESTVO_OHRANIKOV_S_3.ToString ();
		}
		else
		{
			MASIV_TEXT_OHRANIKOV [3].text = STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_3") == -1)
		{
			MASIV_TEXT_B_OHRANIKOV [3].text = STATISTIKA.START_KOLICHESTVO_B_OHRANIKOV_S_3.ToString ();
		}
		else
		{
			MASIV_TEXT_B_OHRANIKOV [3].text = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3.ToString ();
		}
	}
	
	public void OTKRITIE_OPISANIE_SPUTNIKA_4 ()
	{
		if (OPISANIE_SPUTNIKA_4 != null)
		{
			OPISANIE_SPUTNIKA_4.SetActive (true);
		}
		if (OPISANIE_SPUTNIKA_1 != null)
		{
			OPISANIE_SPUTNIKA_1.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_2 != null)
		{
			OPISANIE_SPUTNIKA_2.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_3 != null)
		{
			OPISANIE_SPUTNIKA_3.SetActive (false);
		}
		if (OPISANIE_SPUTNIKA_0 != null)
		{
			OPISANIE_SPUTNIKA_0.SetActive (false);
		}
		GetComponent<AudioSource> ().Play ();
//		МАССИВ ТЕКСТОВ
		if (PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_4") == -1)
		{
			MASIV_TEXT_ZENITOK [4].text = STATISTIKA.START_KOLICHESTVO_ZENITOK_S_4.ToString ();
		}
		else
		{
			MASIV_TEXT_ZENITOK [4].text = STATISTIKA.KOLICHESTVO_ZENITOK_S_4.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_4") == -1)
		{
			MASIV_TEXT_OHRANIKOV [4].text = STATISTIKA.START_KOLICHESTVO_OHRANIKOV_S_4.ToString ();
		}
		else
		{
			MASIV_TEXT_OHRANIKOV [4].text = STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4.ToString ();
		}
		if (PlayerPrefs.GetInt ("KOLICHESTVO_B_OHRANIKOV_S_4") == -1)
		{
			MASIV_TEXT_B_OHRANIKOV [4].text = STATISTIKA.START_KOLICHESTVO_B_OHRANIKOV_S_4.ToString ();
		}
		else
		{
			MASIV_TEXT_B_OHRANIKOV [4].text = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4.ToString ();
		}
	}
}
