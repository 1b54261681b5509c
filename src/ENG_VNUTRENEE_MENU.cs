/*
 * Runs the in-game pause menu for the English build. Escape and ENG_KNOPKA_PAUZA flip
 * VKLUCHENIE_MENU_IGRA and pause or unpause every AudioSource found in the scene. Update then
 * reads that flag every frame to show the game menu, or to close every sub-panel while it is
 * false. The remaining handlers switch panels, start a new game by overwriting the saved progress
 * in PlayerPrefs and reloading scene 0, or share, rate or quit. The sounds array is filled by the
 * pause paths and read again by KNOPKA_PRODOLJIT.
 */
using UnityEngine; using System.Collections;
public class ENG_VNUTRENEE_MENU: MonoBehaviour{
	
	/// <summary>
	/// True while the game menu is open. Update shows PREFAB_MENU_IGRA while it is true and hides
	/// all menu panels while it is false.
	/// </summary>
	public bool VKLUCHENIE_MENU_IGRA;
	
	public GameObject VNUTRENEE_MENU_PREFAB;
	public GameObject GLAVNOE_MENU_PREFAB;
	public GameObject PREFAB_MENU_IGRA;
	public GameObject OKNO_DRUGIH_PRILOJENII;
	public GameObject STATISTIKA_PREFAB;
	public GameObject OBYSNENIE_IGRI_PREFAB;
	public GameObject DRUGOE_PREFAB;
	public GameObject KNOPKA_VOZVRATA;
	public GameObject KNOPKA_OBYSNENIE_IGRI;
	public GameObject KNOPKA_STATISTIKA;
	public GameObject KNOPKA_DRUGOE;	
	public GameObject MAGAZIN;
	public GameObject ENG_MAGAZIN;
	
	/// <summary>
	/// Holds the sources gathered by the last Escape press or ENG_KNOPKA_PAUZA call.
	/// KNOPKA_PRODOLJIT unpauses this same array without searching again.
	/// </summary>
	AudioSource[] sounds;
	
	/// <summary>
	/// Turning one of these two flags on in KNOPKA_STATISTIKI or KNOPKA_DRUGOGO clears the other,
	/// so those two panels are never left open together.
	/// </summary>
	public bool STATISTIKA_VKLUCHENA;
	public bool DRUGOE_VKLUCHENA;
	
	/// <summary>
	/// Static, so the last popup made by KNOPKA_OCENKA is shared by every instance of this class.
	/// </summary>
	public static AndroidRateUsPopUp rate;
	
	void Start () {		
		
		VNUTRENEE_MENU_PREFAB.SetActive (true);		
		
	}
	
	void Update () {	
	
	if(Input.GetKeyDown("escape")){	
		
	GetComponent<AudioSource>().Play();		
		
	// The search runs again on each press, so sources created since the last pause are included.
	// FindObjectsOfType returns only active objects.
	sounds = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	
			
			// Saves pending PlayerPrefs on every Escape press, whether the menu opens or closes.
			PlayerPrefs.Save();
			
		// Both branches hide the two shop panels, so Escape always closes the shop as well as
		// toggling the menu.
		if (VKLUCHENIE_MENU_IGRA == false) {
		
			VKLUCHENIE_MENU_IGRA = true;			
				
				for (int i = 0; i < sounds.Length; i++){ 
         sounds[i].Pause();
			}
			
			MAGAZIN.SetActive (false);
						ENG_MAGAZIN.SetActive (false);
		}
		else{
			VKLUCHENIE_MENU_IGRA = false;			
						
						for (int i = 0; i < sounds.Length; i++){ 
         sounds[i].UnPause();
			}
			
			MAGAZIN.SetActive (false);
			ENG_MAGAZIN.SetActive (false);
		}
	}	

		// This runs every frame, not just on Escape. For example, after KNOPKA_PRODOLJIT sets the
		// flag false, the next frame shuts the statistics, help, other, main menu, game menu and
		// other-apps panels and shows the inner menu again.
		if (VKLUCHENIE_MENU_IGRA == true) {
			PREFAB_MENU_IGRA.SetActive (true);
		} else {
			STATISTIKA_PREFAB.SetActive (false);
			OBYSNENIE_IGRI_PREFAB.SetActive (false);
			DRUGOE_PREFAB.SetActive (false);
			
			GLAVNOE_MENU_PREFAB.SetActive (false);			
			VNUTRENEE_MENU_PREFAB.SetActive (true);			
			PREFAB_MENU_IGRA.SetActive (false);
			OKNO_DRUGIH_PRILOJENII.SetActive (false);
			// The page buttons that the help screen hid come back, since its cancel button is shut.
			KNOPKA_VOZVRATA.SetActive (true);
			KNOPKA_DRUGOE.SetActive (true);
			KNOPKA_STATISTIKA.SetActive (true);
			KNOPKA_OBYSNENIE_IGRI.SetActive (true);
		}
	}
	
