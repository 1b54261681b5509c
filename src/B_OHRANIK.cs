/*
 * Drives one enemy guard: each frame it moves forward and turns toward TARGET_OHRANIK, and when
 * KABINA is within range it aims its mesh at KABINA and fires paired projectiles on a cooldown.
 * Start registers the guard in one of the five static STATISTIKA counters chosen by
 * NOMER_SPUTNIKA, unless a saved value for that counter already exists. A collision with an
 * instantiated ship projectile or rocket spawns an explosion and counts the kill. It also pays
 * PRIBAVKA_TUGRIK into MAGAZIN.TUGRIK, lowers the enemy count on the satellite prefab's
 * ACTIVACIY_OBEKTOV, saves the lowered per-satellite counter to PlayerPrefs and destroys the
 * guard.
 */
using UnityEngine;

public class B_OHRANIK : MonoBehaviour
{
	
	public GameObject KABINA;
	public GameObject tochka_1;
	
	
	public float Speed;
	public GameObject TARGET_OHRANIK;
	public GameObject TARGET_MESH_OHRANIK;
	Rigidbody rb;
	public GameObject sn_ohrana;
	public GameObject pushka_L;
	public GameObject pushka_P;
	/// <summary>
	/// Range in world units: while the guard is closer than this to KABINA, it aims its mesh there
	/// and may fire.
	/// </summary>
	public float distanciy_do_korably = 100;
	
	/// <summary>
	/// Holds the Time.time of the last volley. It starts at 0, so the first volley can fire as soon
	/// as Time.time passes zaderjka_pered_vistrelom.
	/// </summary>
	private float vremy_poslednego_vistrela;
	/// <summary>
	/// Example: with a volley at 10.0 and a delay of 2, the next volley fires on the first in-range
	/// frame with Time.time above 12.0.
	/// </summary>
	public float zaderjka_pered_vistrelom = 2;
	
	public GameObject VZRIV_OHRANIKA;
	
	public GameObject MESH_OHRANIK;
	
	AudioSource ZVUK_STRELBA;
	
	public ParticleSystem FIRE_VISTREL_L,FIRE_VISTREL_P;

    GameObject KORABL;

    public GameObject SPUTNIK_PREFAB;
    /// <summary>
    /// Taken from SPUTNIK_PREFAB in Start, so SPUTNIK_PREFAB must be assigned before the scene
    /// runs; each kill lowers its KOLICHESTVO_VRAGOV by one.
    /// </summary>
    ACTIVACIY_OBEKTOV _ACTIVACIY_OBEKTOV;
    /// <summary>
    /// Picks one of the five per-satellite counters, 0 to 4; any other value leaves all of them
    /// untouched in both Start and OnCollisionEnter.
    /// </summary>
    public int NOMER_SPUTNIKA;
    public int PRIBAVKA_TUGRIK = 20;


    void Start () 
	{
		// Both targets start at tochka_1, so Update has something to look at before the guard
		// first comes within range.
		TARGET_OHRANIK = tochka_1;
		TARGET_MESH_OHRANIK = tochka_1;
		rb = GetComponent<Rigidbody> ();
		
        ZVUK_STRELBA = GetComponent<AudioSource>();

        KORABL = GameObject.Find("KORABL");

        _ACTIVACIY_OBEKTOV = SPUTNIK_PREFAB.GetComponent<ACTIVACIY_OBEKTOV>();

        // A counter is raised only when its PlayerPrefs key is absent or holds -1. Once a kill has
        // saved a value, later guards for that satellite no longer add themselves at start.
        if ((PlayerPrefs.HasKey("KOLICHESTVO_B_OHRANIKOV_S_O") == false || PlayerPrefs.GetInt("KOLICHESTVO_B_OHRANIKOV_S_O") == -1) && NOMER_SPUTNIKA == 0)
        {
            STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O++;
        }

        if ((PlayerPrefs.HasKey("KOLICHESTVO_B_OHRANIKOV_S_1") == false || PlayerPrefs.GetInt("KOLICHESTVO_B_OHRANIKOV_S_1") == -1) && NOMER_SPUTNIKA == 1)
        {
            STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1++;
        }

        if ((PlayerPrefs.HasKey("KOLICHESTVO_B_OHRANIKOV_S_2") == false || PlayerPrefs.GetInt("KOLICHESTVO_B_OHRANIKOV_S_2") == -1) && NOMER_SPUTNIKA == 2)
        {
            STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2++;
        }

        if ((PlayerPrefs.HasKey("KOLICHESTVO_B_OHRANIKOV_S_3") == false || PlayerPrefs.GetInt("KOLICHESTVO_B_OHRANIKOV_S_3") == -1) && NOMER_SPUTNIKA == 3)
        {
            STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3++;
        }

        if ((PlayerPrefs.HasKey("KOLICHESTVO_B_OHRANIKOV_S_4") == false || PlayerPrefs.GetInt("KOLICHESTVO_B_OHRANIKOV_S_4") == -1) && NOMER_SPUTNIKA == 4)
        {
            STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4++;
        }
    }
	
