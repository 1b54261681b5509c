/*
 * When an object tagged KORABL leaves this trigger after TRIG_USTANOVKI_BOMBI_ASTEROID has set
 * BOMBA_USTANOVLENA, adds PRIBAVKA_ALMAZ to MAGAZIN.ALMAZ, spawns VZRIV_ASTEROIDA here and
 * destroys ASTEROID_PREFAB.
 */
using UnityEngine;

public class TRIG_VZRIVA_ASTEROIDA : MonoBehaviour
{
    public bool BOMBA_USTANOVLENA;
    public GameObject ASTEROID_PREFAB, VZRIV_ASTEROIDA;
    public int PRIBAVKA_ALMAZ = 20;

    private void OnTriggerEnter(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL")
        {

        }
    }
    private void OnTriggerExit(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL" &&  BOMBA_USTANOVLENA)
        {
            MAGAZIN.ALMAZ += PRIBAVKA_ALMAZ;
            Instantiate(VZRIV_ASTEROIDA, transform.position, transform.rotation);
            Destroy(ASTEROID_PREFAB);
        }
    }

}
