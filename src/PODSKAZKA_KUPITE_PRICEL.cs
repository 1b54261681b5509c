using UnityEngine;

/// <summary>
/// VIKLUCHENIE_PODSKAZKI is private and not called here, so closing relies on being invoked by
/// name.
/// </summary>
public class PODSKAZKA_KUPITE_PRICEL : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}


	//ВЫКЛЮЧЕНИЕ ПОДСКАЗКИ
	void VIKLUCHENIE_PODSKAZKI()
	{
		this.gameObject.SetActive(false);
	}
}
