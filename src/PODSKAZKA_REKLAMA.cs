/*
 * Shows a rewarded-video ad on request and pays one diamond into the shared MAGAZIN.ALMAZ balance
 * when the video is watched to the end. Start initializes the ad service when the platform
 * supports it and starts a coroutine that flashes a reminder prefab on a fixed cycle. Update
 * checks each frame whether a video is ready and shows the prompt in the system language.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class PODSKAZKA_REKLAMA : MonoBehaviour 
{
	public GameObject PREFAB_PODSKAZKI_REKLAMA;

	//ссылки на сообщения о зарабатывании денег
	public GameObject SOOBSHENE_ALMAZ_ZARABOTAN;
	public GameObject ENG_SOOBSHENE_ALMAZ_ZARABOTAN;

	public GameObject PODSKAZKA_POKAZ_REKLAMI;
	public GameObject ENG_PODSKAZKA_POKAZ_REKLAMI;

	//ССЫЛКА НА ЗВУК
	public AudioSource ZVUK_KNOPOK;


	//булевые перменные
	public bool REKLAMA_VKLUCHENA = true;

	public float VREMY_STARTA_PODSKAZKI = 60;
	public float VREMY_CIKLA_PODSKAZKI = 300;
	public float VREMY_JIZNI_PODSKAZKI = 5;

	// Use this for initialization
	void Start () 
	{
		//ПРОВЕРКА ПОДДЕРЖКИ
		if (Advertisement.isSupported) 
		{
			Advertisement.Initialize ("YOUR_GAME_ID", false);
		}
		else 
		{
			Debug.Log("Platform not supported");
		}

		StartCoroutine(POYVLENIE_PODSKAZKI_REKLAMI()); //запуск появления подсказки
	}

	/// <summary>
	/// With the defaults the reminder is visible from 60 to 65 seconds, then from 365 to 370, and
	/// so on. WaitForSeconds counts scaled time, so the cycle stalls while another window holds
	/// Time.timeScale at 0. If REKLAMA_VKLUCHENA is false when this starts, the coroutine ends and
	/// is not restarted.
	/// </summary>
	IEnumerator POYVLENIE_PODSKAZKI_REKLAMI ()
	{
		//переодический вызов подсказки

		//при включеной рекламе отнять время
		if(REKLAMA_VKLUCHENA == true)
		{
			yield return new WaitForSeconds(VREMY_STARTA_PODSKAZKI);
		}
		//если реклама включена
		while(REKLAMA_VKLUCHENA == true)
		{
			PREFAB_PODSKAZKI_REKLAMA.SetActive(true);
			yield return new WaitForSeconds(VREMY_JIZNI_PODSKAZKI);
			PREFAB_PODSKAZKI_REKLAMA.SetActive(false);
			yield return new WaitForSeconds(VREMY_CIKLA_PODSKAZKI);
		}
	}

	// Update is called once per frame
	void Update () 
	{
	if (Advertisement.isReady("rewardedVideo")) 
		{ 
			if(Application.systemLanguage == SystemLanguage.Russian)
			{
				PODSKAZKA_POKAZ_REKLAMI.SetActive (true);
				
			}
			else
			{
				ENG_PODSKAZKA_POKAZ_REKLAMI.SetActive (true);
			}  	
		}
		else
		{
			PODSKAZKA_POKAZ_REKLAMI.SetActive (false);
			ENG_PODSKAZKA_POKAZ_REKLAMI.SetActive (false);
		}
	}


	public void KNOPKA_PODSKAZKA_REKLAMA()
	{
		ZVUK_KNOPOK.Play ();
		
		// Показывает рекламный ролик
		if (Advertisement.isReady("rewardedVideo")) 
		{        
			
			// Skipped or failed videos pay nothing; only ShowResult.Finished adds the diamond and
			// shows the message.
			Advertisement.Show("rewardedVideo", new ShowOptions{ resultCallback = result => {
				if(result==ShowResult.Finished)
				{
					MAGAZIN.ALMAZ += 1;
					//ПОКАЗАТЬ СООБЩЕНИЕ.
					if(Application.systemLanguage == SystemLanguage.Russian)
					{
						SOOBSHENE_ALMAZ_ZARABOTAN.SetActive (true);
						
					}
					else
					{
						ENG_SOOBSHENE_ALMAZ_ZARABOTAN.SetActive (true);
					} 
				}
				
			}});
		}

	}


	public void KNOPKA_ZAKRITIY_ALMAZ_ZARABOTAN()
	{
		ZVUK_KNOPOK.Play ();
		SOOBSHENE_ALMAZ_ZARABOTAN.SetActive (false);
		ENG_SOOBSHENE_ALMAZ_ZARABOTAN.SetActive (false);
	}
}
