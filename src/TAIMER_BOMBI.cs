using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Bomb countdown on the screen. KNOPKA_USTANOVKI_BOMBA sets TAIMER_VKLUCHEN; the timer then counts
/// whole seconds down from START_TAIMERA in scaled time, like the Invoke of the explosion, and at 0
/// clears the flag and hides its text.
/// </summary>
public class TAIMER_BOMBI : MonoBehaviour {

  public bool TAIMER_VKLUCHEN;
  public int START_TAIMERA = 20;
  public Text CIFRI_TAIMERA;

  bool OTSCHET_IDET = false;

  // Update is called once per frame
  void Update () {
    if (TAIMER_VKLUCHEN && !OTSCHET_IDET) {
      OTSCHET_IDET = true;
      StartCoroutine (OTSCHET ());
    }
  }

  //  отсчёт секунд до взрыва
  IEnumerator OTSCHET () {
    for (int i = START_TAIMERA; i > 0; i--) {
      CIFRI_TAIMERA.text = i.ToString ();
      yield return new WaitForSeconds (1);
    }
    CIFRI_TAIMERA.text = "0";
    TAIMER_VKLUCHEN = false;
    OTSCHET_IDET = false;
    CIFRI_TAIMERA.gameObject.SetActive (false);
  }
}
