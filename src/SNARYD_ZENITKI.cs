using UnityEngine;

/// <summary>
/// Turret shell. It moves along its own forward axis and is removed on timeout or on touching
/// anything tagged KORABL.
/// </summary>
public class SNARYD_ZENITKI : MonoBehaviour {
	public float SPEED_SNARYDA = 100.0f;
	public float vremy_ischeznoveniy_snaryda = 5.0f;
	// Use this for initialization
	void Start () {
		Destroy(gameObject, vremy_ischeznoveniy_snaryda);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward* Time.deltaTime*SPEED_SNARYDA);
	}
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "KORABL") {
			Debug.Log ("POPADANIE_V_ KORABL");
			Destroy(gameObject);
		}
	}
}