	void Update ()
	{
		// Movement uses the facing left from the previous frame, because the LookAt calls below
		// run after this Translate.
		transform.Translate (Vector3.forward * Time.deltaTime * Speed);
		
		
		// The mesh turns toward the target chosen on the previous frame; the assignments below
		// take effect on the next frame.
		MESH_OHRANIK.transform.LookAt (TARGET_MESH_OHRANIK.transform);
		
		transform.LookAt(TARGET_OHRANIK.transform);
		
		// Only the distance to KABINA is checked, not any line of sight, so a guard can fire
		// through obstacles.
		if(Vector3.Distance(transform.position, KABINA.transform.position) <  distanciy_do_korably)
		{
			TARGET_MESH_OHRANIK = KABINA;
			
			// The cooldown is counted only while the guard is in range, so a guard that re-enters
			// range after the delay has passed fires at once.
			if(Time.time > vremy_poslednego_vistrela + zaderjka_pered_vistrelom)
			{
				FIRE_VISTREL_L.Emit(100) ;
				FIRE_VISTREL_P.Emit(100) ;
				
				// Each shot spawns one unit ahead of its gun along that gun's forward axis, facing
				// the same way as the gun.
				Instantiate(sn_ohrana, pushka_L.transform.position + pushka_L.transform.TransformDirection(Vector3.forward) * 1, pushka_L.transform.rotation);
				Instantiate(sn_ohrana, pushka_P.transform.position + pushka_P.transform.TransformDirection(Vector3.forward) * 1, pushka_P.transform.rotation);
				ZVUK_STRELBA.Play();
				
				vremy_poslednego_vistrela = Time.time;
			}
		}
		else
		{
			TARGET_MESH_OHRANIK = TARGET_OHRANIK;
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		// The match is on the object name. Unity appends "(Clone)" to instantiated objects, so
		// only spawned ship projectiles match here.
		if(collision.gameObject.name == "SNARYD_KORABLY(Clone)")
		{
			Instantiate(VZRIV_OHRANIKA,transform.position,transform.rotation);
			STATISTIKA.SUMMA_B_OHRANIKOV = STATISTIKA.SUMMA_B_OHRANIKOV + 1;
			MAGAZIN.TUGRIK = MAGAZIN.TUGRIK + PRIBAVKA_TUGRIK;
            // The count is lowered on the component of the assigned SPUTNIK_PREFAB object, which
            // is shared by every guard that points to the same object.
            _ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV = _ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV - 1;

            if (NOMER_SPUTNIKA == 0)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_O", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O);
            }

            if (NOMER_SPUTNIKA == 1)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_1", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1);
            }

            if (NOMER_SPUTNIKA == 2)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_2", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2);
            }


            if (NOMER_SPUTNIKA == 3)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_3", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3);
            }


            if (NOMER_SPUTNIKA == 4)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_4", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4);
            }

            // Writes the updated counter to storage at once, so the -1/absent check in a later
            // Start sees it.
            PlayerPrefs.Save();

            Destroy(gameObject);
		}

        // Same kill handling as the projectile branch above, triggered by an instantiated ship
        // rocket.
        if (collision.gameObject.name == "RAKETA_KORABLY(Clone)")
        {
            Instantiate(VZRIV_OHRANIKA, transform.position, transform.rotation);
            STATISTIKA.SUMMA_B_OHRANIKOV = STATISTIKA.SUMMA_B_OHRANIKOV + 1;
            MAGAZIN.TUGRIK = MAGAZIN.TUGRIK + PRIBAVKA_TUGRIK;
            _ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV = _ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV - 1;

            if (NOMER_SPUTNIKA == 0)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_O", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_O);
            }

            if (NOMER_SPUTNIKA == 1)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_1", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_1);
            }

            if (NOMER_SPUTNIKA == 2)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_2", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_2);
            }


            if (NOMER_SPUTNIKA == 3)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_3", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_3);
            }


            if (NOMER_SPUTNIKA == 4)
            {
                STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4 = STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4 - 1;
                PlayerPrefs.SetInt("KOLICHESTVO_B_OHRANIKOV_S_4", STATISTIKA.KOLICHESTVO_B_OHRANIKOV_S_4);
            }

            PlayerPrefs.Save();


            Destroy(gameObject);
        }

    }
}
