/*
 * While an object tagged KORABL is inside, sets that KORABL component's Speed to SPEED_PROXODA and
 * sets ACTIVACIY_OBEKTOV.ZAMEDLENIE. On exit it restores the saved Speed and clears the flag.
 */
using UnityEngine;

public class TRIG_SKOROSTI_ASTEROID : MonoBehaviour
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
            // Saved before the speed is overwritten, so that the exit handler can put it back.
            SPEED_DO_VXODA = _KORABL.Speed;
            ACTIVACIY_OBEKTOV.ZAMEDLENIE = true;
            _KORABL.Speed = SPEED_PROXODA;
        }
    }
    private void OnTriggerExit(Collider _collider)
    {
        if (_collider.gameObject.tag == "KORABL")
        {
            _KORABL.Speed = SPEED_DO_VXODA;
            ACTIVACIY_OBEKTOV.ZAMEDLENIE = false;
        }
    }
}
