using UnityEngine;

/// <summary>
/// Pushes the ball forward with force every physics step and destroys it after udalenieShara
/// seconds.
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
	
	void FixedUpdate () 
	{
		// The force is applied every physics step, so the speed keeps growing at the same rate
		// whatever the frame rate.
		rb.AddRelativeForce(Vector3.forward * Speed);

	}
}
