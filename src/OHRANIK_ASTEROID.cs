/*
 * Moves this object forward every frame toward the waypoint in TARGET_OHRANIK, which starts as
 * tochka_1 and is replaced by TRIG_TOCHKI_OHRANIKA_ASTEROID triggers, while MESH_OHRANIK turns
 * separately. Within distanciy_do_korably of KABINA, the mesh aims at KABINA and the single gun
 * fires on a cooldown; otherwise the mesh faces the waypoint. A hit by a KORABL shell or rocket
 * clone spawns VZRIV_OHRANIKA, adds to STATISTIKA.SUMMA_OHRANIKOV and MAGAZIN.TUGRIK, and destroys
 * this object.
 */
using UnityEngine;

public class OHRANIK_ASTEROID : MonoBehaviour
{
    public GameObject KABINA;

    public GameObject tochka_1;
    public float Speed;
    public GameObject TARGET_OHRANIK, TARGET_MESH_OHRANIK;
    private GameObject KORABL;
    public float distanciy_do_korably = 100;
    
    private Rigidbody rb;
    public GameObject sn_ohrana, pushka;
    public float zaderjka_pered_vistrelom = 2;
    private float vremy_poslednego_vistrela;
    public GameObject VZRIV_OHRANIKA, MESH_OHRANIK;
    public int PRIBAVKA_TUGRIK = 20;
    private AudioSource ZVUK_STRELBA;
    public ParticleSystem FIRE_VISTRELBI;

    // Start is called before the first frame update
    void Start()
    {
        TARGET_OHRANIK = tochka_1;
        TARGET_MESH_OHRANIK = tochka_1;
        rb = GetComponent<Rigidbody>();
        ZVUK_STRELBA = GetComponent<AudioSource>();
        KORABL = GameObject.Find("KORABL");
    }

    // Update is called once per frame
    void Update()
    {
        // Translate uses the rotation from the previous frame's LookAt, because the LookAt calls
        // below run after it.
        transform.Translate(Vector3.forward * Time.deltaTime * Speed);

        MESH_OHRANIK .transform.LookAt(TARGET_MESH_OHRANIK.transform);
        transform.LookAt(TARGET_OHRANIK.transform);

        if(Vector3.Distance(transform.position, KABINA.transform.position) < distanciy_do_korably)
        {
            TARGET_MESH_OHRANIK = KABINA;
            
            // With a delay of 2 and the last shot at 5, the next shot needs Time.time above 7.
            if(Time.time > vremy_poslednego_vistrela + zaderjka_pered_vistrelom)
            {
                FIRE_VISTRELBI.Emit(100);
                // The shell appears one unit ahead of pushka along its forward axis and takes
                // pushka's rotation.
                Instantiate(sn_ohrana, pushka.transform.position + pushka.transform.TransformDirection(Vector3.forward), pushka.transform.rotation);
                ZVUK_STRELBA.Play();
                vremy_poslednego_vistrela = Time.time;
            }
        }else TARGET_MESH_OHRANIK = TARGET_OHRANIK;
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.name == "SNARYD_KORABLY(Clone)")
        {
            
            Instantiate(VZRIV_OHRANIKA, transform.position, transform.rotation);            
            STATISTIKA.SUMMA_OHRANIKOV++;
            MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
            Destroy(gameObject);
        }

        if (collision.gameObject.name == "RAKETA_KORABLY(Clone)")
        {
            Instantiate(VZRIV_OHRANIKA, transform.position, transform.rotation);
            STATISTIKA.SUMMA_OHRANIKOV++;
            MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
            Destroy(gameObject);
        }
    }
}
