/*
 * Drives a guard that flies toward a waypoint, shoots at the cabin once it comes within range, and
 * dies when a SNARYD_KORABLY or RAKETA_KORABLY clone hits it. Start adds the guard to STATISTIKA's
 * counter for its satellite unless a saved value already exists for that satellite.
 * OnCollisionEnter reverses that count, writes it to PlayerPrefs and pays PRIBAVKA_TUGRIK.
 * Waypoint triggers in trig_tochki_ohranik replace TARGET_OHRANIK when the guard enters them, so
 * the route is a chain of trigger objects.
 */
using UnityEngine;

public class OHRANIK : MonoBehaviour {
	public GameObject KABINA;
	public GameObject tochka_1;
	public float Speed;
	/// <summary>
	/// Current waypoint that the whole body turns toward each frame; trigger points replace it on
	/// contact.
	/// </summary>
	public GameObject TARGET_OHRANIK;
	public GameObject TARGET_MESH_OHRANIK;
	Rigidbody rb;
	public GameObject sn_ohrana;
	// Mesto rogdenya snaryda;
	public GameObject pushka;
	public float distanciy_do_korably = 100.0f;
	/// <summary>
	/// Starts at 0, so with the default 2-second delay the first shot can only come once Time.time
	/// passes 2.
	/// </summary>
	private float vremy_poslednego_vistrela;
	public float zaderjka_pered_vistrelom = 2.0f;
	public GameObject VZRIV_OHRANIKA;
	public GameObject MESH_OHRANIK;
	private AudioSource ZVUK_STRELBA;
	public ParticleSystem FIRE_VISTRELBI;
	private GameObject KORABL;
	public int PRIBAVKA_TUGRIK = 20;
	// ACTIVACIY_OBEKTOV ohranik
	public GameObject SPUTNIK_PREFAB;
	/// <summary>
	/// Taken from SPUTNIK_PREFAB, so every guard wired to the same object lowers one shared enemy
	/// count.
	/// </summary>
	private ACTIVACIY_OBEKTOV _ACTIVACIY_OBEKTOV;
	/// <summary>
	/// Selects one of the five per-satellite counters, 0 to 4; any other value touches none of
	/// them.
	/// </summary>
	public int NOMER_SPUTNIKA;
	// Use this for initialization
	void Start () {
		TARGET_OHRANIK = tochka_1;
		TARGET_MESH_OHRANIK = tochka_1;
		rb = GetComponent <Rigidbody> ();
		ZVUK_STRELBA = GetComponent <AudioSource> ();
		KORABL = GameObject.Find ("KORABL");
		_ACTIVACIY_OBEKTOV = SPUTNIK_PREFAB.GetComponent<ACTIVACIY_OBEKTOV> ();
		//ohranik
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_O") || PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_O") == -1) {
			if (NOMER_SPUTNIKA == 0) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_1") || PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_1") == -1) {
			if (NOMER_SPUTNIKA == 1) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1 ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_2") || PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_2") == -1) {
			if (NOMER_SPUTNIKA == 2) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2 ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_3") || PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_3") == -1) {
			if (NOMER_SPUTNIKA == 3) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3 ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_OHRANIKOV_S_4") || PlayerPrefs.GetInt ("KOLICHESTVO_OHRANIKOV_S_4") == -1) {
			if (NOMER_SPUTNIKA == 4) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4 ++;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		
		// Moves along the facing left by the previous frame's LookAt, so the turn below only takes
		// effect from the next frame.
		transform.Translate(Vector3.forward * Time.deltaTime * Speed);
		MESH_OHRANIK.transform.LookAt (TARGET_MESH_OHRANIK.transform);
		transform.LookAt (TARGET_OHRANIK.transform);
		if (Vector3.Distance (transform.position, KABINA.transform.position) < distanciy_do_korably) {
			TARGET_MESH_OHRANIK = KABINA;
			if (Time.time > vremy_poslednego_vistrela + zaderjka_pered_vistrelom) {
				FIRE_VISTRELBI.Emit (100);
				// The shell spawns one unit ahead of the gun along its forward axis, facing the
				// same way as the gun.
				Instantiate (sn_ohrana, pushka.transform.position + pushka.transform.TransformDirection (Vector3.forward), pushka.transform.rotation);
				ZVUK_STRELBA.Play ();
				vremy_poslednego_vistrela = Time.time;
			}
		} else {
			TARGET_MESH_OHRANIK = TARGET_OHRANIK;
		}

	}
	/// <summary>
	/// Both branches are identical apart from the projectile name, and Unity adds the (Clone)
	/// suffix to instantiated copies, so only spawned projectiles match.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name == "SNARYD_KORABLY(Clone)") {
			Instantiate (VZRIV_OHRANIKA, transform.position, transform.rotation);
			STATISTIKA.SUMMA_OHRANIKOV ++;
			MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
			// ohranik
			_ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV -= 1;
			if (NOMER_SPUTNIKA == 0) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_O", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O);
			}
			if (NOMER_SPUTNIKA == 1) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_1", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1);
			}
			if (NOMER_SPUTNIKA == 2) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_2", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2);
			}
			if (NOMER_SPUTNIKA == 3) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_3", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3);
			}
			if (NOMER_SPUTNIKA == 4) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_4", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4);
			}
			PlayerPrefs.Save ();
			Destroy (gameObject);
		}
		if (collision.gameObject.name == "RAKETA_KORABLY(Clone)") {
			Instantiate (VZRIV_OHRANIKA, transform.position, transform.rotation);
			STATISTIKA.SUMMA_OHRANIKOV ++;
			MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
			// ohranik
			_ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV -= 1;
			if (NOMER_SPUTNIKA == 0) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_O", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_O);
			}
			if (NOMER_SPUTNIKA == 1) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_1", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_1);
			}
			if (NOMER_SPUTNIKA == 2) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_2", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_2);
			}
			if (NOMER_SPUTNIKA == 3) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_3", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_3);
			}
			if (NOMER_SPUTNIKA == 4) {
				STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_OHRANIKOV_S_4", STATISTIKA.KOLICHESTVO_OHRANIKOV_S_4);
			}
			PlayerPrefs.Save ();
			Destroy (gameObject);
		}
	}
}
