/*
 * Shows PREFAB_METEORITOV while an object tagged KORABL is inside this trigger, and hides it again
 * when that object leaves.
 */
using UnityEngine;

public class ACTIVACIY_METEORITA : MonoBehaviour
{
    public GameObject PREFAB_METEORITOV;
    private void OnTriggerEnter(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            PREFAB_METEORITOV.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            PREFAB_METEORITOV.SetActive(false);
        }
    }
}
