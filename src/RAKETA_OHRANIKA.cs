/*
 * Flies straight ahead for at most vremy_ischeznoveniy_snaryda seconds and ends on its first
 * collision. Hitting anything tagged KORABL leaves an explosion attached to the ship, and being
 * hit by a SNARYD_KORABLY or RAKETA_KORABLY clone counts a kill and pays PRIBAVKA_TUGRIK.
 */
using UnityEngine;

public class RAKETA_OHRANIKA : MonoBehaviour {
	public GameObject VZRIV_RAKET_OHRANIKA;
	public GameObject VZRIV_RAKET_NA_KORABL;
	public float speed = 500.0f;
	Rigidbody rb;
	public float vremy_ischeznoveniy_snaryda = 5.0f;
	private GameObject KORABL;
	public int PRIBAVKA_TUGRIK = 15;

	void Start()
	{
		Destroy(gameObject, vremy_ischeznoveniy_snaryda);
		KORABL = GameObject.Find ("KORABL");
		rb = GetComponent <Rigidbody> ();
	}

	void Update()
	{
		transform.Translate (Vector3.forward * Time.deltaTime * speed);
	}
	void OnCollisionEnter (Collision collision) {
			if (collision.gameObject.tag == "KORABL") {

				Debug.Log ("POPADANIE_POPADANIE_RAKET");
				GameObject VZRIV = Instantiate (VZRIV_RAKET_NA_KORABL, transform.position, transform.rotation) as GameObject;
				// Parenting to KORABL, found by name in Start, makes the explosion move with the
				// ship.
				VZRIV.transform.parent = KORABL.transform;
				Destroy(gameObject);
				// Each handled case returns so that it does not fall through to the generic
				// explosion below.
				return;
			}

			if (collision.gameObject.name == "SNARYD_KORABLY(Clone)") {
				Instantiate (VZRIV_RAKET_OHRANIKA, transform.position, transform.rotation);
				STATISTIKA.SUMMA_RAKET ++;
				MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
				Destroy (gameObject);
				return;
			}

		if (collision.gameObject.name == "RAKETA_KORABLY(Clone)") {
			Instantiate (VZRIV_RAKET_OHRANIKA, transform.position, transform.rotation);
			STATISTIKA.SUMMA_RAKET ++;
			MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
			Destroy (gameObject);
			return;
		}
			// Any other collision: the rocket explodes where it is.
			Instantiate (VZRIV_RAKET_OHRANIKA, transform.position, transform.rotation);
			Destroy (gameObject);
		
	}
}
