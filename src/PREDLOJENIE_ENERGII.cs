/*
 * Offer window for buying energy with diamonds. Update holds Time.timeScale at 0 while it is open,
 * and closing it clears the ship's static offer flag and resumes time.
 */
using UnityEngine;

public class PREDLOJENIE_ENERGII : MonoBehaviour 
{
	public GameObject NET_DENEG;
	public GameObject ENG_NET_DENEG;
	private AudioSource ZVUK_KNOPOK;

	//ССЫЛКА НА КОРАБЛЬ
	private KORABL _KORABL;

	public int CENA_ENERGII = 10;

    //конструктор
	public PREDLOJENIE_ENERGII(){}

	// Use this for initialization
	void Start () 
	{
		_KORABL = GameObject.Find ("KORABL").GetComponent<KORABL>();
		ZVUK_KNOPOK = GameObject.Find ("Canvas").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Time.timeScale = 0;
	}

	public void VIKLUCHENIE_PREDLOJENIE_ENERGII()
	{
		ZVUK_KNOPOK.Play ();
		KORABL.PREDLOJENIE_ENERGIY_VKLUCHENA = false;
		this.gameObject.SetActive (false);
		Time.timeScale = 1;
	}

	public void PRIOBRETENIE_ENERGII()
	{
		ZVUK_KNOPOK.Play ();
        //если равно или больше цены
		if(MAGAZIN.ALMAZ >= CENA_ENERGII)
		{
			MAGAZIN.ALMAZ -= CENA_ENERGII;
			_KORABL.ZAPAS_ENERGIY += 100;
			this.gameObject.SetActive (false);
		}
        //если меньше цены
		else
		{
			if(Application.systemLanguage == SystemLanguage.Russian)
			{
				NET_DENEG.SetActive(true);
			}
			else
			{
				ENG_NET_DENEG.SetActive(true);
			}

		    this.gameObject.SetActive (false);
		}
	}
}
