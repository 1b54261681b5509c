/*
 * Shows the sight offer in the player's language and hides the other offers when its handler is
 * called. The handler plays the button sound found on the object named Canvas in Start and hides
 * both buy-the-sight hints whatever the language. It then turns on one offer in one language set
 * and turns off that set's five others, leaving the other language set as it was.
 */
using UnityEngine;

public class KNOPKA_PRICEL : MonoBehaviour {

  //  предложения вкл
  public GameObject PREDLOJENIE_PRICELA;
  /// <summary>
  /// Each offer comes as a Russian object and an English object, and only the set that matches the
  /// system language is switched.
  /// </summary>
  public GameObject ENG_PREDLOJENIE_PRICELA;
  public GameObject PREDLOJENIE_ENERGII;
  public GameObject ENG_PREDLOJENIE_ENERGII;
  public GameObject PREDLOJENIE_RAKET;
  public GameObject ENG_PREDLOJENIE_RAKET;
  public GameObject PREDLOJENIE_TELEPORTA;
  public GameObject ENG_PREDLOJENIE_TELEPORTA;
  public GameObject PREDLOJENIE_VIBORA_UPRAVLENIY;
  public GameObject ENG_PREDLOJENIE_VIBORA_UPRAVLENIY;
  public GameObject PREDLOJENIE_DENEG;
  public GameObject ENG_PREDLOJENIE_DENEG;
  public GameObject PODSKAZKA_KUPITE_PRICEL;
  public GameObject ENG_PODSKAZKA_KUPITE_PRICEL;

  //  переменная для источника звука
  AudioSource ZVUK_KNOPOK;

  // Use this for initialization
  void Start () {

    //  назначение источника звука
    ZVUK_KNOPOK = 
      GameObject.Find("Canvas").GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {
  }

  //  приобретение прицела
  public void PRIOBRETENIE_PRICELA () {
    
    //  вкл звука
    ZVUK_KNOPOK.Play();
    
    PODSKAZKA_KUPITE_PRICEL.SetActive (false);
    ENG_PODSKAZKA_KUPITE_PRICEL.SetActive (false);
    
    // Any system language other than Russian, for example German, takes the English branch.
    if (Application.systemLanguage == SystemLanguage.Russian) {
      //  вкл прицела
      PREDLOJENIE_PRICELA.SetActive (true);

      //  выкл всех остальных предложений
      PREDLOJENIE_ENERGII.SetActive (false);
      PREDLOJENIE_RAKET.SetActive (false);
      PREDLOJENIE_TELEPORTA.SetActive (false);
      PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (false);
      PREDLOJENIE_DENEG.SetActive (false);
    }else{
      ENG_PREDLOJENIE_PRICELA.SetActive (true);
      ENG_PREDLOJENIE_ENERGII.SetActive (false);
      ENG_PREDLOJENIE_RAKET.SetActive (false);
      ENG_PREDLOJENIE_TELEPORTA.SetActive (false);
      ENG_PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (false);
      ENG_PREDLOJENIE_DENEG.SetActive (false);
    }

  }
}
