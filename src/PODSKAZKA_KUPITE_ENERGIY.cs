using UnityEngine;

public class PODSKAZKA_KUPITE_ENERGIY : MonoBehaviour 
{
	//ссылки на окна
	public GameObject FON_TEXT;
	// Use this for initialization
	void Start () 
	{
		// Hides the background text five seconds after the hint starts.
		Invoke("VIKLUCHENIE_TEXTA", 5);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}


	void VIKLUCHENIE_TEXTA()
	{
		FON_TEXT.SetActive(false);
	}
}
