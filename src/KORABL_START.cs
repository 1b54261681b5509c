using UnityEngine;

public class KORABL_START : MonoBehaviour
{
    public float Speed;             //  Скорость корабля
    public float speed_v_koridore = 100.0f; //  Скорость корабля в коридоре
    public bool PUSK;               //  Пуск корабля
    //--------------------------------------------------------//
    // Захватывает компонент Rigidbody
    Rigidbody rb;
        
    // Функция первого включения
	void Start ()
    {        
        // Захватывает компонент Rigidbody
        rb = GetComponent<Rigidbody>();

        // Overwrites any Speed set in the inspector. Change speed_v_koridore instead.
        Speed = speed_v_koridore;   // Стартовая скорость в коридоре
    }
    //---------------------------------------------------//

    // Функция обновления
    void Update ()
    {
		
	}
    //--------------------------------------------//

    // Функция фиксированного обновления
    void FixedUpdate ()
    {
        // Thrust is applied only while PUSK is set, once per physics step, so the corridor speed
        // keeps building.
        if (PUSK)
	    {
            rb.AddRelativeForce(Vector3.forward * Speed);
        }
    }
    //------------------------------------------//
}
