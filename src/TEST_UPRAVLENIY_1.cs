using UnityEngine;

/// <summary>
/// Tilt steering of the ship. While enabled, tilting forward or back pitches the ship at
/// rot_speed_X and tilting left or right turns it at rot_speed_Y, in degrees per second at full
/// tilt. KNOPKA_KALIBROVKA takes the current tilt as the level one.
/// </summary>
public class TEST_UPRAVLENIY_1 : MonoBehaviour {

  //  чувствительность акселерометра
  public float rot_speed_X = 50;
  public float rot_speed_Y = 50;

  //  наклон, принятый за ровный
  Vector3 NOL_AKSELEROMETRA;

  // Update is called once per frame
  void Update () {
    Vector3 NAKLON = Input.acceleration - NOL_AKSELEROMETRA;
    transform.Rotate (NAKLON.y * rot_speed_X * Time.deltaTime, NAKLON.x * rot_speed_Y * Time.deltaTime, 0);
  }

  //  кнопка калибровки
  public void KNOPKA_KALIBROVKA () {
    NOL_AKSELEROMETRA = Input.acceleration;
  }
}
