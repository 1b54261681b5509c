/*
 * Closes the door when an object tagged KORABL enters, by setting OTKRITIE_DVERI to 2 and
 * re-enabling DVER_COLLIDER.
 */
using UnityEngine;

public class TRIG_ZAKRITIY_DVERI : MonoBehaviour
{
    public Animator DVER_ASTEROIDA_ANIMATOR;
    public Collider DVER_COLLIDER;
    private void OnTriggerEnter(Collider obj)
    {

        if (obj.gameObject.tag == "KORABL")
        {
            DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 2);
            DVER_COLLIDER.enabled = true;
        }
    }
}
