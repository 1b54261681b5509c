/*
 * Runs a turret. Each frame, if KORABL is within DISTANCIY_STRELBI, it enables the animator, fires
 * a shell from TOCHKA_VILETA_SNARYDA once the cooldown has passed, and turns BASHNY toward KORABL
 * around its vertical axis only; out of range it disables the animator. A hit by a KORABL shell or
 * rocket clone spawns VZRIV_ZENITKI, adds to STATISTIKA.SUMMA_ZENITOK and MAGAZIN.TUGRIK, and
 * destroys the turret.
 */
using UnityEngine;

public class ZENITKA_ASTEROID : MonoBehaviour
{
    public GameObject BASHNY, KORABL, SNARYD_ZENITKI;
    public GameObject TOCHKA_VILETA_SNARYDA;
    public ParticleSystem FIRE_VISTRELOV;
    private float vremy_poslednego_vistrela;
    public float DISTANCIY_STRELBI = 100;
    public float zaderjka_pered_vistrelom = 2;
    public GameObject VZRIV_ZENITKI;
    private Animator ZENITKA_ANIMATOR;
    public int PRIBAVKA_TUGRIK = 20;
    private AudioSource VISTREL_ZENITKI;
    void Start()
    {
        ZENITKA_ANIMATOR = GetComponent<Animator>();
        VISTREL_ZENITKI = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
            // The check is inclusive: a distance of exactly DISTANCIY_STRELBI still counts as in
            // range.
            if (Vector3.Distance(transform.position, KORABL.transform.position) <= DISTANCIY_STRELBI)
            {
                ZENITKA_ANIMATOR.enabled = true;
                // With the default delay of 2 and the last shot at 5, the next shot needs
                // Time.time above 7.
                if (Time.time > vremy_poslednego_vistrela + zaderjka_pered_vistrelom)
                {
                    FIRE_VISTRELOV.Emit(100);
                    Instantiate(SNARYD_ZENITKI, TOCHKA_VILETA_SNARYDA.transform.position + TOCHKA_VILETA_SNARYDA.transform.TransformDirection(Vector3.forward), TOCHKA_VILETA_SNARYDA.transform.rotation);
                    VISTREL_ZENITKI.Play();
                    vremy_poslednego_vistrela = Time.time;
                }
                BASHNY.transform.LookAt(KORABL.transform);
                // Keeps only the Y angle, so the tower yaws toward KORABL without pitching or
                // rolling when KORABL is above or below it.
                BASHNY.transform.localEulerAngles = new Vector3(0f, BASHNY.transform.localEulerAngles.y, 0f);
            }
            else ZENITKA_ANIMATOR.enabled = false;
        
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "SNARYD_KORABLY(Clone)")
        {
            
            Instantiate(VZRIV_ZENITKI, transform.position, transform.rotation);
            STATISTIKA.SUMMA_ZENITOK++;
            MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
            Destroy(gameObject);
        }

        if (collision.gameObject.name == "RAKETA_KORABLY(Clone)")
        {
            Instantiate(VZRIV_ZENITKI, transform.position, transform.rotation);
            STATISTIKA.SUMMA_ZENITOK++;
            MAGAZIN.TUGRIK += PRIBAVKA_TUGRIK;
            Destroy(gameObject);
        }
    }
}
