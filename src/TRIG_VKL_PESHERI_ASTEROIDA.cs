/*
 * Each entry of an object tagged KORABL flips PESHERA_VKLUCHENA on the linked TRIG_VKL_ASTEROID
 * and shows either PESHERA_ASTEROID or ASTEROID to match. Starting from false, the first entry
 * shows PESHERA_ASTEROID and the next one ASTEROID.
 */
using UnityEngine;

public class TRIG_VKL_PESHERI_ASTEROIDA : MonoBehaviour
{
    public GameObject ASTEROID, PESHERA_ASTEROID, TRIG_VKL_ASTEROID;

    private void OnTriggerEnter(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL")
        {
            if(TRIG_VKL_ASTEROID.GetComponent<TRIG_VKL_ASTEROID>().PESHERA_VKLUCHENA == false)
            {
                TRIG_VKL_ASTEROID.GetComponent<TRIG_VKL_ASTEROID>().PESHERA_VKLUCHENA = true;
                PESHERA_ASTEROID.SetActive(true);
                ASTEROID.SetActive(false);
            }else
            {
                TRIG_VKL_ASTEROID.GetComponent<TRIG_VKL_ASTEROID>().PESHERA_VKLUCHENA = false;
                ASTEROID.SetActive(true);
                PESHERA_ASTEROID.SetActive(false);
            }



        }
    }
}