		/// <summary>
		/// Does the same pause toggle as Escape, but without saving PlayerPrefs and without
		/// touching the shop panels. Update shows or hides PREFAB_MENU_IGRA on the next frame.
		/// </summary>
		public void ENG_KNOPKA_PAUZA () {		
						GetComponent<AudioSource>().Play ();
						sounds = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
							Debug.Log("АНГЛ ПАУЗА");
						if (VKLUCHENIE_MENU_IGRA == false) {
								
								VKLUCHENIE_MENU_IGRA = true;
								
								for (int i = 0; i < sounds.Length; i++) { 
										sounds [i].Pause();
								}								
						} else {
								VKLUCHENIE_MENU_IGRA = false;
								
								for (int i = 0; i < sounds.Length; i++) { 
										sounds [i].UnPause();
								}
						}
						
				}
	
		/// <summary>
		/// Starts a new game. Purchases, totals, reserves and currency are saved as 0, and the ship
		/// start is saved as X 12953, Y 0, Z 0.
		/// </summary>
		public void KNOPKA_NACHALO () {//KNOPKA_NACHALO
		
		GetComponent<AudioSource>().Play();
		
		PlayerPrefs.SetInt("PRICEL_KUPLEN", 0);
		PlayerPrefs.SetInt("TELEPORT_KUPLEN", 0);
		PlayerPrefs.SetInt("SUMMA_METEORITOV", 0);
		PlayerPrefs.SetInt("SUMMA_OHRANIKOV", 0);
		PlayerPrefs.SetInt("SUMMA_B_OHRANIKOV", 0);
		PlayerPrefs.SetInt("SUMMA_ZENITOK", 0);
		PlayerPrefs.SetInt("SUMMA_RAKET", 0);

		PlayerPrefs.SetInt("ZAPAS_ENERGIY", 0);
		PlayerPrefs.SetInt("ZAPAS_RAKET", 0);
		PlayerPrefs.SetInt("TUGRIK", 0);
		
		PlayerPrefs.SetFloat("POZICIY_KORABLY_X", 12953);
		PlayerPrefs.SetFloat("POZICIY_KORABLY_Y", 0);
		PlayerPrefs.SetFloat("POZICIY_KORABLY_Z", 0);

		// Each per-index counter is saved as -1 in PlayerPrefs while its static STATISTIKA field
		// is set to 0. The stored value and the in-memory value differ until something reads the
		// prefs again.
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


		// Sets all five SPUTNIK_n keys and their KOLICHESTVO_VRAGOV_S_n keys to 1, and sets the
		// control type to 2.
		PlayerPrefs.SetInt("SPUTNIK_0", 1);
		PlayerPrefs.SetInt("KOLICHESTVO_VRAGOV_S_0", 1);
		PlayerPrefs.SetInt("SPUTNIK_1", 1);
		PlayerPrefs.SetInt("KOLICHESTVO_VRAGOV_S_1", 1);
		PlayerPrefs.SetInt("SPUTNIK_2", 1);
		PlayerPrefs.SetInt("KOLICHESTVO_VRAGOV_S_2", 1);
		PlayerPrefs.SetInt("SPUTNIK_3", 1);
		PlayerPrefs.SetInt("KOLICHESTVO_VRAGOV_S_3", 1);
		PlayerPrefs.SetInt("SPUTNIK_4", 1);
		PlayerPrefs.SetInt("KOLICHESTVO_VRAGOV_S_4", 1);
		PlayerPrefs.SetInt("TIP_UPRAVLENIY", 2);
		

		// Loading a scene does not reset Time.timeScale, so it is set back to 1 here.
		Time.timeScale = 1;
		VNUTRENEE_MENU_PREFAB.SetActive (false);

		// The flag and all the values above are saved before the load, so they are on disk when
		// scene 0 starts.
		PlayerPrefs.SetInt("NOVAY_IGRA_MENU_START", 1);
		PlayerPrefs.Save();
		

		Application.LoadLevel(0);						
	}
	
