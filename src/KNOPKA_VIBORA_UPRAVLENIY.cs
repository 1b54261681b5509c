/*
 * Shows the control-choice offer and hides the other offers, choosing the Russian or English set
 * by system language. Start finds the shared button sound on the object named Canvas. The handler
 * plays it, then switches the six objects of one language set so that only the control-choice
 * offer among them stays on.
 */
using UnityEngine;

public class KNOPKA_VIBORA_UPRAVLENIY : MonoBehaviour {
  
  //  предложения
  public GameObject PREDLOJENIE_VIBORA_UPRAVLENIY;
  /// <summary>
  /// There are six objects per language, and each must be assigned in the Inspector, or the
  /// SetActive call on it throws when the handler runs.
  /// </summary>
  public GameObject PREDLOJENIE_ENERGII;
  public GameObject PREDLOJENIE_PRICELA;
  public GameObject PREDLOJENIE_RAKET;
  public GameObject PREDLOJENIE_TELEPORTA;
  public GameObject PREDLOJENIE_DENEG;
  public GameObject ENG_PREDLOJENIE_ENERGII;
  public GameObject ENG_PREDLOJENIE_PRICELA;
  public GameObject ENG_PREDLOJENIE_RAKET;
  public GameObject ENG_PREDLOJENIE_TELEPORTA;
  public GameObject ENG_PREDLOJENIE_VIBORA_UPRAVLENIY;
  public GameObject ENG_PREDLOJENIE_DENEG;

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

  //  выбор управления
  public void KNOPKA_VIBOR_UPRAVLENIY() {
    
    //  вкл звука
    ZVUK_KNOPOK.Play();

    if (Application.systemLanguage == SystemLanguage.Russian) {
    
      //  выкл всех остальных предложений
      PREDLOJENIE_PRICELA.SetActive (false);
      PREDLOJENIE_ENERGII.SetActive (false);
      PREDLOJENIE_RAKET.SetActive (false);
      PREDLOJENIE_TELEPORTA.SetActive (false);
      //  вкл
      PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (true);
      // Unlike the sight handler, this handler hides no buy hint, so a hint already showing stays
      // visible.
      PREDLOJENIE_DENEG.SetActive (false);
    
    }else{
      ENG_PREDLOJENIE_PRICELA.SetActive (false);
      ENG_PREDLOJENIE_ENERGII.SetActive (false);
      ENG_PREDLOJENIE_RAKET.SetActive (false);
      ENG_PREDLOJENIE_TELEPORTA.SetActive (false);
      ENG_PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (true);
      ENG_PREDLOJENIE_DENEG.SetActive (false);
    }
 }
}
