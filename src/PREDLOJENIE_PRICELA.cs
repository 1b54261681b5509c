/*
 * Offer window for buying the sight with diamonds, freezing time every frame while it is open. A
 * purchase is saved to PlayerPrefs and flagged statically on KORABL, so it lasts across runs.
 */
using UnityEngine;

public class PREDLOJENIE_PRICELA : MonoBehaviour 
{
	public GameObject KNOPKA_PRICEL;
	public GameObject PRICEL;
    public GameObject NET_DENEG;
	public GameObject ENG_NET_DENEG;
	private AudioSource ZVUK_KNOPOK;
    
	public int CENA_PRICELA = 30;


    //конструктор
	public PREDLOJENIE_PRICELA(){}

	// Use this for initialization
	void Start () 
	{
		ZVUK_KNOPOK = GameObject.Find ("Canvas").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Time.timeScale = 0;
	}

	public void VIKLUCHENIE_PREDLOJENIE_PRICELA()
	{
		ZVUK_KNOPOK.Play ();
		this.gameObject.SetActive (false);
		Time.timeScale = 1;
	}

	public void PRIOBRETENIE_PRICELA()
	{
		ZVUK_KNOPOK.Play ();
		// With a price of 30, a balance of 45 drops to 15. The preference is saved at once, and
		// the buy button is destroyed rather than hidden, so later SetActive calls cannot bring it
		// back.
		if(MAGAZIN.ALMAZ >= CENA_PRICELA)
		{
			MAGAZIN.ALMAZ -= CENA_PRICELA;
			PRICEL.SetActive(true);
			PlayerPrefs.SetInt("PRICEL_KUPLEN", 1); //сохранение состояния покупки прицела
            PlayerPrefs.Save();
			KORABL.PRICEL_KUPLEN = true;

			Destroy(this.KNOPKA_PRICEL);
            print(KORABL.PRICEL_KUPLEN);
			this.gameObject.SetActive (false);
		}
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