		/// <summary>
		/// Update hides GLAVNOE_MENU_PREFAB and re-shows the inner menu on any frame where
		/// VKLUCHENIE_MENU_IGRA is false, so this panel holds only while the menu flag is true.
		/// </summary>
		public void KNOPKA_GLAVNOE_MENU () {		
						Debug.Log("главное меню анг");
						GetComponent<AudioSource>().Play ();						
						GLAVNOE_MENU_PREFAB.SetActive (true);
						VNUTRENEE_MENU_PREFAB.SetActive (false);
				}
		/// <summary>
		/// Resumes play by restoring time, clearing the flag and unpausing the array from the last
		/// pause. Update closes the panels on the next frame.
		/// </summary>
		public void KNOPKA_PRODOLJIT () {
				GetComponent<AudioSource>().Play ();						
						
				Time.timeScale = 1;
				VKLUCHENIE_MENU_IGRA = false;
				
				for (int i = 0; i < sounds.Length; i++) { 
						sounds [i].UnPause();
				}
				
		}
		
		public void KNOPKA_NAZAD () {			
						GetComponent<AudioSource>().Play ();
						VNUTRENEE_MENU_PREFAB.SetActive (true);						
						GLAVNOE_MENU_PREFAB.SetActive (false);					
						
				}
		
		
		
		/// <summary>
		/// Toggles the statistics panel. Showing it hides the back button, the other panel and the
		/// other-apps window. Hiding it brings back only the back button.
		/// </summary>
		public void KNOPKA_STATISTIKI () {					
						GetComponent<AudioSource>().Play ();	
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
		/// Mirror of KNOPKA_STATISTIKI with the roles of the two panels swapped.
		/// </summary>
		public void KNOPKA_DRUGOGO () { 
						GetComponent<AudioSource>().Play ();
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
	/// The help panel takes over the whole menu. It hides all four page buttons and clears both
	/// flags, so the next statistics or other press opens its panel again.
	/// </summary>
	public void KNOPKA_OBYSNENIE () {
						GetComponent<AudioSource>().Play ();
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
		/// Closes the three sub-panels and restores the four page buttons, but leaves the
		/// other-apps window as it is.
		/// </summary>
		public void KNOPKA_OTMENA () {
						GetComponent<AudioSource>().Play ();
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
		/// Replaces the other panel with the other-apps window. DRUGOE_VKLUCHENA is cleared so the
		/// next KNOPKA_DRUGOGO opens that panel instead of toggling it closed.
		/// </summary>
		public void KNOPKA_DRUGIE_PRILOJENIY () {
						GetComponent<AudioSource>().Play ();
						OKNO_DRUGIH_PRILOJENII.SetActive (true);						
						DRUGOE_PREFAB.SetActive (false);
						DRUGOE_VKLUCHENA = false;
				}

		
		public void KNOPKA_PODELITSY () {
				GetComponent<AudioSource>().Play ();
				// Opens the Android share sheet with a prompt, the store link and an empty third
				// argument.
				AndroidSocialGate.StartShareIntent("Share the game with friends",
	"https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXYFREE",
	string.Empty);						
				
		}

		public void KNOPKA_OCENKA () {
				GetComponent<AudioSource>().Play ();				 
				// The six arguments are title, message, store link and the labels of the three
				// buttons.
				rate = AndroidRateUsPopUp.Create("Like the game?","If you like it please -RATE", "https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXYFREE", "Rate", "Later", "No");  								
		}
		
		
		// Функция при нажатии на кнопку выхода из приложения
		public void KNOPKA_VIHODA_IZ_IGRI () {
		
						GetComponent<AudioSource>().Play ();
						// The click sound is started just before quitting. Application.Quit has no
						// effect in the editor.
						Application.Quit ();
						
				}

		
		}
