/*
 * Swaps the teleport button state when an object tagged KORABL enters. TIP_TRIGERA 0 sets
 * KORABL.KORABL_V_ASTEROIDE, hides the teleport menu button and its background, activates all
 * three TRIG_VKL_1 entries, deactivates the two TRIG_VIKL_0 entries whose index differs from
 * NOMER_TRIGERA, and finally deactivates itself. Any other TIP_TRIGERA reverses this: the flag is
 * cleared, the menu is shown, all three TRIG_VIKL_0 entries are activated and the other two
 * TRIG_VKL_1 entries are hidden.
 */
using UnityEngine;

public class TRIG_VIKL_VIKL_KNOPKI_TELEPORTA : MonoBehaviour
{
    /// <summary>
    /// 0 selects the entering branch; any other value takes the leaving branch.
    /// </summary>
    public int TIP_TRIGERA;
    public int NOMER_TRIGERA;
    public GameObject FON_KNOPKA_MENU_TELEPORT;
    public GameObject KNOPKA_MENU_TELEPORT;
    public GameObject[] TRIG_VIKL_0_KNOPKI_TELEPORTA;
    public GameObject[] TRIG_VKL_1_KNOPKI_TELEPORTA;

    private void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "KORABL")
        {
            if (TIP_TRIGERA == 0)
            {
                KORABL.KORABL_V_ASTEROIDE = true;
                FON_KNOPKA_MENU_TELEPORT.SetActive(false);
                KNOPKA_MENU_TELEPORT.SetActive(false);

                // Both arrays need at least three elements, because indices 0 to 2 are used
                // directly.
                TRIG_VKL_1_KNOPKI_TELEPORTA[0].SetActive(true);
                TRIG_VKL_1_KNOPKI_TELEPORTA[1].SetActive(true);
                TRIG_VKL_1_KNOPKI_TELEPORTA[2].SetActive(true);

                // Example: with NOMER_TRIGERA 1, entries 2 and 0 are deactivated and entry 1 is
                // left as it is.
                if(NOMER_TRIGERA == 0)
                {
                    TRIG_VIKL_0_KNOPKI_TELEPORTA[1].SetActive(false);
                    TRIG_VIKL_0_KNOPKI_TELEPORTA[2].SetActive(false);
                }
                if(NOMER_TRIGERA == 1)
                {
                    TRIG_VIKL_0_KNOPKI_TELEPORTA[2].SetActive(false);
                    TRIG_VIKL_0_KNOPKI_TELEPORTA[0].SetActive(false);
                }

                if(NOMER_TRIGERA == 2)
                {
                    TRIG_VIKL_0_KNOPKI_TELEPORTA[1].SetActive(false);
                    TRIG_VIKL_0_KNOPKI_TELEPORTA[0].SetActive(false);
                }

                // The leaving branch reactivates every TRIG_VIKL_0 entry, so a trigger listed
                // there becomes active again after it switches itself off here.
                gameObject.SetActive(false);
            }else
            {
                KORABL.KORABL_V_ASTEROIDE = false;
                FON_KNOPKA_MENU_TELEPORT.SetActive(true);
                KNOPKA_MENU_TELEPORT.SetActive(true);

                TRIG_VIKL_0_KNOPKI_TELEPORTA[0].SetActive(true);
                TRIG_VIKL_0_KNOPKI_TELEPORTA[1].SetActive(true);
                TRIG_VIKL_0_KNOPKI_TELEPORTA[2].SetActive(true);

                if (NOMER_TRIGERA == 0)
                {
                    TRIG_VKL_1_KNOPKI_TELEPORTA[1].SetActive(false);
                    TRIG_VKL_1_KNOPKI_TELEPORTA[2].SetActive(false);
                }
                if (NOMER_TRIGERA == 1)
                {
                    TRIG_VKL_1_KNOPKI_TELEPORTA[2].SetActive(false);
                    TRIG_VKL_1_KNOPKI_TELEPORTA[0].SetActive(false);
                }

                if (NOMER_TRIGERA == 2)
                {
                    TRIG_VKL_1_KNOPKI_TELEPORTA[1].SetActive(false);
                    TRIG_VKL_1_KNOPKI_TELEPORTA[0].SetActive(false);
                }

            }
        }
    }
}
