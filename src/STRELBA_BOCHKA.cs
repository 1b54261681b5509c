/*
 * Switches this particle stream and its sound object on while KORABL is within
 * distanciy_do_korably, and off otherwise. Each particle collision takes POTERY_ENERGIY from the
 * ship's ZAPAS_ENERGIY and plays a hit sound.
 */
using UnityEngine;

public class STRELBA_BOCHKA : MonoBehaviour {
	public GameObject KORABL;
	public GameObject ZVUK_STRELBA;
	public float distanciy_do_korably = 100.0f;
	KORABL _KORABL;
	public int POTERY_ENERGIY = 1;
	public AudioSource POADANIE_SN_STRELBA_BOCHKA;
	// Use this for initialization
	void Start () {
		_KORABL = KORABL.GetComponent <KORABL> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Once the ship object is gone, the null check sends this to the else branch and keeps the
		// stream off.
		if (KORABL != null && Vector3.Distance (transform.position, KORABL.transform.position) < distanciy_do_korably) {
			ZVUK_STRELBA.SetActive (true);
			GetComponent<ParticleSystem> ().enableEmission = true;
		} else {
			GetComponent<ParticleSystem> ().enableEmission = false;
			ZVUK_STRELBA.SetActive (false);
		}
	}
	void OnParticleCollision (GameObject other) {
		_KORABL.ZAPAS_ENERGIY -= POTERY_ENERGIY;
		POADANIE_SN_STRELBA_BOCHKA.Play ();
	}
}
