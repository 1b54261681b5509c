using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded-ad button. Each frame Update shows either the watch button or the "not ready" button,
/// depending on whether the "rewardedVideo" placement is ready.
/// </summary>
public class KNOPKA_REKLAMA : MonoBehaviour {

  //  переменные для предложений
  public GameObject SOOBSHENE_ALMAZ_ZARABOTAN;
  public GameObject ENG_SOOBSHENE_ALMAZ_ZARABOTAN;
  public GameObject KNOPKA_POKAZ_REKLAMI;
  public GameObject ENG_KNOPKA_POKAZ_REKLAMI;
  public GameObject KNOPKA_REKLAMA_NE_GOTOVA;
  public GameObject ENG_KNOPKA_REKLAMA_NE_GOTOVA;
  public AudioSource ZVUK_KNOPOK;



// Use this for initialization
void Start () {
  
    //  инициализация рекламы
    if (Advertisement.isSupported) {
      Advertisement.Initialize ("YOUR_GAME_ID", false);
    }else{
      Debug.Log("Platform not supported");
    }
    
}


  // Update is called once per frame
  void Update () {
    
    //  вкл/выкл кнопки просмотра рекламы
    if (Advertisement.isReady("rewardedVideo")) {
      KNOPKA_POKAZ_REKLAMI.SetActive (true);
      KNOPKA_REKLAMA_NE_GOTOVA.SetActive (false);

    }else{
      KNOPKA_REKLAMA_NE_GOTOVA.SetActive (true);
      KNOPKA_POKAZ_REKLAMI.SetActive (false);
    }
  }

  //  кнопка "просмотр реклами"
  public void KNOPKA_POKAZA_REKLAMI () {
    
    //  вкл звука
    ZVUK_KNOPOK.Play();

    if (Advertisement.isReady("rewardedVideo"))
      {Advertisement.Show("rewardedVideo", new ShowOptions{resultCallback =
    delegate (ShowResult result){
       // The callback runs when the ad closes. Only a Finished result pays one crystal; Skipped or
       // Failed pays nothing.
       if (result == ShowResult.Finished)
         {MAGAZIN.ALMAZ = MAGAZIN.ALMAZ + 1;
         // The message stays up until KNOPKA_ZAKRITIY_ALMAZ_ZARABOTAN hides it.
         SOOBSHENE_ALMAZ_ZARABOTAN.SetActive(true);}
     }
      });
    }
  }

  //  кнопка "закрыть сообщения об успешном просмотре рекламы"
  public void KNOPKA_ZAKRITIY_ALMAZ_ZARABOTAN () {
    //  вкл звука
    ZVUK_KNOPOK.Play();

    SOOBSHENE_ALMAZ_ZARABOTAN.SetActive(false);
  }

}
