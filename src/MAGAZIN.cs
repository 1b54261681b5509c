using UnityEngine;
using UnityEngine.UI;

public class MAGAZIN : MonoBehaviour {

  /// <summary>
  /// Static balances shared by every script. This class never writes them to PlayerPrefs.
  /// </summary>
  public static int TUGRIK;
  public static int ALMAZ;
  public int ALMAZ_START;
  public bool VKLUCHIT_ALMAZ_START;
  public GameObject MAGAZIN_PREF;
  public GameObject ENG_MAGAZIN_PREF;
  public Text KOLICHESTVO_TUGRIKOV;
  public Text KOLICHESTVO_ALMAZOV;
  public int SUMMA_TUGRIKKOV = 100;
  public GameObject OKNO_PREMINM_VERSIY;
  public GameObject ENG_OKNO_PREMINM_VERSIY;

  // Use this for initialization
  void Start () {
    // With the flag on, each Start overwrites the crystal balance with ALMAZ_START and discards
    // what was earned.
    if (VKLUCHIT_ALMAZ_START) {
      ALMAZ = ALMAZ_START;
    }
  }

  // Update is called once per frame
  void Update () {

    KOLICHESTVO_TUGRIKOV.text = TUGRIK.ToString ();
    // Each time coins reach SUMMA_TUGRIKKOV (100), they become one crystal and any excess is
    // dropped. For example, 130 coins turn into 1 crystal and 0 coins. The coin text is set before
    // this reset, so the old count shows for one frame.
    if (TUGRIK >= SUMMA_TUGRIKKOV) {
      TUGRIK = 0;
      ALMAZ = ALMAZ + 1;
    }
    KOLICHESTVO_ALMAZOV.text = ALMAZ.ToString ();
  }

  //  кнопка закрытия магазина, вкл звука
  public void KNOPKA_ZAKRITIY_MAGAZINA () {
    GetComponent<AudioSource>().Play();
    MAGAZIN_PREF.SetActive(false);
    ENG_MAGAZIN_PREF.SetActive(false);
  }
    
  //  кнопка закрытия окна предложения перейти на ПРЕМИУМ ВЕРСИЮ
  public void KNOPKA_ZAKRITIY_OKNA_PREMINM_VERSIY () {
    GetComponent<AudioSource>().Play();
    OKNO_PREMINM_VERSIY.SetActive(false);
    ENG_OKNO_PREMINM_VERSIY.SetActive(false);
  }

  //  кнопка покупки
  public void KNOPKA_POKUPKI () {
    // Plays the sound and opens the store page; no purchase is recorded here.
    GetComponent<AudioSource>().Play();

    //  переход на ПРЕМИУМ ВЕРСИЮ
    Application.OpenURL ("https://play.google.com/store/apps/details?id=com.SeltaTro.SMASHGALAXY");
  }
} 
