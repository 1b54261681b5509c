using UnityEngine;

public class trig_tochki_B_ohranik : MonoBehaviour {
	public GameObject sled_tochka;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hands the next waypoint to any B_OHRANIK that enters. Chaining these triggers forms the
	/// patrol route.
	/// </summary>
	void OnTriggerEnter(Collider _collider) {
		if (_collider.gameObject.tag == "B_OHRANIK") {
			_collider.gameObject.GetComponent <B_OHRANIK> ().TARGET_OHRANIK = sled_tochka;
		}
	}
}
