using UnityEngine;

public class KNOPKA_PREMIUM_VERSIY : MonoBehaviour {
  public GameObject PODSKAZKA_PREMIUM_VERSIY;
  public GameObject ENG_PODSKAZKA_PREMIUM_VERSIY;
  AudioSource ZVUK_KNOPOK;

	// Use this for initialization
	void Start () {
    //  назначение источника звука
    ZVUK_KNOPOK = GameObject.Find("Canvas").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Button handler: shows only the hint for the device language. Nothing in this class hides it
  /// again.
  /// </summary>
  public void PEREHOD_NA_PODSKAZKU_PREMIUM_VERSIY () {
    //  вкл звука
    ZVUK_KNOPOK.Play();

    //  включение подсказки
    if (Application.systemLanguage == SystemLanguage.Russian) {
      PODSKAZKA_PREMIUM_VERSIY.SetActive (true);

    }else {
      ENG_PODSKAZKA_PREMIUM_VERSIY.SetActive (true);
    }
  }

}
