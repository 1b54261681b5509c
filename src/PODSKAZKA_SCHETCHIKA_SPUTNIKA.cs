/*
 * Shows the satellite-counter hint in the system language when the object starts; the close button
 * hides both language versions, so it works whichever one is visible.
 */
using UnityEngine;

public class PODSKAZKA_SCHETCHIKA_SPUTNIKA : MonoBehaviour 
{

	public GameObject PODSKAZKA_SCHETCHIK_SPUTNIKA;
	public GameObject ENG_PODSKAZKA_SCHETCHIK_SPUTNIKA;

	// Use this for initialization
	void Start () 
	{
		if(Application.systemLanguage == SystemLanguage.Russian)
		{
			PODSKAZKA_SCHETCHIK_SPUTNIKA.SetActive (true);
			
		}
		else
		{
			ENG_PODSKAZKA_SCHETCHIK_SPUTNIKA.SetActive (true);
		}  
	}
	
	public void KNOPKA_ZAKRITIY_PODSKAZKI()
	{
		PODSKAZKA_SCHETCHIK_SPUTNIKA.SetActive (false);
		ENG_PODSKAZKA_SCHETCHIK_SPUTNIKA.SetActive (false);
	}
}
