/*
 * Toggles a door each time an object tagged KORABL enters or exits this trigger. When DVER_OTKRITA
 * is false, it sets OTKRITIE_DVERI to 1 and disables DVER_COLLIDER; when true, it sets 2 and
 * re-enables the collider.
 */
using UnityEngine;

public class TRIG_OTKRITIY_DVER_ASTEROIDA : MonoBehaviour
{
    public Animator DVER_ASTEROIDA_ANIMATOR;
    public bool DVER_OTKRITA = false;
    public Collider DVER_COLLIDER;
    private void OnTriggerEnter(Collider obj)
    {
        
        if (obj.gameObject.tag == "KORABL")
        {
            print("VHOD V TRIGER");
            // Enter and exit both flip DVER_OTKRITA, so a single pass through the trigger (enter,
            // then exit) opens the door and then closes it again.
            if (DVER_OTKRITA)
            {
                DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 2);
                DVER_COLLIDER.enabled = true;
                DVER_OTKRITA = false;

            }
            else
            {
                DVER_ASTEROIDA_ANIMATOR.enabled = true;
                DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 1);
                DVER_COLLIDER.enabled = false;
                DVER_OTKRITA = true;
            }
        }
    }
    private void OnTriggerExit(Collider obj)
    {

        if (obj.gameObject.tag == "KORABL")
        {
            print("VIHOD");
            if (DVER_OTKRITA)
            {
                DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 2);
                DVER_COLLIDER.enabled = true;
                DVER_OTKRITA = false;

            }
            else
            {
                DVER_ASTEROIDA_ANIMATOR.SetInteger("OTKRITIE_DVERI", 1);
                DVER_COLLIDER.enabled = false;
                DVER_OTKRITA = true;
            }
        }
    }
}
