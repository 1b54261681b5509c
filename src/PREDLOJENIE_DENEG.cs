/*
 * Offer window for topping up the balance. While it is active, Update forces Time.timeScale to 0
 * every frame; declining restores it to 1, and accepting opens the shop in the system language
 * instead.
 */
using UnityEngine;

public class PREDLOJENIE_DENEG : MonoBehaviour 
{
    private AudioSource ZVUK_KNOPOK;

	//ПРЕФАБЫ
	public GameObject MAGAZIN;
	public GameObject ENG_MAGAZIN;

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

	public void VIKLUCHENIE_PREDLOJENIE_DENEG()
	{
		ZVUK_KNOPOK.Play ();
		this.gameObject.SetActive (false);
		Time.timeScale = 1;
	}

	public void POPOLNENIE_SCHETA()
	{
		ZVUK_KNOPOK.Play ();
        
		if(Application.systemLanguage == SystemLanguage.Russian)
		{
			this.MAGAZIN.SetActive(true);
		}
		else
		{
			ENG_MAGAZIN.SetActive(true);
		}

		this.gameObject.SetActive(false);
	}
}
