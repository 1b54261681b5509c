using UnityEngine;

/// <summary>
/// In-game menu: escape or the pause button toggles VKLUCHENIE_MENU_IGRA, and Update reapplies page
/// visibility from that flag every frame.
/// </summary>
public class VNUTRENEE_MENU : MonoBehaviour 
{
	private AudioSource[] sounds;

	//булевые переменные

	//статистика
	public bool STATISTIKA_VKLUCHENA = false;
	//другое приложение
	public bool DRUGOE_VKLUCHENA = false;

	//МЕНЮ ИГРЫ
	public bool VKLUCHENIE_MENU_IGRA = false;

	//ссылки на объекты
	public GameObject  VNUTRENEE_MENU_PREFAB; //ССЫЛКА НА МЕНЮ
		                                     //ПРЕФАБЫ СТРАНИЦ 
	public GameObject GLAVNOE_MENU_PREFAB; //ССЫЛКА НА ГЛАВНОЕ МЕНЮ 
	public GameObject PREFAB_MENU_IGRA; //ПРЕФАБ ОКНА ПАУЗЫ
	public GameObject OKNO_DRUGIH_PRILOJENII; //ПРЕФАБ ОКНА ДРУГИХ ПРИЛОЖЕНИЙ
    //страницы
	public GameObject STATISTIKA_PREFAB;
	public GameObject OBYSNENIE_IGRI_PREFAB;
	public GameObject DRUGOE_PREFAB;

	//кнопки
	public GameObject KNOPKA_VOZVRATA; //КНОПКА ВОЗВРАТА НАЗАД
	public GameObject KNOPKA_OBYSNENIE_IGRI; //КНОПКА ОБЪЯСНЕНИЯ ИГРЫ
	public GameObject KNOPKA_STATISTIKA; //КНОПКА СТАТИСТИКИ
	public GameObject KNOPKA_DRUGOE; //КОПКА ДРУГОГО


	//ссылки на другие скрипты
	public GameObject MAGAZIN;
	public GameObject ENG_MAGAZIN;

	public static AndroidRateUsPopUp rate;

	//конструктор
	public VNUTRENEE_MENU()
	{}

	// Use this for initialization
	void Start () 
	{
		VNUTRENEE_MENU_PREFAB.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape toggles the menu flag and pauses or resumes every AudioSource found at that
		// moment; both branches hide the shop.
		if (Input.GetKeyDown("escape"))
	    {
			GetComponent<AudioSource>().Play();
			// Sounds are gathered fresh on each toggle, so sources created while paused are missed
			// by a later UnPause of this array.
			sounds = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

			// Saves prefs before the menu opens or closes so progress survives if the app is
			// closed from the menu.
			PlayerPrefs.Save ();
	
			if(VKLUCHENIE_MENU_IGRA == false)
			{
				VKLUCHENIE_MENU_IGRA = true;
				for (int counter=0; counter < sounds.Length; counter++)
				{
					sounds[counter].Pause();
				}
				MAGAZIN.SetActive(false);
				ENG_MAGAZIN.SetActive(false);
			}
			else
			{
				VKLUCHENIE_MENU_IGRA = false;
				for (int counter=0; counter < sounds.Length; counter++)
				{	
					sounds[counter].UnPause();
				}
				MAGAZIN.SetActive(false);
				ENG_MAGAZIN.SetActive(false);
			}
		}

		//выключение окна в игре
		if(VKLUCHENIE_MENU_IGRA == true)
		{
			PREFAB_MENU_IGRA.SetActive(true);
		}
		else
		{
			STATISTIKA_PREFAB.SetActive(false);
			OBYSNENIE_IGRI_PREFAB.SetActive(false);
			DRUGOE_PREFAB.SetActive(false);
			
			GLAVNOE_MENU_PREFAB.SetActive(false);
			VNUTRENEE_MENU_PREFAB.SetActive(true);
			
			PREFAB_MENU_IGRA.SetActive(false);
			OKNO_DRUGIH_PRILOJENII.SetActive(false);

			//кнопки, скрытые объяснением игры, вернуть (его кнопка отмены закрыта)
			KNOPKA_VOZVRATA.SetActive(true);
			KNOPKA_DRUGOE.SetActive(true);
			KNOPKA_STATISTIKA.SetActive(true);
			KNOPKA_OBYSNENIE_IGRI.SetActive(true);
		}
	}

