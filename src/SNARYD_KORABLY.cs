/*
 * Moves a ship projectile straight ahead each frame; after vremy_udaleniy seconds without a
 * collision, it adds one miss to KORABL and destroys itself.
 */
using UnityEngine;

public class SNARYD_KORABLY : MonoBehaviour {

    public float speed;
    KORABL _KORABL;
    public float vremy_udaleniy = 5;


    void Start ()
    {
        Invoke("UDALENIE_SNARYDA", vremy_udaleniy);
        _KORABL = GameObject.Find("KORABL").GetComponent<KORABL>();
    }
	

	void Update () 
    {
        transform.Translate (Vector3.forward * Time.deltaTime * speed);
	}

    void UDALENIE_SNARYDA()
    {
        _KORABL.KOLICHESTVO_NEPOPADANII++;
        Destroy(gameObject);
    }

    void OnCollisionEnter(Collision collision)
    {
        Destroy(gameObject);
    }
}
