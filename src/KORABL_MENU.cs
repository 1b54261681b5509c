using UnityEngine;

public class KORABL_MENU : MonoBehaviour {

  // ссылка на корабль 
  public GameObject KORABL;

	// Use this for initialization
	void Start () {}

  // Update is called once per frame
  //  поворот вслед за вращением корабля в основном меню 
  void Update () {
    // Copies the ship's rotation every frame through Euler angles, so the menu model keeps no
    // rotation of its own.
    transform.rotation =  Quaternion.Euler (KORABL.transform.eulerAngles);
  }
}
