/*
 * Activates OHRANA_ASTEROIDA when an object tagged KORABL enters this trigger and deactivates it
 * on exit, so it is active only while that object is inside.
 */
using UnityEngine;

public class ACTIVACIY_OHRANI_ASTEROIDA : MonoBehaviour
{
    public GameObject OHRANA_ASTEROIDA;
    private void OnTriggerEnter(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL")
        {
            OHRANA_ASTEROIDA.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            OHRANA_ASTEROIDA.SetActive(false);
        }
    }
}
