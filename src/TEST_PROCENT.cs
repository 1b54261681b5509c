using UnityEngine;
using UnityEngine.UI; //ДЛЯ ТЕКСТА

/// <summary>
/// Draws my_number followed by a percent sign every frame, for example 100 becomes "100%".
/// </summary>
public class TEST_PROCENT : MonoBehaviour {

    public Text my_number_text; //ТЕКСТ
    public int my_number = 100; //ПЕРЕМЕННАЯ
    string rate = "%";//ТЕКСТ ДЛЯ ПЕРЕМЕННОЙ


    void Start () {
	
	}
	

	void Update () 
    {
        my_number_text.text = my_number.ToString() + rate ;//ПРОРИСОВКА КАДРА ТЕКСТА
	}
}
