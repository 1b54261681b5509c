/*
 * Sets that KORABL component's Speed to SPEED_PROXODA while an object tagged KORABL is inside this
 * trigger, and restores the speed saved on entry when it leaves.
 */
using UnityEngine;

public class TRIG_ZAMED_SKOR_DVER : MonoBehaviour
{
    public GameObject KORABL;
    private KORABL _KORABL;
    public float SPEED_DO_VXODA;
    public float SPEED_PROXODA = 10000;

    private void Start()
    {
        _KORABL = KORABL.GetComponent<KORABL>();
    }

    private void Update()
    {
        
    }

    private void OnTriggerEnter(Collider _collider)
    {
        if(_collider.gameObject.tag == "KORABL")
        {
            // Saved first so that the exit handler can put it back.
            SPEED_DO_VXODA = _KORABL.Speed;
            _KORABL.Speed = SPEED_PROXODA;
        }
    }
    private void OnTriggerExit(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            _KORABL.Speed = SPEED_DO_VXODA;
        }
    }
}
