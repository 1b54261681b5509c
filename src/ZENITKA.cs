/*
 * Controls a turret that, while KORABL is within DISTANCIY_STRELBI, runs its animation, swivels
 * its tower toward the ship and fires shells on a fixed cooldown. Start and OnCollisionEnter keep
 * the same per-satellite bookkeeping as the guard. A turret adds itself to STATISTIKA's counter
 * for NOMER_SPUTNIKA unless a saved value exists. When a SNARYD_KORABLY or RAKETA_KORABLY clone
 * hits it, the turret pays PRIBAVKA_TUGRIK, lowers the enemy count, saves the lowered counter and
 * destroys itself.
 */
using UnityEngine;

public class ZENITKA : MonoBehaviour {
	public GameObject BASHNY;
	private float vremy_poslednego_vistrela;
	public float zaderjka_pered_vistrelom = 2.0f;
	public GameObject KORABL;		// Opredelyaet tochku nacelivaniya i distanciy cel'
	public float DISTANCIY_STRELBI = 100.0f;
	public GameObject SNARYD_ZENITKI;
	public GameObject TOCHKA_VILETA_SNARYDA;	// Mesto pervonacalb'nogo rogdeniya snaryda
	public ParticleSystem FIRE_VISTRELOV;		// Dim iz strelbi pushki;
	private Animator ZENITKA_ANIMATOR;
	private AudioSource VISTREL_ZENITKI;
	public GameObject VZRIV_ZENITKI;
	public int PRIBAVKA_TUGRIK = 20;
	// ACTIVACIY_OBEKTOV zenitka
	public GameObject SPUTNIK_PREFAB;
	private ACTIVACIY_OBEKTOV _ACTIVACIY_OBEKTOV;
	/// <summary>
	/// Picks one of five counters, 0 to 4; other values update none of them.
	/// </summary>
	public int NOMER_SPUTNIKA;
	// Use this for initialization
	void Start () {
		ZENITKA_ANIMATOR = GetComponent<Animator> ();
		VISTREL_ZENITKI = GetComponent<AudioSource> ();
		_ACTIVACIY_OBEKTOV = SPUTNIK_PREFAB.GetComponent<ACTIVACIY_OBEKTOV> ();
		//zenitka
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_O") || PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_O") == -1) {
			if (NOMER_SPUTNIKA == 0) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_O ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_1") || PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_1") == -1) {
			if (NOMER_SPUTNIKA == 1) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_1 ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_2") || PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_2") == -1) {
			if (NOMER_SPUTNIKA == 2) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_2 ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_3") || PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_3") == -1) {
			if (NOMER_SPUTNIKA == 3) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_3 ++;
			}
		}
		if (!PlayerPrefs.HasKey ("KOLICHESTVO_ZENITOK_S_4") || PlayerPrefs.GetInt ("KOLICHESTVO_ZENITOK_S_4") == -1) {
			if (NOMER_SPUTNIKA == 4) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_4 ++;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// The range test is inclusive, so a ship exactly DISTANCIY_STRELBI away still draws fire.
		if (Vector3.Distance (transform.position, KORABL.transform.position) <= DISTANCIY_STRELBI) {
			// The animator runs only in range, so the turret pose freezes while the ship is away.
			ZENITKA_ANIMATOR.enabled = true;
			// vremy_poslednego_vistrela starts at 0, so the first shot waits until Time.time
			// exceeds the delay, 2 seconds by default. After that, shots are at least that far
			// apart.
			if (Time.time > vremy_poslednego_vistrela + zaderjka_pered_vistrelom) {
				FIRE_VISTRELOV.Emit (100);
				// Spawns the shell one unit along TOCHKA_VILETA_SNARYDA's forward direction,
				// facing the same way as that point.
				Instantiate (SNARYD_ZENITKI, TOCHKA_VILETA_SNARYDA.transform.position + TOCHKA_VILETA_SNARYDA.transform.TransformDirection (Vector3.forward), TOCHKA_VILETA_SNARYDA.transform.rotation);
				VISTREL_ZENITKI.Play ();
				vremy_poslednego_vistrela = Time.time;
			}
			BASHNY.transform.LookAt (KORABL.transform);
			// Keeps only the yaw from LookAt: a ship above the tower would otherwise tilt it, so
			// pitch and roll are reset to 0.
			BASHNY.transform.localEulerAngles = new Vector3 (0, BASHNY.transform.localEulerAngles.y, 0);
		} else {
			ZENITKA_ANIMATOR.enabled = false;
		}

	}

	/// <summary>
	/// The two branches differ only in the projectile name, and the (Clone) suffix means only
	/// instantiated copies match.
	/// </summary>
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.name == "SNARYD_KORABLY(Clone)") {
			Instantiate (VZRIV_ZENITKI, transform.position, transform.rotation);
			STATISTIKA.SUMMA_ZENITOK ++;
			MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
			// zenitka
			_ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV -= 1;
			if (NOMER_SPUTNIKA == 0) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_O -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_O", STATISTIKA.KOLICHESTVO_ZENITOK_S_O);
			}
			if (NOMER_SPUTNIKA == 1) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_1 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_1", STATISTIKA.KOLICHESTVO_ZENITOK_S_1);
			}
			if (NOMER_SPUTNIKA == 2) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_2 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_2", STATISTIKA.KOLICHESTVO_ZENITOK_S_2);
			}
			if (NOMER_SPUTNIKA == 3) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_3 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_3", STATISTIKA.KOLICHESTVO_ZENITOK_S_3);
			}
			if (NOMER_SPUTNIKA == 4) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_4 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_4", STATISTIKA.KOLICHESTVO_ZENITOK_S_4);
			}
			// Writes the updated counter to disk before the object is destroyed.
			PlayerPrefs.Save ();
			Destroy (gameObject);
		}
		if (collision.gameObject.name == "RAKETA_KORABLY(Clone)") {
			Instantiate (VZRIV_ZENITKI, transform.position, transform.rotation);
			STATISTIKA.SUMMA_ZENITOK ++;
			MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
			// zenitka
			_ACTIVACIY_OBEKTOV.KOLICHESTVO_VRAGOV -= 1;
			if (NOMER_SPUTNIKA == 0) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_O -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_O", STATISTIKA.KOLICHESTVO_ZENITOK_S_O);
			}
			if (NOMER_SPUTNIKA == 1) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_1 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_1", STATISTIKA.KOLICHESTVO_ZENITOK_S_1);
			}
			if (NOMER_SPUTNIKA == 2) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_2 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_2", STATISTIKA.KOLICHESTVO_ZENITOK_S_2);
			}
			if (NOMER_SPUTNIKA == 3) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_3 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_3", STATISTIKA.KOLICHESTVO_ZENITOK_S_3);
			}
			if (NOMER_SPUTNIKA == 4) {
				STATISTIKA.KOLICHESTVO_ZENITOK_S_4 -= 1;
				PlayerPrefs.SetInt ("KOLICHESTVO_ZENITOK_S_4", STATISTIKA.KOLICHESTVO_ZENITOK_S_4);
			}
			PlayerPrefs.Save ();
			Destroy (gameObject);
		}
	}
}
