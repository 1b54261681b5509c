using UnityEngine;

/// <summary>
/// Satellite script. KOLICHESTVO_VRAGOV counts its enemies still alive: it starts from the turrets
/// and guards of this satellite that the scene has switched on, and the enemies lower it at each
/// kill. At 0 the stored KOLICHESTVO_VRAGOV_S_n becomes 0, so the bomb can be set.
/// </summary>
public class ACTIVACIY_OBEKTOV : MonoBehaviour {

  //  замедление корабля в астероиде
  public static bool ZAMEDLENIE;

  //  номер спутника
  public int NOMER_SPUTNIKA;

  //  количество живых врагов спутника
  public int KOLICHESTVO_VRAGOV;

  bool VRAGI_PODSCHITANI = false;
  bool SPUTNIK_ZACHISHEN = false;

  // Update is called once per frame
  void Update () {

    //  подсчёт врагов в первом кадре, когда STATISTIKA уже включила их
    if (!VRAGI_PODSCHITANI) {
      VRAGI_PODSCHITANI = true;
      foreach (ZENITKA VRAG in FindObjectsOfType (typeof (ZENITKA))) {
        if (VRAG.SPUTNIK_PREFAB == gameObject) KOLICHESTVO_VRAGOV++;
      }
      foreach (OHRANIK VRAG in FindObjectsOfType (typeof (OHRANIK))) {
        if (VRAG.SPUTNIK_PREFAB == gameObject) KOLICHESTVO_VRAGOV++;
      }
      foreach (B_OHRANIK VRAG in FindObjectsOfType (typeof (B_OHRANIK))) {
        if (VRAG.SPUTNIK_PREFAB == gameObject) KOLICHESTVO_VRAGOV++;
      }
    }

    //  врагов не осталось: спутник можно взорвать
    if (KOLICHESTVO_VRAGOV <= 0 && !SPUTNIK_ZACHISHEN) {
      SPUTNIK_ZACHISHEN = true;
      PlayerPrefs.SetInt ("KOLICHESTVO_VRAGOV_S_" + NOMER_SPUTNIKA, 0);
      PlayerPrefs.Save ();
    }
  }
}
