/*
 * Entering with an object tagged KORABL activates KOMPLEKT_BOMB and sets BOMBA_USTANOVLENA on the
 * linked TRIG_VZRIVA_ASTEROIDA, whose exit handler then blows up the asteroid. It also hides the
 * two fire buttons for the system language, and leaving shows those buttons again.
 */
using UnityEngine;

public class TRIG_USTANOVKI_BOMBI_ASTEROID : MonoBehaviour
{
    public GameObject KOMPLEKT_BOMB;
    public TRIG_VZRIVA_ASTEROIDA _TRIG_VZRIVA_ASTEROIDA;
    public GameObject KNOPKA_STRELBI_RAKET;
    public GameObject ENG_KNOPKA_STRELBI_RAKET;
    public GameObject knopkaStrelyt;
    public GameObject ENG_knopkaStrelyt;

    private void Start()
    {
        
        
    }
    private void OnTriggerEnter(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL")
        {
            KOMPLEKT_BOMB.SetActive(true);
            _TRIG_VZRIVA_ASTEROIDA.BOMBA_USTANOVLENA = true;
            // A Russian system language uses the first pair of buttons and any other language the
            // ENG pair, the same choice trig_koridor1 makes when it shows them.
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                KNOPKA_STRELBI_RAKET.SetActive(false);
                knopkaStrelyt.SetActive(false);
            }else
            {
                ENG_KNOPKA_STRELBI_RAKET.SetActive(false);
                ENG_knopkaStrelyt.SetActive(false);
            }

        }
    }
    private void OnTriggerExit(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL")
        {
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                KNOPKA_STRELBI_RAKET.SetActive(true);
                knopkaStrelyt.SetActive(true);
            }else
            {
                ENG_KNOPKA_STRELBI_RAKET.SetActive(true);
                ENG_knopkaStrelyt.SetActive(true);
            }




        }
    }
}
