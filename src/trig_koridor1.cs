/*
 * Runs a start sequence when an object tagged Player enters. It shows a flash and fire, switches
 * to camera_vspishka, destroys the flash after two seconds, sets KORABL_START's Speed to uskorenie
 * and schedules NachaloPoleta after VremiaNachaloPolota seconds. NachaloPoleta then activates
 * KORABL and the gameplay UI, picks the Russian or ENG buttons by system language, and destroys
 * KORABL_START and the object found as koridor_1.
 */
using UnityEngine;

public class trig_koridor1 : MonoBehaviour
{
    private KORABL_START _KORABL_START;
    public GameObject vspishka;
    private GameObject koridor_1;
    public GameObject fire;
    public GameObject camera_KORABL_START;
    public GameObject camera_vspishka;
    public GameObject knopkaStrelyt;
    public GameObject KNOPKA_STRELBI_RAKET;
    public GameObject ENG_knopkaStrelyt;
    public GameObject ENG_KNOPKA_STRELBI_RAKET;
    public GameObject KORABL_START;
    public GameObject KORABL;
    public GameObject KNOPKA_MENU_TELEPORT;
    public GameObject ICON_ZAPAS_ENERGIY;
    public GameObject KOSHELOK;
    public GameObject KOSHELOK_ALMAZOV;
    public GameObject PREFAB_SHAON;
    public GameObject KNOPKI;
    public GameObject ENG_KNOPKA_VIBORA_UPRAVLENIY;
    public GameObject KNOPKA_VIBORA_UPRAVLENIY;

    private KORABL _KORABL;
    public float uskorenie = 1000;
    public float VremiaNachaloPolota = 2;

    // Start is called before the first frame update
    void Start()
    {
        _KORABL_START = KORABL_START.GetComponent<KORABL_START>();
        // Looked up by name once, at start. GameObject.Find returns only active objects, so
        // koridor_1 must be active at that point.
        koridor_1 = GameObject.Find("koridor_1");
        _KORABL = KORABL.GetComponent<KORABL>();
    }
    /// <summary>
    /// Called by name through Invoke, so renaming this method also means changing the string in
    /// OnTriggerEnter.
    /// </summary>
    private void NachaloPoleta()
    {
        KORABL.SetActive(true);
        camera_vspishka.SetActive(false);
        KNOPKA_MENU_TELEPORT.SetActive(true);
        ICON_ZAPAS_ENERGIY.SetActive(true);
        KOSHELOK.SetActive(true);
        KOSHELOK_ALMAZOV.SetActive(true);
        PREFAB_SHAON.SetActive(true);
        KNOPKI.SetActive(true);
        
        if(Application.systemLanguage == SystemLanguage.Russian)
        {
            KNOPKA_VIBORA_UPRAVLENIY.SetActive(true);
            knopkaStrelyt.SetActive(true);
            KNOPKA_STRELBI_RAKET.SetActive(true);
        }else
        {
            ENG_KNOPKA_VIBORA_UPRAVLENIY.SetActive(true);
            ENG_knopkaStrelyt.SetActive(true);
            ENG_KNOPKA_STRELBI_RAKET.SetActive(true);
        }
               
        Destroy(KORABL_START);
        Destroy(koridor_1);
    }
    private void OnTriggerEnter(Collider obj)
    {
        if(obj.gameObject.tag == "Player")
        {
            vspishka.SetActive(true);
            fire.SetActive(true);
            camera_vspishka.SetActive(true);
            camera_KORABL_START.SetActive(false);
            Destroy(vspishka, 2f);
            _KORABL_START.Speed = uskorenie;
            // With the default of 2, NachaloPoleta runs two seconds after entry, at the same time
            // the flash is destroyed.
            Invoke("NachaloPoleta", VremiaNachaloPolota);
        }
    }
}
