using UnityEngine;

/// <summary>
/// Spins the switch about its local X axis at _speed degrees per second.
/// </summary>
public class VRASHENIE_VKLUCHATELEI : MonoBehaviour
{
    public float _speed = 10;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Time.deltaTime * _speed, 0f, 0f);
    }
}
