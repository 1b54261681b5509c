/*
 * Moves a ship rocket forward each frame, homing on CEL_RAKETI when NAVODKA is set. For its first
 * two seconds its speed follows the ship's speed, and after that it is fixed at speed_1. If the
 * rocket hits nothing within vremy_udaleniy seconds, it records a miss on KORABL and removes
 * itself.
 */
using UnityEngine;
using System.Collections;

public class RAKETI_KORABLY : MonoBehaviour {

    public float speed;
    public bool NAVODKA = false;
    public bool USKORENIE_RAKETI = false;
    public GameObject CEL_RAKETI;

    KORABL SCRIPT_KORABL;
    GameObject PREFAB_KORABL;
    KORABL _KORABL;

    public float speed_1 = 500;
    public float speed_2 = 2100;
    public float speed_3 = 6300;
    public float speed_4 = 3150;

    public float vremy_udaleniy = 5;


    void Start()
    {
        PREFAB_KORABL = GameObject.Find("KORABL");
        SCRIPT_KORABL = PREFAB_KORABL.GetComponent<KORABL>();
        Debug.Log("USKORENIE");
        StartCoroutine(VKLUCHENIE_USKORENIY_RAKETI());
        // A collision destroys the rocket first, so the miss count is raised only when the timer
        // runs out.
        Invoke("UDALENIE_RAKETI", vremy_udaleniy);
        _KORABL = GameObject.Find("KORABL").GetComponent<KORABL>();
    }

    void UDALENIE_RAKETI()
    {
        _KORABL.KOLICHESTVO_NEPOPADANII = _KORABL.KOLICHESTVO_NEPOPADANII + 1;
        Destroy(gameObject);
    }

    IEnumerator VKLUCHENIE_USKORENIY_RAKETI()
    {
        yield return new WaitForSeconds(2);
        USKORENIE_RAKETI = true;
    }

    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);

        if (NAVODKA == true && CEL_RAKETI != null)
        {
            // The null check also covers a target that has been destroyed, because Unity objects
            // compare equal to null once destroyed.
            transform.LookAt(CEL_RAKETI.transform);
        }

        // The ship speed is compared exactly, so 20000 gives 2100, 6000 gives 6300 and 3000 gives
        // 3150; any other ship speed keeps the current value.
        if (USKORENIE_RAKETI == false)
        {
            if (SCRIPT_KORABL.Speed == 20000)
            {
                speed = speed_2;
            }

            if (SCRIPT_KORABL.Speed == 6000)
            {
                speed = speed_3;
            }

            if (SCRIPT_KORABL.Speed == 3000)
            {
                speed = speed_4;
            }
        }

        else
        {
            speed = speed_1;
        }
        
    }

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log("POPADANIE_RAKETI_KORABLY");
        Destroy(gameObject);
    }
}
