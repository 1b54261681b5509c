using UnityEngine;

public class trig_1Korabl_1 : MonoBehaviour {
	public GameObject camera_shar;
	strelba _strelba;
	public float posX = 2.72f;
	// Use this for initialization
	void Start () {
		_strelba = GameObject.Find ("Canvas").GetComponent <strelba> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// When the player enters, camera_shar moves to posX on its local X axis and strelba switches
	/// to the sn_sharStal projectile.
	/// </summary>
	void OnTriggerEnter(Collider obj)
	{
		if (obj.gameObject.tag == "Player")
		{
			camera_shar.transform.localPosition = new Vector3 (posX, 0, 0);
			_strelba.snaryd = _strelba.sn_sharStal;
		}
	}
}