	//КНОПКА ВКЛЮЧЕНИЯ ПАУЗЫ
	public void KNOPKA_PAUZA()
	{
		GetComponent<AudioSource>().Play();

		sounds = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		Debug.Log ("РУСС ПАУЗА");
		// Same toggle as escape but leaves the shop untouched.
		if(VKLUCHENIE_MENU_IGRA == false)
		{
			VKLUCHENIE_MENU_IGRA = true;
			//ВЫКЛЮЧАЕМ ЗВУКИ В ИГРЕ
			for (int counter=0; counter < sounds.Length; counter++)
			{
				sounds[counter].Pause();
			}
		}
		else
		{
			VKLUCHENIE_MENU_IGRA = false;
			//ВКЛЮЧАЕМ ЗВУКИ В ИГРЕ
			for (int counter=0; counter < sounds.Length; counter++)
			{	
				sounds[counter].UnPause();
			}
		}
	}

	//КНОПКА НАЧАЛА ИГРЫ
	public void KNOPKA_NACHALO()
	{
		GetComponent<AudioSource>().Play();

		PlayerPrefs.SetInt("PRICEL_KUPLEN", 0); //удаление сохранения о покупке прицела
		PlayerPrefs.SetInt("TELEPORT_KUPLEN", 0);

		PlayerPrefs.SetInt("SUMMA_METEORITOV", 0);

//---КОЛИЧЕСТВО ПРЕДМЕТОВ В ПЕРВОМ СЛОТЕ
		PlayerPrefs.SetInt ("SUMMA_OHRANIKOV", 0); //удаление сохранения о количестве предметов(5ток-5размера)
	    PlayerPrefs.SetInt ("SUMMA_B_OHRANIKOV", 0);
		PlayerPrefs.SetInt ("SUMMA_ZENITOK", 0);  
		PlayerPrefs.SetInt ("SUMMA_RAKET", 0);  
		PlayerPrefs.SetInt ("ZAPAS_ENERGIY", 0);   
		PlayerPrefs.SetInt ("ZAPAS_RAKET", 0);   

		//удаление сохранения о валюте игрока
		PlayerPrefs.SetInt("TUGRIK", 0);

		//удаление сохранения о позиции корабля
		PlayerPrefs.SetFloat("POZICIY_KORABLY_X", 12953f);
		PlayerPrefs.SetFloat("POZICIY_KORABLY_Y", 0);
		PlayerPrefs.SetFloat("POZICIY_KORABLY_Z", 0);

//---УНИЧТОЖИТЬ КОЛИЧЕСТВО УНИЧТОЖЕННЫХ ПРЕДМЕТОВ2 В ПЕРВОМ СЛОТЕ
		//ОБНУЛЕНИЕ СЧЕТЧИКОВ ПРЕДМЕТОВ (5ток-5размера)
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

//---УНИЧТОЖЕНИЕ КОЛИЧЕСТВА УНИЧТОЖЕННЫХ ВРАГОВ В ПЕРВОМ СЛОТЕ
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

		//ПРИСВЕНИВАНИЕ ТИПА УПРАВЛЕНИЯ
		PlayerPrefs.SetInt ("TIP_UPRAVLENIY", 2);

		// Time must be restored before the reload, since pause scripts leave it at zero.
		Time.timeScale = 1;
		VNUTRENEE_MENU_PREFAB.SetActive (false); //выключение меню
		// Flag read after the reload to mark that the game was started from the menu.
		PlayerPrefs.SetInt ("NOVAY_IGRA_MENU_START", 1);
		PlayerPrefs.Save ();
        Application.LoadLevel(0);
	}

	//кнопка главного меню
	public void KNOPKA_GLAVNOE_MENU()
	{
		GetComponent<AudioSource>().Play();
		GLAVNOE_MENU_PREFAB.SetActive(true);
		VNUTRENEE_MENU_PREFAB.SetActive(false);
	}

	//кнопка продолжения игры
	public void KNOPKA_PRODOLJIT()
	{
		GetComponent<AudioSource>().Play();
		Time.timeScale = 1; //ВКЛЮЧИТЬ ВРЕМЯ
		VKLUCHENIE_MENU_IGRA = false; //ВЫКЛЮЧИТЬ МЕНЮ
		
		
		for (int counter=0; counter < sounds.Length; counter++)
		{
			sounds[counter].UnPause();
		}
	}

	//кнопка назад (для внутреннего меню
	public void KNOPKA_NAZAD()
	{
		GetComponent<AudioSource>().Play();
		VNUTRENEE_MENU_PREFAB.SetActive(true);
		GLAVNOE_MENU_PREFAB.SetActive(false);
	}


