/*
 * Offer window for buying the teleport with diamonds, freezing time every frame while it is open.
 * A purchase is written to PlayerPrefs, flagged on MENU_TELEPORT, shows the teleport menu button
 * and destroys both language versions of the buy-teleport hint. If the balance is too small, the
 * no-money message shows instead.
 */
using UnityEngine;

public class PREDLOJENIE_TELEPORTA : MonoBehaviour 
{
	public GameObject FON_KNOPKA_MENU_TELEPORT;
    public GameObject NET_DENEG;
	public GameObject ENG_NET_DENEG;
	private AudioSource ZVUK_KNOPOK;

    public GameObject PODSKAZKA_KUPITE_TELEPORT;
    public GameObject ENG_PODSKAZKA_KUPITE_TELEPORT;
    
	public int CENA_TELEPORTA = 50;

    //конструктор
	public PREDLOJENIE_TELEPORTA(){}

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

	public void VIKLUCHENIE_PREDLOJENIE_TELEPORTA()
	{
		ZVUK_KNOPOK.Play ();
		this.gameObject.SetActive (false);
		Time.timeScale = 1;
	}

	public void PRIOBRETENIE_TELEPORTA()
	{
		ZVUK_KNOPOK.Play ();
        //если равно или больше цены
		if(MAGAZIN.ALMAZ >= CENA_TELEPORTA)
		{
			// The flag is saved before the balance changes. With a price of 50, a balance of
			// exactly 50 passes and leaves 0.
			PlayerPrefs.SetInt("TELEPORT_KUPLEN", 1); //сохранение состояния покупки телепорта
			PlayerPrefs.Save();
			
            MAGAZIN.ALMAZ -= CENA_TELEPORTA;
            FON_KNOPKA_MENU_TELEPORT.SetActive(true); //показать кнопку телепорта
			
			MENU_TELEPORT.TELEPORT_KUPLEN = true;

            Destroy(PODSKAZKA_KUPITE_TELEPORT);
            Destroy (ENG_PODSKAZKA_KUPITE_TELEPORT);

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
