using UnityEngine;

/// <summary>
/// Pushes the ball forward with force every frame and destroys it after udalenieShara seconds.
/// </summary>
public class shar_stal : MonoBehaviour {
	Rigidbody rb;
	public float Speed = 1000;
	public float udalenieShara = 1000;

	void Start () 
	{
		rb = GetComponent<Rigidbody> ();
		Destroy (gameObject, udalenieShara);


	}
	
	void Update () 
	{
		// The force is applied every frame, so the speed keeps growing, and it grows faster at
		// higher frame rates.
		rb.AddRelativeForce(Vector3.forward * Speed);

	}
}
