/*
 * Works as a refuelling trigger: while the object tagged KORABL is inside, the ship gets 100
 * energy, is slowed to SPEED_PROXODA, and its fire buttons for the system language are hidden.
 * Leaving the trigger restores the stored speed, clears ACTIVACIY_OBEKTOV.ZAMEDLENIE and shows the
 * buttons again.
 */
using UnityEngine;

public class TRIG_ZAPRAVKA : MonoBehaviour {

    KORABL _KORABL;
    public GameObject KNOPKA_STRELBI_RAKET;
    public GameObject knopkaStrelyt;

    public GameObject ENG_KNOPKA_STRELBI_RAKET;
    public GameObject ENG_knopkaStrelyt;

    public GameObject KORABL;
    public float SPEED_DO_VXODA;
    public float SPEED_PROXODA = 100;

    void Start () 
    {
        _KORABL = KORABL.GetComponent<KORABL>();
    }
	

	void Update () {
	
	}

    void OnTriggerEnter(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            _KORABL.ZAPAS_ENERGIY = _KORABL.ZAPAS_ENERGIY + 100;
            // Example: a ship entering at 6000 moves at 100 inside and returns to 6000 on exit.
            // Each entry overwrites this stored speed.
            SPEED_DO_VXODA = _KORABL.Speed;
            _KORABL.Speed = SPEED_PROXODA;

            // The Russian buttons are chosen only for a Russian system language; every other
            // language uses the ENG set.
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                KNOPKA_STRELBI_RAKET.SetActive(false);
                knopkaStrelyt.SetActive(false);
            }

            else
            {
                ENG_KNOPKA_STRELBI_RAKET.SetActive(false);
                ENG_knopkaStrelyt.SetActive(false);
            }
        }
    }

    void OnTriggerExit(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            // This static flag is shared with ACTIVACIY_OBEKTOV and is cleared on every exit.
            ACTIVACIY_OBEKTOV.ZAMEDLENIE = false;
            _KORABL.Speed = SPEED_DO_VXODA;

            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                KNOPKA_STRELBI_RAKET.SetActive(true);
                knopkaStrelyt.SetActive(true);
            }

            else
            {
                ENG_KNOPKA_STRELBI_RAKET.SetActive(true);
                ENG_knopkaStrelyt.SetActive(true);
            }
        }
    }

}
