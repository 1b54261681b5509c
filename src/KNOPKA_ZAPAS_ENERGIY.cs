using UnityEngine;

/// <summary>
/// Energy button: opens the energy offer, closes the others and lets the ship use that offer once
/// energy runs out.
/// </summary>
public class KNOPKA_ZAPAS_ENERGIY : MonoBehaviour {

  //  предложения
  public GameObject PREDLOJENIE_ENERGII;
  public GameObject PREDLOJENIE_PRICELA;
  public GameObject PREDLOJENIE_RAKET;
  public GameObject PREDLOJENIE_TELEPORTA;
  public GameObject PREDLOJENIE_VIBORA_UPRAVLENIY;
  public GameObject PREDLOJENIE_DENEG;
  public GameObject ENG_PREDLOJENIE_ENERGII;
  public GameObject ENG_PREDLOJENIE_PRICELA;
  public GameObject ENG_PREDLOJENIE_RAKET;
  public GameObject ENG_PREDLOJENIE_TELEPORTA;
  public GameObject ENG_PREDLOJENIE_VIBORA_UPRAVLENIY;
  public GameObject ENG_PREDLOJENIE_DENEG;

  //  подсказка купите энергию
  public GameObject PODSKAZKA_KUPITE_ENERGIY;
  public GameObject ENG_PODSKAZKA_KUPITE_ENERGIY;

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

  //  энегия
  public void KNOPKA_ENERGIY() {
    
    //  вкл звука
    ZVUK_KNOPOK.Play();

    //  разрешение использовать предложение энергии для продолжения полета
    //  после кончания энергии
    KORABL.PREDLOJENIE_ENERGIY_VKLUCHENA = true; 

    // The static KORABL flag is set before the language branch, so it is granted in both
    // languages.
    if (Application.systemLanguage == SystemLanguage.Russian) {
      
      //  выкл всех остальных предложений
      PREDLOJENIE_PRICELA.SetActive (false);
      //  вкл
      PREDLOJENIE_ENERGII.SetActive (true);
      PREDLOJENIE_RAKET.SetActive (false);
      PREDLOJENIE_TELEPORTA.SetActive (false);
      PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (false);
      PREDLOJENIE_DENEG.SetActive (false);
      // The "buy energy" hint is closed once the offer it points to is open.
      PODSKAZKA_KUPITE_ENERGIY.SetActive (false);
    
    }else{
      ENG_PREDLOJENIE_PRICELA.SetActive (false);
      ENG_PREDLOJENIE_ENERGII.SetActive (true);
      ENG_PREDLOJENIE_RAKET.SetActive (false);
      ENG_PREDLOJENIE_TELEPORTA.SetActive (false);
      ENG_PREDLOJENIE_VIBORA_UPRAVLENIY.SetActive (false);
      ENG_PREDLOJENIE_DENEG.SetActive (false);
      ENG_PODSKAZKA_KUPITE_ENERGIY.SetActive (false);
    }
 }
}
