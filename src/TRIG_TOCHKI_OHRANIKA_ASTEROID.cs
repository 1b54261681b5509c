/*
 * When an object tagged OHRANIK enters, points its OHRANIK_ASTEROID at sled_tochka, so chained
 * triggers lead it from waypoint to waypoint.
 */
using UnityEngine;

public class TRIG_TOCHKI_OHRANIKA_ASTEROID : MonoBehaviour
{
    public GameObject sled_tochka;

    private void Start()
    {
             
    }

    private void Update()
    {
        
    }
    private void OnTriggerEnter(Collider _collider)
    {
        if(_collider.gameObject.tag == "OHRANIK")
        {
            _collider.gameObject.GetComponent<OHRANIK_ASTEROID>().TARGET_OHRANIK = sled_tochka;
        }
    }
}
