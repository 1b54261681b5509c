/*
 * Swaps PUSTISHKA_ASTEROID for ASTEROID while an object tagged KORABL is inside this trigger, and
 * swaps them back on exit.
 */
using UnityEngine;

public class TRIG_VKL_ASTEROID : MonoBehaviour
{
    public GameObject PUSTISHKA_ASTEROID, ASTEROID;
    /// <summary>
    /// Not read in this class; TRIG_VKL_PESHERI_ASTEROIDA flips it to track which version is shown.
    /// </summary>
    public bool PESHERA_VKLUCHENA;

    private void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag=="KORABL")
        {
            ASTEROID.SetActive(true);
            PUSTISHKA_ASTEROID.SetActive(false);
        }
    }
    private void OnTriggerExit(Collider obj)
    {
        if (obj.gameObject.tag == "KORABL")
        {
            PUSTISHKA_ASTEROID.SetActive(true);
            ASTEROID.SetActive(false);
        }
    }
}
