/*
 * Drives the start-screen menu shown before play begins. Start sets up ads when the platform
 * supports them and takes the click sound and the two language menu scripts from the object named
 * Canvas, so every button depends on Start having run. KNOPKA_PRODOLJIT picks the Russian or the
 * English HUD by system language, turns on play objects and then destroys the intro camera and
 * this menu. KNOPKA_NACHALO resets saved and in-memory progress, then reloads scene 0 and destroys
 * this object. The sub-panel buttons work like the in-game menu, but with private flags and no
 * per-frame Update.
 */
using UnityEngine; using System.Collections;
using UnityEngine.Advertisements;
public class GLAVNOE_MENU_START : MonoBehaviour
{

		private bool VKLUCHENIE_MENU_IGRA;

		public GameObject VNUTRENEE_MENU_PREFAB;
		public GameObject GLAVNOE_MENU_PREFAB;
		public GameObject NACHALO_SCENE;
		AudioSource ZVUK_KNOPOK;

		public GameObject STATISTIKA_PREFAB;
		public GameObject OBYSNENIE_IGRI_PREFAB;
		public GameObject DRUGOE_PREFAB;
		public GameObject KNOPKA_VOZVRATA;
		public GameObject KNOPKA_OBYSNENIE_IGRI;
		public GameObject KNOPKA_STATISTIKA;
		public GameObject KNOPKA_DRUGOE;
		public GameObject CAMERA_VSTUPLENIE;
		public GameObject OKNO_DRUGIH_PRILOJENII;

		/// <summary>
		/// Looked up on Canvas in Start. KNOPKA_PRODOLJIT enables only the one that matches the
		/// system language.
		/// </summary>
		VNUTRENEE_MENU _VNUTRENEE_MENU;
		ENG_VNUTRENEE_MENU _ENG_VNUTRENEE_MENU;

		public GameObject KNOPKA_PAUZA;
		public GameObject ENG_KNOPKA_PAUZA;
		public GameObject KORABL;

		/// <summary>
		/// Private and false at start. Showing one of these panels clears the other's flag, just as
		/// in the in-game menu.
		/// </summary>
		private bool STATISTIKA_VKLUCHENA = false;
		private bool DRUGOE_VKLUCHENA = false;
		/// <summary>
		/// Play buttons and HUD objects that KNOPKA_PRODOLJIT switches on. The fire, rocket,
		/// control-choice and pause buttons each come in a Russian version and an ENG_ version.
		/// </summary>
		public GameObject knopkaStrelyt;
		public GameObject KNOPKA_STRELBI_RAKET;
		public GameObject ENG_knopkaStrelyt;
		public GameObject ENG_KNOPKA_STRELBI_RAKET;
		public GameObject KNOPKA_MENU_TELEPORT;
		public GameObject ICON_ZAPAS_ENERGIY;
		public GameObject KOSHELOK;
		public GameObject KOSHELOK_ALMAZOV;
		public GameObject PREFAB_SHAON;
		public GameObject KNOPKI;
		STATISTIKA _STATISTIKA;
		public GameObject ENG_KNOPKA_VIBORA_UPRAVLENIY;
		public GameObject KNOPKA_VIBORA_UPRAVLENIY;
		
		/// <summary>
		/// Static, so it is shared with any other instance. It holds the last popup made by
		/// KNOPKA_OCENKA.
		/// </summary>
		public static AndroidRateUsPopUp rate;
		
		void Start ()
		{

				if (Advertisement.isSupported) { // Платформа поддерживает рекламу
						// The second argument false leaves Unity Ads test mode off.
						Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false); // Рекламу вносить в игру
				} else {
						Debug.Log("Platform not supported");
				
				}

