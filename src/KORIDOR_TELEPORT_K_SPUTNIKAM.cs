using UnityEngine;

/// <summary>
/// Teleport corridor. Start hides the teleport menu button. After VREMY_KORIDORA seconds (3 by
/// default) the corridor shows the button again, shows the target satellite in the menu, gives the
/// ship back its controls and removes itself. GameObject.Find sees only active objects, so
/// KNOPKA_MENU_TELEPORT must be active when the corridor spawns. The control type comes from the
/// static TEKUSHEE_TIP_UPRAVLENIY, which all corridors share, so its value when the timer fires
/// decides the mode.
/// </summary>
public class KORIDOR_TELEPORT_K_SPUTNIKAM : MonoBehaviour {

  // переменная с задержкой удаления коридора
  public float VREMY_KORIDORA = 3f;

  // пременная для ссылки на корабль
  GameObject KORABL;

  // переменная для ссылки на компонент корабля
  KORABL _KORABL;

  //  ссылка на кнопку меню телепорта
  GameObject KNOPKA_MENU_TELEPORT;

  //  текущий тип управления кораблём
  public static int TEKUSHEE_TIP_UPRAVLENIY;

  //  ссылка на меню телепорта
  MENU_TELEPORT _MENU_TELEPORT;


	// Use this for initialization
	void Start () {

    //  ссылка на корабль
    KORABL = GameObject.Find ("KORABL");

    //  задержка по срабатыванию таймера в коридоре и вызыв метода удаления коридора
    Invoke ("UDALENIE_KORIDORA", VREMY_KORIDORA);

    //  ссылка на компонент корабля
    _KORABL = KORABL.GetComponent<KORABL>();
    
    //  ссылка на меню телепорта
    _MENU_TELEPORT = GameObject.Find("Canvas").GetComponent<MENU_TELEPORT>();

    //  ссылка на кнопку меню телепорта 
    KNOPKA_MENU_TELEPORT = GameObject.Find ("KNOPKA_MENU_TELEPORT");
    
    //  выкл кнопки меню телепорта
    KNOPKA_MENU_TELEPORT.SetActive (false);
	}

  //  метод удаления коридора
  void UDALENIE_KORIDORA () {
    
    // отображение кнопки-меню телепорта
    KNOPKA_MENU_TELEPORT.SetActive (true);

    //  скрытие/отображение спутников в меню телепорта
    //  0
    if (_KORABL.NOMER_SPUTNIKA_TELEPORT == 0) {
      // Only the target entry is shown and the rest are hidden. The null checks skip entries
      // already destroyed by a bomb. The target entry itself is not checked, so it must still
      // exist. For a number outside 0–4 the menu is left as it was.
      _MENU_TELEPORT.SPUTNIK_0.SetActive (true);
      if (_MENU_TELEPORT.SPUTNIK_1 != null) {
        _MENU_TELEPORT.SPUTNIK_1.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_2 != null) {
        _MENU_TELEPORT.SPUTNIK_2.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_3 != null) {
        _MENU_TELEPORT.SPUTNIK_3.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_4 != null) {
        _MENU_TELEPORT.SPUTNIK_4.SetActive (false);
      }
    }

    //  1
    if (_KORABL.NOMER_SPUTNIKA_TELEPORT == 1) {
      _MENU_TELEPORT.SPUTNIK_1.SetActive (true);
      if (_MENU_TELEPORT.SPUTNIK_0 != null) {
        _MENU_TELEPORT.SPUTNIK_0.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_2 != null) {
        _MENU_TELEPORT.SPUTNIK_2.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_3 != null) {
        _MENU_TELEPORT.SPUTNIK_3.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_4 != null) {
        _MENU_TELEPORT.SPUTNIK_4.SetActive (false);
      }
    }

    //  2
    if (_KORABL.NOMER_SPUTNIKA_TELEPORT == 2) {
      _MENU_TELEPORT.SPUTNIK_2.SetActive (true);
      if (_MENU_TELEPORT.SPUTNIK_1 != null) {
        _MENU_TELEPORT.SPUTNIK_1.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_0 != null) {
        _MENU_TELEPORT.SPUTNIK_0.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_3 != null) {
        _MENU_TELEPORT.SPUTNIK_3.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_4 != null) {
        _MENU_TELEPORT.SPUTNIK_4.SetActive (false);
      }
    }

    //  если _KORABL.NOMER_SPUTNIKA_TELEPORT == 3
    if (_KORABL.NOMER_SPUTNIKA_TELEPORT == 3) {
      _MENU_TELEPORT.SPUTNIK_3.SetActive (true);
      if (_MENU_TELEPORT.SPUTNIK_1 != null) {
        _MENU_TELEPORT.SPUTNIK_1.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_2 != null) {
        _MENU_TELEPORT.SPUTNIK_2.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_0 != null) {
        _MENU_TELEPORT.SPUTNIK_0.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_4 != null) {
        _MENU_TELEPORT.SPUTNIK_4.SetActive (false);
      }
    }

    //  если _KORABL.NOMER_SPUTNIKA_TELEPORT == 4
    if (_KORABL.NOMER_SPUTNIKA_TELEPORT == 4) {
      _MENU_TELEPORT.SPUTNIK_4.SetActive (true);
      if (_MENU_TELEPORT.SPUTNIK_1 != null) {
        _MENU_TELEPORT.SPUTNIK_1.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_2 != null) {
        _MENU_TELEPORT.SPUTNIK_2.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_3 != null) {
        _MENU_TELEPORT.SPUTNIK_3.SetActive (false);
      }
      if (_MENU_TELEPORT.SPUTNIK_0 != null) {
        _MENU_TELEPORT.SPUTNIK_0.SetActive (false);
      }
    }

    //  назначение кораблю текущего
    //  типа управлениия
    _KORABL.TIP_UPRAVLENIY = TEKUSHEE_TIP_UPRAVLENIY;

    // тип движения и скорость полета
    _KORABL.TIP_DVIJENIY = 1;
    // Movement type 1 at speed_Poleta puts the ship back in normal flight after the corridor.
    _KORABL.Speed = _KORABL.speed_Poleta;

    //  вкл кнопку стрельбы боевыми рактетами
    if (Application.systemLanguage == SystemLanguage.Russian) {
      // Restores the missile and fire buttons for the device language only.
      _KORABL.KNOPKA_STRELBI_RAKET.SetActive(true);
      _KORABL.knopkaStrelyt.SetActive(true);
    }else{
      _KORABL.ENG_KNOPKA_STRELBI_RAKET.SetActive(true);
      _KORABL.ENG_knopkaStrelyt.SetActive(true);
    }

    // удаление коридора
    Destroy (gameObject);
  }
}