	//кнопка включения страницы со статистикой
	public void KNOPKA_STATISTIKI()
	{
		GetComponent<AudioSource>().Play();
		//если статистика не включена, то включить ее
		if(STATISTIKA_VKLUCHENA == false)
		{
			STATISTIKA_VKLUCHENA = true;
		}
		//если статистика включена, то выключить ее
		else
		{
			STATISTIKA_VKLUCHENA = false;
		}

		//если статистика включена, то показать страницу
		if(STATISTIKA_VKLUCHENA == true)
		{
			STATISTIKA_PREFAB.SetActive(true);
			KNOPKA_VOZVRATA.SetActive(false);
            DRUGOE_VKLUCHENA = false;
            DRUGOE_PREFAB.SetActive(false);
            OKNO_DRUGIH_PRILOJENII.SetActive(false);
		}
		//если НЕ включена скрыть окно со статистикой
		else
		{
			STATISTIKA_PREFAB.SetActive(false);
			KNOPKA_VOZVRATA.SetActive(true);
		}
	}

	//кнопка других приложений
	public void KNOPKA_DRUGOGO()
	{
		GetComponent<AudioSource>().Play();
		// Mirror of KNOPKA_STATISTIKI for the other-apps page.
		if(DRUGOE_VKLUCHENA == false)
		{
			DRUGOE_VKLUCHENA = true;
		}
		else
		{
			DRUGOE_VKLUCHENA = false;
		}
		//если включено, то вкл страницу другого
		if(DRUGOE_VKLUCHENA == true)
		{
			DRUGOE_PREFAB.SetActive(true);
			KNOPKA_VOZVRATA.SetActive(false);
			STATISTIKA_VKLUCHENA = false;
			STATISTIKA_PREFAB.SetActive(false);
			OKNO_DRUGIH_PRILOJENII.SetActive(false);
		}
		else
		{
			DRUGOE_PREFAB.SetActive(false);
			KNOPKA_VOZVRATA.SetActive(true);
		}
	}
	//кнопка вкл меню возможностей
	public void KNOPKA_OBYSNENIE ()
	{
		GetComponent<AudioSource>().Play();
		OBYSNENIE_IGRI_PREFAB.SetActive(true);
		DRUGOE_PREFAB.SetActive(false);
		STATISTIKA_PREFAB.SetActive(false);

		KNOPKA_VOZVRATA.SetActive(false);
		KNOPKA_DRUGOE.SetActive(false);
		KNOPKA_STATISTIKA.SetActive(false);
		KNOPKA_OBYSNENIE_IGRI.SetActive(false);
		
		STATISTIKA_VKLUCHENA = false;
		DRUGOE_VKLUCHENA = false;
		OKNO_DRUGIH_PRILOJENII.SetActive(false);
	}

	//кнопка выключения меню обозначения игры
	public void KNOPKA_OTMENA()
	{
		GetComponent<AudioSource>().Play();
		OBYSNENIE_IGRI_PREFAB.SetActive(false);
		STATISTIKA_PREFAB.SetActive(false);
		DRUGOE_PREFAB.SetActive(false);

		KNOPKA_VOZVRATA.SetActive(true);
		KNOPKA_DRUGOE.SetActive(true);
		KNOPKA_STATISTIKA.SetActive(true);
		KNOPKA_OBYSNENIE_IGRI.SetActive(true);

		DRUGOE_VKLUCHENA = false;
		STATISTIKA_VKLUCHENA = false;
	}

	//кнопка вкл меню других приложений
	public void KNOPKA_DRUGIE_PRILOJENIY()
	{
		GetComponent<AudioSource>().Play();
		OKNO_DRUGIH_PRILOJENII.SetActive(true);
		DRUGOE_PREFAB.SetActive(false);
		DRUGOE_VKLUCHENA = false;
	}
	
	//кнопка "ПОДЕЛИТСЯ"
	public void KNOPKA_PODELITSY()
	{
		GetComponent<AudioSource>().Play();
		AndroidSocialGate.StartShareIntent("Поделись с друзьями игрой",
		                                   "https://play.google.com/store/apps/details?id=com.example.SMASHGALAXYFREE",
		                                   string.Empty);

	}

	//кнопка "ОЦЕНИТЬ ИГРУ"
	public void KNOPKA_OCENKA()
	{
		GetComponent<AudioSource>().Play();
        // Stored in a static so the pop-up reference outlives this menu object.
        rate = AndroidRateUsPopUp.Create("Нравиться тебе игра?",
    	"если понравилась игра -ОЦЕНИ",
    	"https://play.google.com/store/apps/details?id=com.example.SMASHGALAXYFREE",
    	"ОЦЕНИТЬ",
    	"ПОЗЖЕ",
    	"НЕТ");
	}

	//выход из игры
	public void KNOPKA_VIHOD_IZ_IGRI()
	{
		GetComponent<AudioSource>().Play();
		Application.Quit();
	}
}
