/*
 * When an object tagged B_OHRANIK enters, points its B_OHRANIK_ASTEROID at sled_tochka, so chained
 * triggers pass it from waypoint to waypoint.
 */
using UnityEngine;

public class TRIG_TOCHKI_B_OHRANIKA_ASTEROID : MonoBehaviour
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
        if(_collider.gameObject.tag == "B_OHRANIK")
        {
            _collider.gameObject.GetComponent<B_OHRANIK_ASTEROID>().TARGET_OHRANIK = sled_tochka;
        }
    }
}
