using UnityEngine;

/// <summary>
/// Rocket hint pauses the game each frame until dismissed.
/// </summary>
public class PREDLOJENIE_RAKET : MonoBehaviour 
{
	//ссылки на окна
	public GameObject MAGAZIN;

	private AudioSource ZVUK_KNOPOK;

	//конструктор
	public PREDLOJENIE_RAKET()
	{}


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

	//ВЫКЛЮЧЕНИЕ ПОДСКАЗКИ
	public void VIKLUCHENIE_PREDLOJENIE_RAKET()
	{
		ZVUK_KNOPOK.Play ();
		this.gameObject.SetActive(false);
		Time.timeScale = 1;
	}
}
