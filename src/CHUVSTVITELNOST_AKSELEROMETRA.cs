/*
 * Keeps one sensitivity value in step across two sliders, saved preferences and a control script.
 * Start loads the saved float into both sliders (0 if it was never saved), Update shows one slider
 * by system language each frame, and the slider callback writes the value to both rotation speeds
 * and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CHUVSTVITELNOST_AKSELEROMETRA : MonoBehaviour {
  public TEST_UPRAVLENIY_1 _TEST_UPRAVLENIY_1;
  public Slider SLIDER_AKSELEROMETR;
  public Slider ENG_SLIDER_AKSELEROMETR;
  public GameObject SLIDER_OBJ_AKSELEROMETR;
  public GameObject ENG_SLIDER_OBJ_AKSELEROMETR;

  // Use this for initialization
  void Start () {
    SLIDER_AKSELEROMETR.GetComponent<Slider>().value
      = PlayerPrefs.GetFloat ("CHUVSTVITELNOST_AKSELEROMETRA");

    ENG_SLIDER_AKSELEROMETR.GetComponent<Slider>().value
      = PlayerPrefs.GetFloat ("CHUVSTVITELNOST_AKSELEROMETRA");
  }
	
	// Update is called once per frame
	void Update () {
    if (Application.systemLanguage == SystemLanguage.Russian) {
      SLIDER_OBJ_AKSELEROMETR.SetActive (true);
      ENG_SLIDER_OBJ_AKSELEROMETR.SetActive (false);

    }else{
      ENG_SLIDER_OBJ_AKSELEROMETR.SetActive (true);
      SLIDER_OBJ_AKSELEROMETR.SetActive (false);
    }
	}

  /// <summary>
  /// Both axes get the same value. For example, 2.5 sets both X and Y to 2.5.
  /// </summary>
  public void SLIDER_AKSELEROMETRA (float CHUVSTV_AKSEL) {
    _TEST_UPRAVLENIY_1.rot_speed_X = CHUVSTV_AKSEL;
    _TEST_UPRAVLENIY_1.rot_speed_Y = CHUVSTV_AKSEL;

    // The value is saved under the key that Start reads, so it comes back on the next load.
    PlayerPrefs.SetFloat
    ("CHUVSTVITELNOST_AKSELEROMETRA", CHUVSTV_AKSEL);
  }
}
