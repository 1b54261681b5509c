using UnityEngine;

/// <summary>
/// Window listing other store apps; closing it or opening an app always hides this window and
/// restores the back buttons.
/// </summary>
public class OKNO_DRUGIH_PRILOJENII : MonoBehaviour 
{
	private AudioSource ZVUK_KNOPOK;


	//ссылки на кнопки возврата
	public GameObject KNOPKA_VOZVRATA;
	public GameObject S_KNOPKA_VOZVRATA;
	public GameObject ENG_KNOPKA_VOZVRATA;
	public GameObject ENG_S_KNOPKA_VOZVRATA;

	// Use this for initialization
	void Start () 
	{
		ZVUK_KNOPOK = GameObject.Find ("Canvas").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Restores only the back buttons matching the device language, then hides this window;
	/// unassigned buttons are skipped.
	/// </summary>
	public void VIKLUCHENIE_OKNA_DRUGIH_PRILOJENII()
	{
		ZVUK_KNOPOK.Play ();
		if(Application.systemLanguage == SystemLanguage.Russian)
		{
			if(KNOPKA_VOZVRATA != null)
			{
				KNOPKA_VOZVRATA.SetActive(true); //включение кнопки возврата
			}
				
			if(S_KNOPKA_VOZVRATA != null)
			{
				S_KNOPKA_VOZVRATA.SetActive(true); //включение кнопки возврата
			}

		}
		else
		{
			if(ENG_KNOPKA_VOZVRATA != null)
			{
				ENG_KNOPKA_VOZVRATA.SetActive(true); //включение кнопки возврата
			}
			
			if(ENG_S_KNOPKA_VOZVRATA != null)
			{
				ENG_S_KNOPKA_VOZVRATA.SetActive(true); //включение кнопки возврата
			}
		}


	    this.gameObject.SetActive(false); //ВЫКЛЮЧЕНИЕ ПРЕФАБА ЭТОГО ОКНА
	}

	/// <summary>
	/// Closes the window as its close button does, back buttons included, then opens the store
	/// page.
	/// </summary>
	public void VKLUCHENIE_PRILOJENIY_DRIZIY_MI()
	{
		VIKLUCHENIE_OKNA_DRUGIH_PRILOJENII ();
		// Opens the store page outside the game; the window is still hidden afterwards.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.friends"); //ССЫЛКА НА ДРУГОЕ ПРИЛОЖЕНИЕ 
	}

	public void VKLUCHENIE_PRILOJENIY_CAMERA_IGRA()
	{
		VIKLUCHENIE_OKNA_DRUGIH_PRILOJENII ();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cameragame"); //ССЫЛКА НА ДРУГОЕ ПРИЛОЖЕНИЕ 
	}

}
