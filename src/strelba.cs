/*
 * Handles the player ship's weapons. The F key and Strelba fire the current projectile from the
 * left gun with effects and sound. The D key and STRELBA_RAKET launch a rocket from PUSHKA_RAKETA.
 * A ray from LUCH decides whether that rocket homes, and the rocket's starting speed is set from
 * the ship's current speed. When STRELBA_RAKET finds no rockets left, it shows only the rocket
 * offer panel for the system language.
 */
using UnityEngine;


public class strelba : MonoBehaviour {

    public GameObject snaryd;
    public GameObject RAKETA;
    public GameObject sn_kub;
    public GameObject sn_sharStal;
    public GameObject PUSHKA_L;
    public GameObject PUSHKA_P;
    public GameObject PUSHKA_RAKETA;

    public ParticleSystem EFFEKT_VISTRELA_L;
    public ParticleSystem EFFEKT_VISTRELA_P;

    public AudioSource ZVUK_STRELBA;

    /// <summary>
    /// Shared by both rocket paths as the out target of the raycast; it is valid only right after a
    /// Raycast call that returned true.
    /// </summary>
    RaycastHit hit ;
    public GameObject LUCH;

    KORABL SCRIPT_KORABL;
    public GameObject PREFAB_KORABL;

    public GameObject PREDLOJENIE_RAKET;
    public GameObject ENG_PREDLOJENIE_RAKET;

    public GameObject PREDLOJENIE_PRICELA;
    public GameObject ENG_PREDLOJENIE_PRICELA;

    public GameObject PREDLOJENIE_ENERGII;
    public GameObject ENG_PREDLOJENIE_ENERGII;

    public GameObject PREDLOJENIE_TELEPORTA;
    public GameObject ENG_PREDLOJENIE_TELEPORTA;

    public GameObject PREDLOJENIE_VIBORA_UPRAVLENIY;
    public GameObject ENG_PREDLOJENIE_VIBORA_UPRAVLENIY;

    public GameObject PREDLOJENIE_DENEG;
    public GameObject ENG_PREDLOJENIE_DENEG;

