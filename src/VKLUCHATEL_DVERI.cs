/*
 * Opens the door when a KORABL shell or rocket clone hits this object: it enables the animator,
 * sets OTKRITIE_DVERI to 1 and disables DVER_COLLIDER.
 */
using UnityEngine;




public class VKLUCHATEL_DVERI : MonoBehaviour
{
    public Animator DVER_ASTEROIDA_ANIMATOR;
    public Collider DVER_COLLIDER;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }




    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "SNARYD_KORABLY(Clone)")
        {
            DVER_ASTEROIDA_ANIMATOR.enabled = true;
            DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 1);
            DVER_COLLIDER.enabled = false;
        }

        // Matching uses the exact clone name, so only instantiated copies of these prefabs count;
        // both branches do the same thing.
        if (collision.gameObject.name == "RAKETA_KORABLY(Clone)")
        {
            DVER_ASTEROIDA_ANIMATOR.enabled = true;
            DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 1);
            DVER_COLLIDER.enabled = false;
        }
    }
}
