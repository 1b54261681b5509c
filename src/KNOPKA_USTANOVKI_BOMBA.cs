using UnityEngine;
using  UnityEngine.UI;

/// <summary>
/// Bomb button for one satellite. Each instance is wired to its own satellite, trigger, teleport
/// button and description. KNOPKA_BOMBI schedules TAIMER_VZRIVA 21 seconds later, which pays
/// PRIBAVKA_ALMAZ crystals (20 by default) and then destroys all of these, this button included.
/// </summary>
public class KNOPKA_USTANOVKI_BOMBA : MonoBehaviour {

  //  пременные назначение объектов
  public GameObject KNOPKA;
  public GameObject ZNACHOK_BOMBA;
  /// <summary>
  /// The bomb's position and rotation are read when the timer fires, so BOMBA must still exist 21
  /// seconds after the press.
  /// </summary>
  public GameObject BOMBA;
  public GameObject TAIMER_BOMBI;
  public GameObject SPUTNIK_PREFAB;
  public GameObject TRIG_VKL_SPUTNIKA;
  public GameObject KNOPKA_TELEPORTA_K_SPUTNIKU;
  /// <summary>
  /// Spawned one unit ahead of the bomb along its forward axis, with the bomb's rotation.
  /// </summary>
  public GameObject VZRIV_SPUTNIKA;
  public GameObject OPISANIE_SPUTNIKA;

  // ссылка на таймер бомбы
  TAIMER_BOMBI _TAIMER_BOMBI;
  
  // обработчик выбранной кнопки телепотра
  public int NOMER_SPUTNIKA;

  // количество даваемых за уничтожение бомбы монет
  public int PRIBAVKA_ALMAZ = 20; 

	// Use this for initialization
	void Start () {

    // ссылка на таймер бомбы
    _TAIMER_BOMBI = GameObject.Find("Canvas").GetComponent<TAIMER_BOMBI>();
	}
	
	// Update is called once per frame
	void Update () {
	}

  // нажатие кнопки установки бомбы
  public void KNOPKA_BOMBI () {
    
    // выкл значка бомбы
    ZNACHOK_BOMBA.SetActive (false);

    // выкл кнопки установки бомбы

    KNOPKA.SetActive (false);

    // вкл бомбы
    BOMBA.SetActive (true);

    // вкл таймера бомбы
    this.TAIMER_BOMBI.SetActive (true);

    // принудительный запуск таймера бомбы
    _TAIMER_BOMBI.TAIMER_VKLUCHEN = true;

    // задержка 21 секунда и вызов функции ТАЙМЕР_ВЗРЫВА  
    Invoke ("TAIMER_VZRIVA", 21f);
  }

  //  функция исчезновения бомбы и начисления монет
  //  появления эффекта взрыва 
  //  удаление спутника, бомбы, таймера бомбы, триггера
  void TAIMER_VZRIVA () {
    
    // обнуление PlayerPref спутника, посредством которого
    // разрешается телепортирование к данному спутнику
    if (NOMER_SPUTNIKA == 0) {
      // Setting SPUTNIK_n to 0 withdraws teleport access to this satellite. For NOMER_SPUTNIKA
      // outside 0–4 no key is cleared, but the reward and the destruction still happen.
      PlayerPrefs.SetInt ("SPUTNIK_0", 0);
    }

    // обнуление PlayerPref спутника, посредством которого
    // разрешается телепортирование к данному спутнику
    if (NOMER_SPUTNIKA == 1) {
      PlayerPrefs.SetInt ("SPUTNIK_1", 0);
    }

    // обнуление PlayerPref спутника, посредством которого
    // разрешается телепортирование к данному спутнику
    if (NOMER_SPUTNIKA == 2) {
      PlayerPrefs.SetInt ("SPUTNIK_2", 0);
    }

    // обнуление PlayerPref спутника, посредством которого
    // разрешается телепортирование к данному спутнику
    if (NOMER_SPUTNIKA == 3) {
      PlayerPrefs.SetInt ("SPUTNIK_3", 0);
    }

    // обнуление PlayerPref спутника, посредством которого
    // разрешается телепортирование к данному спутнику
    if (NOMER_SPUTNIKA == 4) {
      PlayerPrefs.SetInt("SPUTNIK_4", 0);
    }       

    // начисление игрокуколичества монет, равное 
    // переменной PRIBAVKA_ALMAZ
    MAGAZIN.ALMAZ = MAGAZIN.ALMAZ + PRIBAVKA_ALMAZ;

    // появление эффекта взрыва спутника
    Instantiate (
      VZRIV_SPUTNIKA,
      BOMBA.transform.position
      + BOMBA.transform.TransformDirection(Vector3.forward),
      BOMBA.transform.rotation
    );

  
    // удаление кнопки телепортирования к данному спутнику
    Destroy (KNOPKA_TELEPORTA_K_SPUTNIKU);
    
    // удаление описания спутника
    Destroy (OPISANIE_SPUTNIKA);
    
    // удаление триггера спутника
    Destroy (TRIG_VKL_SPUTNIKA);

    // удаление выбранного спутника
    Destroy (SPUTNIK_PREFAB);
    
    // удаление самой кнопки установки бомбы
    Destroy (gameObject);

  }
}