    void Start()
    {
        // Overrides whatever snaryd was set to in the Inspector, so the cube projectile is the
        // starting shot.
        snaryd = sn_kub; 
        SCRIPT_KORABL = PREFAB_KORABL.GetComponent<KORABL>();
    }
    void Update ()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            ZVUK_STRELBA.Play();
            // Only the left gun spawns a projectile, but both muzzle effects play.
            Instantiate(snaryd, PUSHKA_L.transform.position + PUSHKA_L.transform.TransformDirection(Vector3.forward) * 1, PUSHKA_L.transform.rotation);
            EFFEKT_VISTRELA_L.Emit(100);
            EFFEKT_VISTRELA_P.Emit(100);
        }


        // Unlike STRELBA_RAKET, this keyboard path neither checks nor spends ZAPAS_RAKET.
        if (Input.GetKeyDown(KeyCode.D) )
        {
                    GameObject lazer = Instantiate(RAKETA, PUSHKA_RAKETA.transform.position + PUSHKA_RAKETA.transform.TransformDirection(Vector3.forward) * 1, PUSHKA_RAKETA.transform.rotation) as GameObject;
                    // The ray runs up to 2,000,000 units along LUCH's forward axis. The rocket
                    // homes only if the first collider hit carries one of the three enemy tags.
                    if (Physics.Raycast(LUCH.transform.position, LUCH.transform.TransformDirection(Vector3.forward), out hit , 2000000))
                    {
                        if (hit.collider.tag == "B_OHRANIK" || hit.collider.tag == "OHRANIK" || hit.collider.tag == "RAKETA_OHRANIKA")
                        {
                            Debug.Log("POPADANIE_LUCHA");
                            
                            lazer.GetComponent<RAKETI_KORABLY>().CEL_RAKETI = hit.collider.gameObject;
                            lazer.GetComponent<RAKETI_KORABLY>().NAVODKA = true;
                        }
                    }
                    // The rocket's Update moves it before choosing its speed, so the value set
                    // here governs its first frame of travel; the mapping matches RAKETI_KORABLY.
                    if (SCRIPT_KORABL.Speed == 20000)
                    {
                        lazer.GetComponent<RAKETI_KORABLY>().speed = lazer.GetComponent<RAKETI_KORABLY>().speed_2;
                    }

                    if (SCRIPT_KORABL.Speed == 6000)
                    {
                        lazer.GetComponent<RAKETI_KORABLY>().speed = lazer.GetComponent<RAKETI_KORABLY>().speed_3;
                    }

                    if (SCRIPT_KORABL.Speed == 3000)
                    {
                        lazer.GetComponent<RAKETI_KORABLY>().speed = lazer.GetComponent<RAKETI_KORABLY>().speed_4;
                    }
                }
        }
    

    /// <summary>
    /// Public so that a UI button can fire without the keyboard; it does the same as the F key.
    /// </summary>
    public void Strelba()
    {
        Instantiate(snaryd, PUSHKA_L.transform.position + PUSHKA_L.transform.TransformDirection(Vector3.forward) * 1, PUSHKA_L.transform.rotation);
        EFFEKT_VISTRELA_L.Emit(100);
        EFFEKT_VISTRELA_P.Emit(100);
        ZVUK_STRELBA.Play();
    }

    public void STRELBA_RAKET()
    {
        // Each launch costs one rocket, and the count never goes below zero because launching
        // needs at least one.
        if (SCRIPT_KORABL.ZAPAS_RAKET > 0)
        {
            SCRIPT_KORABL.ZAPAS_RAKET = SCRIPT_KORABL.ZAPAS_RAKET - 1;
            GameObject lazer = Instantiate(RAKETA, PUSHKA_RAKETA.transform.position + PUSHKA_RAKETA.transform.TransformDirection(Vector3.forward) * 1, PUSHKA_RAKETA.transform.rotation) as GameObject;
            if (Physics.Raycast(LUCH.transform.position, LUCH.transform.TransformDirection(Vector3.forward), out hit, 2000000))
            {
                if (hit.collider.tag == "B_OHRANIK" || hit.collider.tag == "OHRANIK" || hit.collider.tag == "RAKETA_OHRANIKA")
                {
                    Debug.Log("POPADANIE_LUCHA");

                    lazer.GetComponent<RAKETI_KORABLY>().CEL_RAKETI = hit.collider.gameObject;
                    lazer.GetComponent<RAKETI_KORABLY>().NAVODKA = true;
                }
            }
            if (SCRIPT_KORABL.Speed == 20000)
            {
                lazer.GetComponent<RAKETI_KORABLY>().speed = lazer.GetComponent<RAKETI_KORABLY>().speed_2;
            }

            if (SCRIPT_KORABL.Speed == 6000)
            {
                lazer.GetComponent<RAKETI_KORABLY>().speed = lazer.GetComponent<RAKETI_KORABLY>().speed_3;
            }

            if (SCRIPT_KORABL.Speed == 3000)
            {
                lazer.GetComponent<RAKETI_KORABLY>().speed = lazer.GetComponent<RAKETI_KORABLY>().speed_4;
            }
        }
        else
        {
            // Shows only the rocket offer and hides the other five offers, so only one offer panel
            // is visible at a time.
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                PREDLOJENIE_PRICELA.SetActive(false);
                PREDLOJENIE_ENERGII.SetActive(false);
                PREDLOJENIE_RAKET.SetActive(true);
                PREDLOJENIE_TELEPORTA.SetActive(false);
                PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive(false);
                PREDLOJENIE_DENEG.SetActive(false);
            }

            else
            {
                ENG_PREDLOJENIE_PRICELA.SetActive(false);
                ENG_PREDLOJENIE_ENERGII.SetActive(false);
                ENG_PREDLOJENIE_RAKET.SetActive(true);
                ENG_PREDLOJENIE_TELEPORTA.SetActive(false);
                ENG_PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive(false);
                ENG_PREDLOJENIE_DENEG.SetActive(false);
            }
        }
        
    }
}
