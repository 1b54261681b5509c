using UnityEngine;

/// <summary>
/// Holds a reference to the rocket hint; no behaviour of its own.
/// </summary>
public class PODSKAZKI : MonoBehaviour 
{
	//ПОДСКАЗКИ

	//новая подсказка о ракетах
	public GameObject PREDLOJENIE_RAKET;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
