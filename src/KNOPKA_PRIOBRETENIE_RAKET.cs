using UnityEngine;
using  UnityEngine.UI;

/// <summary>
/// Panel buttons that trade crystals (MAGAZIN.ALMAZ) for missiles. The defaults are 10 for 5, 40
/// for 10 and 100 for 15.
/// </summary>
public class KNOPKA_PRIOBRETENIE_RAKET : MonoBehaviour {
  //  ссылка на корабль
  KORABL _KORABL;

  //  надпись "не хватает денег для покупки"
  public GameObject NET_DENEG;
  /// <summary>
  /// English copy of the notice, shown instead of NET_DENEG when the device language is not
  /// Russian.
  /// </summary>
  public GameObject ENG_NET_DENEG;

  //  переменная для источника звука
  AudioSource ZVUK_KNOPOK;

  // Use this for initialization
  void Start () {
    
    //  назначение источника звука
    ZVUK_KNOPOK = 
      GameObject.Find("Canvas").GetComponent<AudioSource>();

    //  ссылка на корабль
    _KORABL = GameObject.Find("KORABL").GetComponent<KORABL>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  //  покупка 10 ракет
  public int CENA_10_RAKET = 5; 

  //  вкл
  public void PRIOBRETENIE_10_RAKET () {
    
    //  вкл звука
    ZVUK_KNOPOK.Play();

    //  выкл панели
    gameObject.SetActive (false);

    //  если достаточно денег для покупки, то вычетаем из кошелька нужную сумму 
    //  и добавляем в запас ракет
    //  иначе, вкл надпись "не хватает денег для покупки"
    if (MAGAZIN.ALMAZ >= CENA_10_RAKET)
      {MAGAZIN.ALMAZ = MAGAZIN.ALMAZ - CENA_10_RAKET;
      // This runs only after the price check, so the balance never drops below zero here. With 7
      // crystals and a price of 5, 2 remain and the stock grows by 10.
      _KORABL.ZAPAS_RAKET = _KORABL.ZAPAS_RAKET + 10;}
    else
      {if (Application.systemLanguage == SystemLanguage.Russian) {
          // The panel is hidden before the check, so on a shortfall only the "not enough money"
          // notice stays up.
          NET_DENEG.SetActive (true);
      }else{
        ENG_NET_DENEG.SetActive (true);
      }
    }
  }

  //  покупка 40 ракет
  public int CENA_40_RAKET = 10;

  //  вкл
  public void PRIOBRETENIE_40_RAKET () {
    
    //  вкл звука
    ZVUK_KNOPOK.Play();

    //  выкл панели
    gameObject.SetActive (false);
    
    //  если достаточно денег для покупки, то вычетаем из кошелька нужную сумму 
    //  и добавляем в запас ракет
    //  иначе, вкл надпись "не хватает денег для покупки"
    if (MAGAZIN.ALMAZ >= CENA_40_RAKET)
      {MAGAZIN.ALMAZ = MAGAZIN.ALMAZ - CENA_40_RAKET;
      // 40 missiles for 10 crystals by default is 4 per crystal, against 2 per crystal for the
      // 10-pack.
      _KORABL.ZAPAS_RAKET = _KORABL.ZAPAS_RAKET + 40;}
    else
      {if (Application.systemLanguage == SystemLanguage.Russian) {
          NET_DENEG.SetActive (true);
      }else{
        ENG_NET_DENEG.SetActive (true);
      }
    }
  }

  //  покупка 100 реакт
  public int CENA_100_RAKET = 15;

  //  вкл
  public void PRIOBRETENIE_100_RAKET () {

    //  вкл звука
    ZVUK_KNOPOK.Play();

    //  выкл панели
    gameObject.SetActive (false);

    //  если достаточно денег для покупки, то вычетаем из кошелька нужную сумму 
    //  и добавляем в запас ракет
    //  иначе, вкл надпись "не хватает денег для покупки"
    if (MAGAZIN.ALMAZ >= CENA_100_RAKET)
      {MAGAZIN.ALMAZ = MAGAZIN.ALMAZ - CENA_100_RAKET;
      // 100 missiles for 15 crystals by default is about 6.7 per crystal.
      _KORABL.ZAPAS_RAKET = _KORABL.ZAPAS_RAKET + 100;}
    else
      {if (Application.systemLanguage == SystemLanguage.Russian) {
          NET_DENEG.SetActive (true);
      }else{
        ENG_NET_DENEG.SetActive (true);
      }
    }
  }

}
