using UnityEngine;

/// <summary>
/// Bomb hint freezes time each frame until closed; closing resumes time at normal speed.
/// </summary>
public class PODSKAZKA_DLY_BOMBI : MonoBehaviour 
{

	private AudioSource ZVUK_KNOPOK;



	// Use this for initialization
	void Start () 
	{
		ZVUK_KNOPOK = GameObject.Find ("Canvas").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Time.timeScale = 0;
	}

	public void VIKLUCHENIE_PODSKAZKA_DLY_BOMBI()
	{
		ZVUK_KNOPOK.Play ();
		Time.timeScale = 1;
		this.gameObject.SetActive(false);
	}
}
