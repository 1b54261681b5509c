using UnityEngine;

/// <summary>
/// Holds time at zero every frame while this object is active, so other scripts cannot resume it
/// until it is disabled.
/// </summary>
public class PAUZA : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
		Time.timeScale = 0;
	}
}
