/*
 * Homing shell that moves forward each frame and then turns toward the object named KABINA. It
 * disappears on hitting anything tagged KORABL or after vremy_ischeznoveniy_snaryda seconds.
 */
using UnityEngine;

public class SN_OHRANA : MonoBehaviour {
	public float speed;
	GameObject KABINA;
	public float vremy_ischeznoveniy_snaryda = 5.0f;
	// Use this for initialization
	void Start () {
		Destroy(gameObject, vremy_ischeznoveniy_snaryda);
		KABINA = GameObject.Find ("KABINA");
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward* Time.deltaTime*speed);
		transform.LookAt (KABINA.transform);
	}
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "KORABL") {
			Debug.Log ("POPADANIE_V_ KORABL");
			Destroy(gameObject);
		}
	}
}