				VNUTRENEE_MENU_PREFAB.SetActive (true);
				// GameObject.Find returns null when no active object is named Canvas, and then
				// these GetComponent calls throw. The fields set here are used by every handler
				// below.
				ZVUK_KNOPOK = GameObject.Find ("Canvas").GetComponent<AudioSource> ();
				_VNUTRENEE_MENU = GameObject.Find ("Canvas").GetComponent<VNUTRENEE_MENU> ();
				_STATISTIKA = GameObject.Find ("Canvas").GetComponent<STATISTIKA> ();
				_ENG_VNUTRENEE_MENU = GameObject.Find ("Canvas").GetComponent<ENG_VNUTRENEE_MENU> ();

		}


		
		/// <summary>
		/// Besides the saved reset done in the in-game version, this also zeroes the static
		/// STATISTIKA totals and MAGAZIN.TUGRIK, and moves KORABL to (12953, 0, 0). The loaded
		/// values therefore match the saved ones right away.
		/// </summary>
		public void KNOPKA_NACHALO ()
		{//KNOPKA_NACHALO
						
						ZVUK_KNOPOK.Play ();
				
						PlayerPrefs.SetInt ("PRICEL_KUPLEN", 0);
						PlayerPrefs.SetInt ("TELEPORT_KUPLEN", 0);
						PlayerPrefs.SetInt ("SUMMA_METEORITOV", 0);
						PlayerPrefs.SetInt ("SUMMA_OHRANIKOV", 0);
						PlayerPrefs.SetInt ("SUMMA_B_OHRANIKOV", 0);
						PlayerPrefs.SetInt ("SUMMA_ZENITOK", 0);
						PlayerPrefs.SetInt ("SUMMA_RAKET", 0);

						STATISTIKA.SUMMA_METEORITOV = 0;
						STATISTIKA.SUMMA_OHRANIKOV = 0;
						STATISTIKA.SUMMA_B_OHRANIKOV = 0;
						STATISTIKA.SUMMA_ZENITOK = 0;
						STATISTIKA.SUMMA_RAKET = 0;
						
						PlayerPrefs.SetInt ("ZAPAS_ENERGIY", 0);
						PlayerPrefs.SetInt ("ZAPAS_RAKET", 0);
						PlayerPrefs.SetInt ("TUGRIK", 0);
						MAGAZIN.TUGRIK = 0;
						PlayerPrefs.SetFloat("POZICIY_KORABLY_X", 12953);
						PlayerPrefs.SetFloat("POZICIY_KORABLY_Y", 0);
						PlayerPrefs.SetFloat("POZICIY_KORABLY_Z", 0);

						KORABL.transform.position = new Vector3(12953, 0, 0);

						// The prefs get -1 while the statics get 0, which is the same split as in
						// the in-game new-game handler.
						PlayerPrefs.SetInt("KOLICHESTVO_ZENITOK_S_O", -1);
						STATISTIKA.KOLICHESTVO_ZENITOK_S_O = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_ZENITOK_S_1", -1);
						STATISTIKA.KOLICHESTVO_ZENITOK_S_1 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_ZENITOK_S_2", -1);
						STATISTIKA.KOLICHESTVO_ZENITOK_S_2 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_ZENITOK_S_3", -1);
						STATISTIKA.KOLICHESTVO_ZENITOK_S_3 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_ZENITOK_S_4", -1);
						STATISTIKA.KOLICHESTVO_ZENITOK_S_4 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_OHRANIKOV_S_O", -1);
						STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_OHRANIKOV_S_1", -1);
						STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_OHRANIKOV_S_2", -1);
						STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_OHRANIKOV_S_3", -1);
						STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_OHRANIKOV_S_4", -1);
						STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_O", -1);
						STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_1", -1);
						STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_2", -1);
						STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_3", -1);
						STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3 = 0;
						PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_4", -1);
						STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4 = 0;
						
						
						// Restores each of the five SPUTNIK_n and KOLICHESTVO_VRAGOV_S_n pairs to
						// 1 and sets control type 2.
						PlayerPrefs.SetInt ("SPUTNIK_0", 1);
						PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_0", 1);
						PlayerPrefs.SetInt ("SPUTNIK_1", 1);
						PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_1", 1);
						PlayerPrefs.SetInt ("SPUTNIK_2", 1);
						PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_2", 1);
						PlayerPrefs.SetInt ("SPUTNIK_3", 1);
						PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_3", 1);
						PlayerPrefs.SetInt ("SPUTNIK_4", 1);
						PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_4", 1);
						PlayerPrefs.SetInt ("TIP_UPRAVLENIY", 2);
						// Set and saved before the load so the new scene can read the flag.
						PlayerPrefs.SetInt ("NOVAY_IGRA_MENU_START", 1);
						PlayerPrefs.Save ();

						// The scene load is requested first and then this menu object is
						// destroyed.
						Application.LoadLevel (0);
						Destroy (gameObject);
				}
				
				/// <summary>
				/// With no Update in this class, the main menu stays up until KNOPKA_NAZAD swaps
				/// the panels back.
				/// </summary>
				public void KNOPKA_GLAVNOE_MENU ()
				{		
						GLAVNOE_MENU_PREFAB.SetActive (true);
						ZVUK_KNOPOK.Play ();
						VNUTRENEE_MENU_PREFAB.SetActive (false);
				}
				/// <summary>
				/// Each language check is an if with its negation, so exactly one branch runs. For
				/// example, a German system gets the ENG_ menu script and ENG_ buttons.
				/// </summary>
				public void KNOPKA_PRODOLJIT ()
				{
						
						ZVUK_KNOPOK.Play ();
						if (Application.systemLanguage == SystemLanguage.Russian) {
								_VNUTRENEE_MENU.enabled = true;
								knopkaStrelyt.SetActive (true);
								KNOPKA_STRELBI_RAKET.SetActive (true);
						} else if (Application.systemLanguage != SystemLanguage.Russian) { 
								_ENG_VNUTRENEE_MENU.enabled = true;
								ENG_knopkaStrelyt.SetActive (true);
								ENG_KNOPKA_STRELBI_RAKET.SetActive (true);
						}
						// These objects are turned on whatever the language.
						KORABL.SetActive (true);
						KNOPKA_MENU_TELEPORT.SetActive (true);						
						ICON_ZAPAS_ENERGIY.SetActive (true);
						KOSHELOK.SetActive (true);
						KOSHELOK_ALMAZOV.SetActive (true);
						PREFAB_SHAON.SetActive (true);
						KNOPKI.SetActive (true);
						if (Application.systemLanguage == SystemLanguage.Russian) {
								KNOPKA_VIBORA_UPRAVLENIY.SetActive (true); 
						} else  if (Application.systemLanguage != SystemLanguage.Russian) { 
								ENG_KNOPKA_VIBORA_UPRAVLENIY.SetActive (true);
						}
						
						if (Application.systemLanguage == SystemLanguage.Russian) {
								KNOPKA_PAUZA.SetActive (true); 
						} else  if (Application.systemLanguage != SystemLanguage.Russian) { 
								ENG_KNOPKA_PAUZA.SetActive (true);
						}
						
						
						// Removes the intro camera and this menu for good, so none of these
						// handlers can be reached again in this scene.
						Destroy (CAMERA_VSTUPLENIE);
						Destroy (gameObject);
						
				}
		
				public void KNOPKA_NAZAD ()
				{			
						ZVUK_KNOPOK.Play ();
						VNUTRENEE_MENU_PREFAB.SetActive (true);						
						GLAVNOE_MENU_PREFAB.SetActive (false);					
						
				}
		
		
		
				/// <summary>
				/// Same toggle as the in-game statistics button. Showing the panel hides the back
				/// button, the other panel and the other-apps window.
				/// </summary>
				public void KNOPKA_STATISTIKI ()
				{					
						ZVUK_KNOPOK.Play ();	
						if (STATISTIKA_VKLUCHENA == false) {
								STATISTIKA_VKLUCHENA = true;
						} else {
								STATISTIKA_VKLUCHENA = false;
						}

						if (STATISTIKA_VKLUCHENA == true) {
								STATISTIKA_PREFAB.SetActive (true);
								KNOPKA_VOZVRATA.SetActive (false);
								DRUGOE_VKLUCHENA = false;
								DRUGOE_PREFAB.SetActive (false);
								OKNO_DRUGIH_PRILOJENII.SetActive (false);
						} else {
								STATISTIKA_PREFAB.SetActive (false);
								KNOPKA_VOZVRATA.SetActive (true);
						}
				}
		
				/// <summary>
				/// Mirror of KNOPKA_STATISTIKI, with the statistics panel and flag cleared instead.
				/// </summary>
				public void KNOPKA_DRUGOGO ()
				{
						ZVUK_KNOPOK.Play ();
						if (DRUGOE_VKLUCHENA == false) {
								DRUGOE_VKLUCHENA = true;
						} else {
								DRUGOE_VKLUCHENA = false;
						}

						if (DRUGOE_VKLUCHENA == true) {
								DRUGOE_PREFAB.SetActive (true);
								KNOPKA_VOZVRATA.SetActive (false);
								STATISTIKA_VKLUCHENA = false;
								STATISTIKA_PREFAB.SetActive (false);
								OKNO_DRUGIH_PRILOJENII.SetActive (false);
						} else {
								DRUGOE_PREFAB.SetActive (false);
								KNOPKA_VOZVRATA.SetActive (true);
						}
				}
		
				/// <summary>
				/// Hides all four page buttons and clears both flags. Only KNOPKA_OTMENA brings the
				/// buttons back here.
				/// </summary>
				public void KNOPKA_OBYSNENIE ()
				{
						ZVUK_KNOPOK.Play ();
						OBYSNENIE_IGRI_PREFAB.SetActive (true);
			
						DRUGOE_PREFAB.SetActive (false);
						STATISTIKA_PREFAB.SetActive (false);
						KNOPKA_VOZVRATA.SetActive (false);
						KNOPKA_DRUGOE.SetActive (false);
						KNOPKA_STATISTIKA.SetActive (false);
						KNOPKA_OBYSNENIE_IGRI.SetActive (false);
						STATISTIKA_VKLUCHENA = false;
						DRUGOE_VKLUCHENA = false;
			
						OKNO_DRUGIH_PRILOJENII.SetActive (false);
				}
		
				/// <summary>
				/// Resets the panels to the page list and leaves the other-apps window untouched.
				/// </summary>
				public void KNOPKA_OTMENA ()
				{
						ZVUK_KNOPOK.Play ();
						OBYSNENIE_IGRI_PREFAB.SetActive (false);
						STATISTIKA_PREFAB.SetActive (false);
						DRUGOE_PREFAB.SetActive (false);
						KNOPKA_VOZVRATA.SetActive (true);
						KNOPKA_DRUGOE.SetActive (true);
						KNOPKA_STATISTIKA.SetActive (true);
						KNOPKA_OBYSNENIE_IGRI.SetActive (true);						
						DRUGOE_VKLUCHENA = false;
						STATISTIKA_VKLUCHENA = false;
				}

				/// <summary>
				/// Clears DRUGOE_VKLUCHENA so the next KNOPKA_DRUGOGO opens the other panel instead
				/// of closing it.
				/// </summary>
				public void KNOPKA_DRUGIE_PRILOJENIY ()
				{
						ZVUK_KNOPOK.Play ();
						OKNO_DRUGIH_PRILOJENII.SetActive (true);						
						DRUGOE_PREFAB.SetActive (false);
						DRUGOE_VKLUCHENA = false;
				}


				/// <summary>
				/// Only the prompt text changes by language. The link and the empty third argument
				/// are the same in both branches.
				/// </summary>
				public void KNOPKA_PODELITSY ()
				{
						ZVUK_KNOPOK.Play ();
						if (Application.systemLanguage == SystemLanguage.Russian) {
								AndroidSocialGate.StartShareIntent ("Поделись с друзьями игрой", "https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXYFREE", string.Empty);
						} else if (Application.systemLanguage != SystemLanguage.Russian) {
								AndroidSocialGate.StartShareIntent ("Share-SMASH GALAXY-with friends", "https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXYFREE", string.Empty);
						}
						
				}

				/// <summary>
				/// The title, message and button labels follow the system language, and the store
				/// link is the same in both.
				/// </summary>
				public void KNOPKA_OCENKA ()
				{
						ZVUK_KNOPOK.Play ();	
						if (Application.systemLanguage == SystemLanguage.Russian) {
								rate = AndroidRateUsPopUp.Create ("Нравиться тебе игра?", "если понравилась игра -ОЦЕНИ", "https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXYFREE", "ОЦЕНИТЬ", "ПОЗЖЕ", "НЕТ");  
						} else if (Application.systemLanguage != SystemLanguage.Russian) {
								rate = AndroidRateUsPopUp.Create ("Like the game?", "If you like it please -RATE", "https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXYFREE", "Rate", "Later", "No");  
						}
				}
				

		}
