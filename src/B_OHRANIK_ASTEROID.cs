/*
 * Moves this object forward every frame toward the waypoint in TARGET_OHRANIK, which starts as
 * tochka_1 and is replaced by TRIG_TOCHKI_B_OHRANIKA_ASTEROID triggers, while MESH_OHRANIK turns
 * on its own. When KABINA comes within distanciy_do_korably, the mesh turns to KABINA and both
 * guns fire on a cooldown; otherwise the mesh faces the waypoint. A hit by a KORABL shell or
 * rocket clone spawns an explosion, adds to STATISTIKA.SUMMA_B_OHRANIKOV and MAGAZIN.TUGRIK, and
 * destroys this object.
 */
using UnityEngine;

public class B_OHRANIK_ASTEROID : MonoBehaviour
{
    public GameObject KABINA;

    public GameObject tochka_1;
    public float Speed;
    public GameObject TARGET_OHRANIK, TARGET_MESH_OHRANIK;
    private GameObject KORABL;
    public float distanciy_do_korably = 100;

    private Rigidbody rb;
    public GameObject sn_ohrana, pushka_L, pushka_P;
    /// <summary>
    /// Minimum seconds between volleys; with 2, a volley at time 10 allows the next one only once
    /// Time.time passes 12.
    /// </summary>
    public float zaderjka_pered_vistrelom = 2;
    private float vremy_poslednego_vistrela;
    public GameObject VZRIV_OHRANIKA, MESH_OHRANIK;
    public int PRIBAVKA_TUGRIK = 20;
    private AudioSource ZVUK_STRELBA;
    public ParticleSystem FIRE_VISTREL_L, FIRE_VISTREL_P;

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
        // Moves along the local forward axis. Translate runs before the LookAt below, so it uses
        // the heading set on the previous frame.
        transform.Translate(Vector3.forward * Time.deltaTime * Speed);

        MESH_OHRANIK.transform.LookAt(TARGET_MESH_OHRANIK.transform);
        transform.LookAt(TARGET_OHRANIK.transform);

        if (Vector3.Distance(transform.position, KABINA.transform.position) < distanciy_do_korably)
        {
            TARGET_MESH_OHRANIK = KABINA;

            if (Time.time > vremy_poslednego_vistrela + zaderjka_pered_vistrelom)
            {
                FIRE_VISTREL_L.Emit(100);
                FIRE_VISTREL_P.Emit(100);
                // Each shell spawns one unit in front of its gun, along the gun's forward axis,
                // and takes the gun's rotation.
                Instantiate(sn_ohrana, pushka_L.transform.position + pushka_L.transform.TransformDirection(Vector3.forward), pushka_L.transform.rotation);
                Instantiate(sn_ohrana, pushka_P.transform.position + pushka_P.transform.TransformDirection(Vector3.forward), pushka_P.transform.rotation);
                ZVUK_STRELBA.Play();
                vremy_poslednego_vistrela = Time.time;
            }
        }
        else TARGET_MESH_OHRANIK = TARGET_OHRANIK;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "SNARYD_KORABLY(Clone)")
        {
            
            Instantiate(VZRIV_OHRANIKA, transform.position, transform.rotation);
            STATISTIKA.SUMMA_B_OHRANIKOV++;
            MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
            Destroy(gameObject);
        }

        if (collision.gameObject.name == "RAKETA_KORABLY(Clone)")
        {
            Instantiate(VZRIV_OHRANIKA, transform.position, transform.rotation);
            STATISTIKA.SUMMA_B_OHRANIKOV++;
            MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
            Destroy(gameObject);
        }
    }
}
