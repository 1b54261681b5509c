using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class KORABL : MonoBehaviour
{
    public float Speed;                      // Скорость корабля
    public float speed_Poleta = 20000.0f;           // Скорость корабля во время полета

    public GameObject KNOPKA_STRELBI_RAKET;          // Кнопка стрельбы ракетами
    public GameObject ENG_KNOPKA_STRELBI_RAKET;      // Англ./ Кнопка стрельбы ракетами
    public GameObject ZNAK_ZAPAS_RAKET;              // Значек боезапаса

    // Захватывает компонент Rigidbody
    private Rigidbody rb;

    public bool SMOTRET_NA_OBJECT;               // Персонаж смотрит на объект
    public GameObject CEL_KORABLY;                   // Цель корабля 

    public int ZAPAS_RAKET;                          //  Запас ракет

    public int ZAPAS_ENERGIY;                        //  Запас Енергии
    public int ZAPAS_ENERGIY_START = 100;
    private bool ZAPAS_ENERGIY_0=false;              //  Отсутствие Енергии    
    public UnityEngine.UI.Image ICON_ZAPAS_ENERGIY;  // Иконка энергии
    public GameObject KOSHELOK;                      // Кошелек
    public UnityEngine.UI.Text TEXT_ZAPAS_RAKET;             // Надпись в полете ракет
    public UnityEngine.UI.Text PROCENT_ZAPAS_ENERGIY;        // Затрачено энергии
    public UnityEngine.UI.Text SLOVO_ZAPAS_ENERGIY;          // Слово энергии
    private string PROCENT = "%";                    // Проценты
    public int SUMMA_STALKNOVENIA;                   // Сумма столкновений
    public int REGULIROVKA_SUMMA_STALKNOVENIA = 10;  // Регулировка суммы столкновений

    public bool POSTOYNII_RASHOD_ENERGIY;            // Энергия тратится постоянно во время полета
    public float VREMY_RASXODA_ENERGIY = 20.0f;      // Вемя расхода энергии
    public Color CVET_ICON_ENERGIY;                  // Цвет иконки при 10 балах и выше 

    public float VREMY_POYVLENIY_PODSKAZKI_KUPITE_TELEPORT = 90.0f; // Время до появления подсказки купить телепорт
    public float VREMY_JIZNI_PODSKAZKI_KUPITE_TELEPORT = 10.0f;     // Время показа подсказки купить телепорт

    private TEST_UPRAVLENIY_1 _TEST_UPRAVLENIY_1;    // Ссылка на скрипт TEST_UPRAVLENIY_1 

    // Опознание типа управления за кораблём 
    public int TIP_UPRAVLENIY = 1;                   //  1-магнитометр, 2-Тачпад, 0-Отключить управление 
    public GameObject TouchPad;                      //  Тачпад

    public GameObject KNOPKA_KALIBROVKA;             //  Кнопка калибровки
    public GameObject TOCHKA_TELEPORT_K_SPUTNIKU_0;  //  Точка телепорта к спутнику_0
    public GameObject TOCHKA_TELEPORT_K_SPUTNIKU_1;  //  Точка телепорта к спутнику_1
    public GameObject TOCHKA_TELEPORT_K_SPUTNIKU_2;  //  Точка телепорта к спутнику_2
    public GameObject TOCHKA_TELEPORT_K_SPUTNIKU_3;  //  Точка телепорта к спутнику_3
    public GameObject TOCHKA_TELEPORT_K_SPUTNIKU_4;  //  Точка телепорта к спутнику_4
    public GameObject TOCHKA_PEREHODA_NAZAD;         //  Точка перехода назад
    public GameObject KORIDOR_TELEPORTA_K_SPUTNIKAM; //  Коридор телепорта к спутникам 
    public float VREMY_TELEPORTA = 5.0f;             //  Время телепорта
    public GameObject KORIDOR_PEREHODA_NAZAD;        //  Коридор перехода назад
    public int TIP_DVIJENIY;                         //  1-движение, 2-телепорт к спутнику, -1-переход к дому, 0-остановка
    public int RESURS = 0;                           //  Хранение Тип_Движения

    public int NOMER_SPUTNIKA_TELEPORT;              //  Номер спутника у телепорта                      
    private MENU_TELEPORT _MENU_TELEPORT;            //  Ссылка на скрипт_MENU_TELEPORT

    public GameObject EFFECT_TELEPORTA_K_SPUTNIKU;   // Эффект телепорта к спутникам
    public GameObject EFFECT_PEREHODA_NAZAD;         // Эффект перехода назад        
    public float SPEED_PEREHODA = 50.0f;           // Скорость перехода
    public float SPEED_TELEPORTA = 30.0f;            // Скорость телепорта
    public AudioSource ZVUK_KNOPOK_MENU;             // Звук нажатия кнопок
    public GameObject ZVUK_OKONCHANIY_ENERGII;       // Звук окончания запаса энергии
    public GameObject knopkaStrelyt;
    public GameObject ENG_knopkaStrelyt;

    //******* Кнопка купить *******//
    public GameObject PODSKAZKA_KUPITE_ENERGIY;      // Подсказка купить энергию
    public GameObject PODSKAZKA_KUPITE_TELEPORT;     // Подсказка купите телепорт
    public GameObject PODSKAZKA_KUPITE_PRICEL;       // Подсказка купите прицел
    //-------------------------------------------//

    //******* Англ кнопка купить *******//
    public GameObject ENG_PODSKAZKA_KUPITE_ENERGIY;  // Подсказка купить энергию
    public GameObject ENG_PODSKAZKA_KUPITE_TELEPORT; // Подсказка купите телепорт
    public GameObject ENG_PODSKAZKA_KUPITE_PRICEL;   // Подсказка купите прицел
    //-------------------------------------------//
    public GameObject PRICEL;                        // Прицел
    public GameObject KNOPKA_PRICEL;                 // Кнопка прицел
    public GameObject FON_KNOPKA_MENU_TELEPORT;      // Фон кнопки меню Телепорта

    public GameObject ZNACHOK_BOMBA;                 // Значек бомбы

    public int KOLICHESTVO_NEPOPADANII = 0;          // Количество непопаданий
    public int MAKSIMAL_KOLICHESTVO_NEPOPADANII = 20;// Максимальное количество непопаданий
    public static bool PRICEL_KUPLEN = false;        // Прицел куплен
    public static bool PODSKAZKA_ENERGIY_VKLUCHENA = false;    // Подсказка энергии Включена
    public static bool KORABL_V_ASTEROIDE = false;   // Корабль находится в Астероиде
    public static bool PREDLOJENIE_ENERGIY_VKLUCHENA = false;   // Предложение энергии Включена


    public GameObject[] MASIV_SCHETCHIK_SPUTNIKA;   // Счетчик спутника
    //--------------------------------------------------------//
    // Функция первого включения
    void Start()
    {
        // Захватывает компонент Rigidbody
       rb = GetComponent<Rigidbody>();        
        // Определяет исходную скорость корабля
        Speed = speed_Poleta;

        // Started once here. The loop checks POSTOYNII_RASHOD_ENERGIY only before each wait, so if
        // the flag is false at Start the coroutine ends at once, and setting it true later does
        // not restart the drain.
        StartCoroutine(RASXOD_ENERGIY()); // Расход энергии

        // Получает ссылку на скрипт TEST_UPRAVLENIY_1
        _TEST_UPRAVLENIY_1 = GetComponent <TEST_UPRAVLENIY_1>();

        TIP_DVIJENIY = 1;   // Вид движения - движение

        // Получает ссылку на скрипт_MENU_TELEPORT
        _MENU_TELEPORT =GameObject.Find("Canvas").GetComponent<MENU_TELEPORT>();

        // The sight counts as bought only when the stored value is exactly 1. The buy button is
        // destroyed, so it cannot come back in this scene.
        if (PlayerPrefs.HasKey("PRICEL_KUPLEN") &&
            PlayerPrefs.GetInt("PRICEL_KUPLEN") == 1)
        {
            PRICEL_KUPLEN = true;
            Destroy(KNOPKA_PRICEL);
            PRICEL.SetActive(true);
        }

        // If the key is absent, neither branch runs. TELEPORT_KUPLEN keeps its current value and
        // the buy-teleport hint never starts.
        if (PlayerPrefs.HasKey("TELEPORT_KUPLEN"))
        {
            if(PlayerPrefs.GetInt("TELEPORT_KUPLEN") == 1)
            {
                FON_KNOPKA_MENU_TELEPORT.SetActive(true);
                MENU_TELEPORT.TELEPORT_KUPLEN = true;
                Destroy(PODSKAZKA_KUPITE_TELEPORT);
                Destroy(ENG_PODSKAZKA_KUPITE_TELEPORT);
            }
            else
            {
                MENU_TELEPORT.TELEPORT_KUPLEN = false;
                StartCoroutine(POYVLENIE_PODSKAZKI_KUPITE_TELEPOT());
            }
        }

        // Если ключ есть
        if (PlayerPrefs.HasKey("ZAPAS_ENERGIY"))
        {
            // Если значение ключа равняется 0
            if (PlayerPrefs.GetInt("ZAPAS_ENERGIY") == 0)
            {
                ZAPAS_ENERGIY = ZAPAS_ENERGIY_START; // Взять запас энергии по умолчанию
            }
            else
            {
                ZAPAS_ENERGIY = PlayerPrefs.GetInt("ZAPAS_ENERGIY");
            }
        }

        // Если ключ есть
        if (PlayerPrefs.HasKey("ZAPAS_RAKET"))
        {
            // Если значение ключа равняется 0
            if (PlayerPrefs.GetInt("ZAPAS_RAKET") == 0)
            {
                ZAPAS_RAKET = 0; // Запас ракет пуст
            }
            else
            {
                ZAPAS_RAKET = PlayerPrefs.GetInt("ZAPAS_RAKET");
            }
        }

        // GetInt returns 0 for a missing key, so with no saved choice neither branch runs and the
        // inspector value of TIP_UPRAVLENIY is kept.
        if(PlayerPrefs.GetInt("TIP_UPRAVLENIY") == 2)
        {
            TIP_UPRAVLENIY = 2; // назначается управление тачпадом
            KNOPKA_KALIBROVKA.SetActive(false);  // Кнопка калибровки
        }

        if (PlayerPrefs.GetInt("TIP_UPRAVLENIY") == 1)
        {
            TIP_UPRAVLENIY = 1; // назначается управление магнитометром
            KNOPKA_KALIBROVKA.SetActive(true);  // Кнопка калибровки
        }
    }

    #region КОРУТИНЫ
    // Выключение подсказки купить прицел
    IEnumerator VIKLUCHENIE_PODSKAZKI_KUPITE_PRICEL()
    {
        // Only the hint for the current language is hidden, matching the one Update shows.
        yield return new WaitForSeconds(3);
        // A sight bought meanwhile has made Update destroy both hints.
        if (PRICEL_KUPLEN)
        {
            yield break;
        }
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            PODSKAZKA_KUPITE_PRICEL.SetActive(false);
        }
        else
        {
            ENG_PODSKAZKA_KUPITE_PRICEL.SetActive(false);
        }
    }

    // Пока включён постоянный расход, энергия тратится каждые VREMY_RASXODA_ENERGIY секунд
    IEnumerator RASXOD_ENERGIY()
    {
        // Each pass takes 1 energy after VREMY_RASXODA_ENERGIY seconds. With the defaults of 100
        // energy and 20 s, constant drain alone empties the reserve in 2000 s, about 33 minutes.
        while (POSTOYNII_RASHOD_ENERGIY)
        {
            yield return new WaitForSeconds(VREMY_RASXODA_ENERGIY);
            ZAPAS_ENERGIY = ZAPAS_ENERGIY - 1;
        }
    }

    //Появление подсказки купить телепорт
    IEnumerator POYVLENIE_PODSKAZKI_KUPITE_TELEPOT()
    {
        // The purchase is checked only once per full cycle, so with the defaults the hint comes
        // back every 100 s: 90 s hidden, then 10 s shown.
        while (!MENU_TELEPORT.TELEPORT_KUPLEN)
        {
            // Корутина 1
            yield return new WaitForSeconds(VREMY_POYVLENIY_PODSKAZKI_KUPITE_TELEPORT);
            // Корутина 2
            if (!KORABL_V_ASTEROIDE)
            {
                if (Application.systemLanguage == SystemLanguage.Russian)
                {
                    if (PODSKAZKA_KUPITE_TELEPORT != null)
                    {
                        PODSKAZKA_KUPITE_TELEPORT.SetActive(true);
                    }
                }
                else
                {
                    if (ENG_PODSKAZKA_KUPITE_TELEPORT != null)
                    {
                        ENG_PODSKAZKA_KUPITE_TELEPORT.SetActive(true);
                    }
                }
            }
            // Корутина 3
            yield return new WaitForSeconds(VREMY_JIZNI_PODSKAZKI_KUPITE_TELEPORT);
            // Both languages are hidden regardless of which one was shown. The null checks cover
            // the hints destroyed in Start.
            if (PODSKAZKA_KUPITE_TELEPORT != null)
            {
                PODSKAZKA_KUPITE_TELEPORT.SetActive(false);
            }
            if (ENG_PODSKAZKA_KUPITE_TELEPORT != null)
            {
                ENG_PODSKAZKA_KUPITE_TELEPORT.SetActive(false);
            }
        }
    }
    #endregion
    //-------------------------------------------//

    // Функция обновления
    void Update()
    {
        // Если сейчас разрешено смотреть на объект
        if (SMOTRET_NA_OBJECT && CEL_KORABLY != null)
        {
            transform.LookAt(CEL_KORABLY.transform); // Держит объект в поле зрения
        }

        // Ограничения боезапаса
        if (ZAPAS_RAKET < 0)
        {
            ZAPAS_RAKET = 0;
        }
        TEXT_ZAPAS_RAKET.text = "" + ZAPAS_RAKET;

        // ZAPAS_ENERGIY_0 latches, so the return home runs only once, on the first frame energy is
        // at or below zero. This class never clears the latch, so a later refill does not re-arm
        // it.
        if (ZAPAS_ENERGIY_0 == false && ZAPAS_ENERGIY <= 0)
        {
            ZAPAS_ENERGIY_0 = true;
            // Отключаем расход энергии
            POSTOYNII_RASHOD_ENERGIY = false;

            // Отключение управления
            TIP_UPRAVLENIY = 0;

            // Отключаем движение
            TIP_DVIJENIY = -1; // Переход обратно на старый спутник

            // Включаем Фон коридора
            KORIDOR_PEREHODA_NAZAD.SetActive(true);

            // Возвращаем позицию на стартовую прямо в коридор
            transform.rotation = Quaternion.Euler(0, 90, 0);
            // The ship is placed at the return point, facing a fixed (0, 90, 0). FixedUpdate then
            // moves it backwards because TIP_DVIJENIY is -1.
            transform.position = TOCHKA_PEREHODA_NAZAD.transform.position;
        }

        if (PRICEL_KUPLEN == false)
        {
            // After MAKSIMAL_KOLICHESTVO_NEPOPADANII misses (default 20), the hint shows. The
            // counter restarts, and the coroutine hides the hint 3 s later.
            if (KOLICHESTVO_NEPOPADANII >= MAKSIMAL_KOLICHESTVO_NEPOPADANII)
            {
                if (Application.systemLanguage == SystemLanguage.Russian)
                {
                    PODSKAZKA_KUPITE_PRICEL.SetActive(true);
                }
                else
                {
                    ENG_PODSKAZKA_KUPITE_PRICEL.SetActive(true);
                }
                KOLICHESTVO_NEPOPADANII = 0;
                StartCoroutine(VIKLUCHENIE_PODSKAZKI_KUPITE_PRICEL());
            }
        }
        else
        {
            // Runs every frame once the sight is bought, so both hint objects are removed even if
            // the purchase happens mid-flight.
            Destroy(PODSKAZKA_KUPITE_PRICEL);
            Destroy(ENG_PODSKAZKA_KUPITE_PRICEL);
        }

        // Если запас энегии меньше или равен 10
        if (ZAPAS_ENERGIY <= 10)
        {
            PROCENT_ZAPAS_ENERGIY.color = Color.red; // Поменять цвет 
            SLOVO_ZAPAS_ENERGIY.color = Color.red;   // Поменять енерия
            ICON_ZAPAS_ENERGIY.color = Color.red;    // Поменять цвет
            // While PREDLOJENIE_ENERGIY_VKLUCHENA is true, this script leaves the offer as it is,
            // in both branches.
            if (!PREDLOJENIE_ENERGIY_VKLUCHENA)
            {
                if (Application.systemLanguage == SystemLanguage.Russian)
                {
                    PODSKAZKA_KUPITE_ENERGIY.SetActive(true);  // Включить предложение купить энергию
                } else
                {
                    ENG_PODSKAZKA_KUPITE_ENERGIY.SetActive(true);  // Включить предложение купить энергию
                }
            }
        }
        else
        {
            PROCENT_ZAPAS_ENERGIY.color = CVET_ICON_ENERGIY; // Назначить первоначальный цвет
            SLOVO_ZAPAS_ENERGIY.color = CVET_ICON_ENERGIY;   // Назначить первоначальный цвет
            ICON_ZAPAS_ENERGIY.color = CVET_ICON_ENERGIY;
            // Hides only the offer for the current language. The other language's object keeps
            // whatever state it has.
            if (!PREDLOJENIE_ENERGIY_VKLUCHENA)
            {
                if (Application.systemLanguage == SystemLanguage.Russian)
                {
                    PODSKAZKA_KUPITE_ENERGIY.SetActive(false);    // Выключить предложение купить энергию

                }else
                {
                    ENG_PODSKAZKA_KUPITE_ENERGIY.SetActive(false);    // Выключить предложение купить энергию
                }
            }
        }

        // The warning sound plays only for 2 to 10 energy. At 1 and below it stops, even though
        // the red colours stay.
        if (ZAPAS_ENERGIY <= 10 && ZAPAS_ENERGIY > 1)
        {            
            ZVUK_OKONCHANIY_ENERGII.SetActive(true);     // Зарядник воспроизведёт звук окончания энергии
        }
        else
        {
            ZVUK_OKONCHANIY_ENERGII.SetActive(false);    // Зарядник не воспроизведёт звук окончания энергии
        }




        // Если сумма столкновений больше равна регулировке суммы столкновений
        if (SUMMA_STALKNOVENIA >= REGULIROVKA_SUMMA_STALKNOVENIA)
        {
            // Energy is charged one unit per REGULIROVKA_SUMMA_STALKNOVENIA collisions. With the
            // default of 10, every tenth hit costs 1. The counter restarts at 0, so at most one
            // unit is taken per frame.
            ZAPAS_ENERGIY = ZAPAS_ENERGIY-1; // Отнимается единица энергии
            SUMMA_STALKNOVENIA = 0;          // Обнуляется сумма столкновений
        }

        PROCENT_ZAPAS_ENERGIY.text = ZAPAS_ENERGIY + PROCENT; // Состояние энергии в процентах

        // Если тип управления - магнитометр
        if (TIP_UPRAVLENIY == 1)
        {
            _TEST_UPRAVLENIY_1.enabled = true;
            TouchPad.SetActive(false); // Выключить TouchPad
        }

        // Если тип управления - TouchPad
        if (TIP_UPRAVLENIY == 2)
        {
            TouchPad.SetActive(true); // Включить TouchPad
            _TEST_UPRAVLENIY_1.enabled = false;
        }

        // Если тип управления отключен
        if (TIP_UPRAVLENIY == 0)
        {
            _TEST_UPRAVLENIY_1.enabled = false;
            TouchPad.SetActive(false); // Выключить TouchPad
        }
    }

    // Функция фиксированного обновления
    void FixedUpdate()
    {
        // Если Тип_Движения = -1, то корабль отключен
        if (TIP_DVIJENIY == -1)
        {
            // Кинематика включена
            rb.isKinematic = true;

            // Отключаем эффект телепорта к спутнику
            EFFECT_TELEPORTA_K_SPUTNIKU.SetActive(false);

            // Включить эффект перехода
            EFFECT_PEREHODA_NAZAD.SetActive(true);

            transform.Translate(Vector3.back * Time.deltaTime * SPEED_PEREHODA);
        }

        // Если Тип_Движения = 0, то корабль остановлен
        if (TIP_DVIJENIY == 0)
        {
            // Кинематика включена
            rb.isKinematic = true;

            // Отключаем эффект телепорта к спутнику
            EFFECT_TELEPORTA_K_SPUTNIKU.SetActive(false);

            // Отключить эффект перехода
            EFFECT_PEREHODA_NAZAD.SetActive(false);
        }

        // Если Тип_Движения = 1, то корабль движется
        if (TIP_DVIJENIY == 1)
        {
            // Кинематика отключена
            rb.isKinematic = false;
            // The force is applied every physics step while moving, so speed builds up and is
            // limited only by the Rigidbody's drag.
            rb.AddRelativeForce(Vector3.forward * Speed);

            // Отключаем эффект телепорта к спутнику
            EFFECT_TELEPORTA_K_SPUTNIKU.SetActive(false);

            // Отключить эффект перехода
            EFFECT_PEREHODA_NAZAD.SetActive(false);
        }

        // Если Тип_Движения = 2, телепортация к спутнику
        if (TIP_DVIJENIY == 2)
        {
            rb.isKinematic = true;

            // Остановка, во время телепорта
            TIP_UPRAVLENIY = 0;

            // The ship moves along its own forward axis at SPEED_TELEPORTA units per second,
            // without physics.
            transform.Translate(Vector3.forward * Time.deltaTime * SPEED_TELEPORTA);

            // Включаем эффект телепорта к спутнику
            EFFECT_TELEPORTA_K_SPUTNIKU.SetActive(true);

            // Отключить эффект перехода
            EFFECT_PEREHODA_NAZAD.SetActive(false);
        }
    }
    //------------------------------------------//

    // В случае столкновения
    private void OnCollisionEnter(Collision collision)
    {
        // Vibrates on every collision, not only when energy is charged.
        Handheld.Vibrate();
        // Counts hits only. Energy is taken in Update once the count reaches the threshold.
        SUMMA_STALKNOVENIA = SUMMA_STALKNOVENIA + 1; // Сумма столкновений плюс единица
    }
    //--------------------------------------------//

    #region  Функции кнопки спутников
    // Функция нажатия кнопки перехода к спутнику_0
    public void TELEPORT_K_SPUTNIKU_0()
    {       
        // The current control type must be stored before TIP_UPRAVLENIY is set to 0 below, or 0
        // would be stored in its place.
        KORIDOR_TELEPORT_K_SPUTNIKAM.TEKUSHEE_TIP_UPRAVLENIY = TIP_UPRAVLENIY; // Текущий тип упавления в Коридоре телепорта
        
        _MENU_TELEPORT.MENU_TELEPORT_ON = false; // В скрипте Меню телепорта отключить активность меню телепорта

        NOMER_SPUTNIKA_TELEPORT = 0; // В меню Телепорта  через вызов кнопки телепорта определить какой спутник будется посещен       

        TIP_UPRAVLENIY = 0; // Выключить управления на время телепорта к спутнику

        // Turning physics off before the position is set keeps leftover velocity from carrying the
        // ship away from the teleport point.
        rb.isKinematic = true; // Отключить физическое движение для минимизации ошибок 

        // The corridor is spawned one unit ahead of the teleport point, along that point's forward
        // axis, and copies its rotation.
        Instantiate(KORIDOR_TELEPORTA_K_SPUTNIKAM,
                    TOCHKA_TELEPORT_K_SPUTNIKU_0.transform.position + TOCHKA_TELEPORT_K_SPUTNIKU_0.transform.TransformDirection(Vector3.forward),
                    TOCHKA_TELEPORT_K_SPUTNIKU_0.transform.rotation);

        // The rotation is fixed, not taken from the teleport point. This matches the rotation used
        // for the return home.
        transform.rotation = Quaternion.Euler(0, 90, 0);

        transform.position = TOCHKA_TELEPORT_K_SPUTNIKU_0.transform.position;  // Перемещаем на точку телепорта к спутнику


        TIP_DVIJENIY = 2; // Телепорт к спутнику_0
        // Each jump costs 10 with no check of the reserve, so energy can drop below zero. The next
        // Update then starts the return home, and the label shows a negative percent.
        ZAPAS_ENERGIY = ZAPAS_ENERGIY - 10; // Отнять энергию при переходе

        ZVUK_KNOPOK_MENU.Play(); // Озвучить кнопки

        _MENU_TELEPORT.OPISANIE_SPUTNIKA_0.SetActive(false); // Выключить подсказку перехода к сутнику_0

        KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку до попадания в корабль_1
        knopkaStrelyt.SetActive(false);
        ENG_KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку до попадания в корабль_1
        ENG_knopkaStrelyt.SetActive(false);

        // A stored enemy count of 0, or no key at all, since GetInt then returns 0, shows the bomb
        // icon.
        if (PlayerPrefs.GetInt("KOLICHESTVO_VRAGOV_S_0") == 0)
        {
            ZNACHOK_BOMBA.SetActive(true);
        }
        else
        {
            ZNACHOK_BOMBA.SetActive(false);
        }

        // Hides the counters of the other satellites. MASIV_SCHETCHIK_SPUTNIKA needs at least 5
        // slots, because indexes 0 to 4 are read. Empty slots are skipped, but a shorter array
        // throws.
        if(MASIV_SCHETCHIK_SPUTNIKA[1] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[1].SetActive(false);
        }
        if(MASIV_SCHETCHIK_SPUTNIKA[2] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[2].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[3] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[3].SetActive(false);
        }
        if(MASIV_SCHETCHIK_SPUTNIKA[4] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[4].SetActive(false);
        }
    }

    // Функция нажатия кнопки перехода к спутнику_1
    public void TELEPORT_K_SPUTNIKU_1()
    {
        KORIDOR_TELEPORT_K_SPUTNIKAM.TEKUSHEE_TIP_UPRAVLENIY = TIP_UPRAVLENIY; // Текущий тип упавления в Коридоре телепорта
        
        _MENU_TELEPORT.MENU_TELEPORT_ON = false; // В скрипте Меню телепорта отключить активность меню телепорта
        NOMER_SPUTNIKA_TELEPORT = 1; // В меню Телепорта  через вызов кнопки телепорта определить какой спутник будется посещен

        TIP_UPRAVLENIY = 0; // Выключить управления на время телепорта к спутнику

        rb.isKinematic = true; // Отключить физическое движение для минимизации ошибок 

        Instantiate(KORIDOR_TELEPORTA_K_SPUTNIKAM,
                    TOCHKA_TELEPORT_K_SPUTNIKU_1.transform.position + TOCHKA_TELEPORT_K_SPUTNIKU_1.transform.TransformDirection(Vector3.forward),
                    TOCHKA_TELEPORT_K_SPUTNIKU_1.transform.rotation);

        transform.rotation = Quaternion.Euler(0, 90, 0);

        transform.position = TOCHKA_TELEPORT_K_SPUTNIKU_1.transform.position;  // Перемещаем на точку телепорта к спутнику


        TIP_DVIJENIY = 2; // Телепорт к спутнику_1

        ZAPAS_ENERGIY = ZAPAS_ENERGIY - 10; // Отнять энергию при переходе

        ZVUK_KNOPOK_MENU.Play(); // Озвучить кнопки

        _MENU_TELEPORT.OPISANIE_SPUTNIKA_1.SetActive(false); // Выключить подсказку перехода к сутнику_1

        KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        knopkaStrelyt.SetActive(false);
        ENG_KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        ENG_knopkaStrelyt.SetActive(false);

        if (PlayerPrefs.GetInt("KOLICHESTVO_VRAGOV_S_1") == 0)
        {
            ZNACHOK_BOMBA.SetActive(true);
        }
        else
        {
            ZNACHOK_BOMBA.SetActive(false);
        }

        if (MASIV_SCHETCHIK_SPUTNIKA[0] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[0].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[2] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[2].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[3] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[3].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[4] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[4].SetActive(false);
        }
    }

    // Функция нажатия кнопки перехода к спутнику_2
    public void TELEPORT_K_SPUTNIKU_2()
    {
        KORIDOR_TELEPORT_K_SPUTNIKAM.TEKUSHEE_TIP_UPRAVLENIY = TIP_UPRAVLENIY; // Текущий тип упавления в Коридоре телепорта
    
        _MENU_TELEPORT.MENU_TELEPORT_ON = false; // В скрипте Меню телепорта отключить активность меню телепорта
        NOMER_SPUTNIKA_TELEPORT = 2; // В меню Телепорта  через вызов кнопки телепорта определить какой спутник будется посещен

        TIP_UPRAVLENIY = 0; // Выключить управления на время телепорта к спутнику

        rb.isKinematic = true; // Отключить физическое движение для минимизации ошибок 

        Instantiate(KORIDOR_TELEPORTA_K_SPUTNIKAM,
                    TOCHKA_TELEPORT_K_SPUTNIKU_2.transform.position + TOCHKA_TELEPORT_K_SPUTNIKU_2.transform.TransformDirection(Vector3.forward),
                    TOCHKA_TELEPORT_K_SPUTNIKU_2.transform.rotation);

        transform.rotation = Quaternion.Euler(0, 90, 0);

        transform.position = TOCHKA_TELEPORT_K_SPUTNIKU_2.transform.position;  // Перемещаем на точку телепорта к спутнику


        TIP_DVIJENIY = 2; // Телепорт к спутнику_2

        ZAPAS_ENERGIY = ZAPAS_ENERGIY - 10; // Отнять энергию при переходе

        ZVUK_KNOPOK_MENU.Play(); // Озвучить кнопки

        _MENU_TELEPORT.OPISANIE_SPUTNIKA_2.SetActive(false); // Выключить подсказку перехода к сутнику_2

        KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        knopkaStrelyt.SetActive(false);
        ENG_KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        ENG_knopkaStrelyt.SetActive(false);

        if (PlayerPrefs.GetInt("KOLICHESTVO_VRAGOV_S_2") == 0)
        {
            ZNACHOK_BOMBA.SetActive(true);
        }
        else
        {
            ZNACHOK_BOMBA.SetActive(false);
        }

        if (MASIV_SCHETCHIK_SPUTNIKA[1] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[1].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[0] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[0].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[3] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[3].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[4] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[4].SetActive(false);
        }
    }

    // Функция нажатия кнопки перехода к спутнику_3
    public void TELEPORT_K_SPUTNIKU_3()
    {
        KORIDOR_TELEPORT_K_SPUTNIKAM.TEKUSHEE_TIP_UPRAVLENIY = TIP_UPRAVLENIY; // Текущий тип упавления в Коридоре телепорта

        _MENU_TELEPORT.MENU_TELEPORT_ON = false; // В скрипте Меню телепорта отключить активность меню телепорта
        NOMER_SPUTNIKA_TELEPORT = 3; // В меню Телепорта  через вызов кнопки телепорта определить какой спутник будется посещен

        TIP_UPRAVLENIY = 0; // Выключить управления на время телепорта к спутнику

        rb.isKinematic = true; // Отключить физическое движение для минимизации ошибок 

        Instantiate(KORIDOR_TELEPORTA_K_SPUTNIKAM,
                    TOCHKA_TELEPORT_K_SPUTNIKU_3.transform.position + TOCHKA_TELEPORT_K_SPUTNIKU_3.transform.TransformDirection(Vector3.forward),
                    TOCHKA_TELEPORT_K_SPUTNIKU_3.transform.rotation);

        transform.rotation = Quaternion.Euler(0, 90, 0);

        transform.position = TOCHKA_TELEPORT_K_SPUTNIKU_3.transform.position;  // Перемещаем на точку телепорта к спутнику


        TIP_DVIJENIY = 2; // Телепорт к спутнику_3

        ZAPAS_ENERGIY = ZAPAS_ENERGIY - 10; // Отнять энергию при переходе

        ZVUK_KNOPOK_MENU.Play(); // Озвучить кнопки

        _MENU_TELEPORT.OPISANIE_SPUTNIKA_3.SetActive(false); // Выключить подсказку перехода к сутнику_3

        KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        knopkaStrelyt.SetActive(false);
        ENG_KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        ENG_knopkaStrelyt.SetActive(false);

        if (PlayerPrefs.GetInt("KOLICHESTVO_VRAGOV_S_3") == 0)
        {
            ZNACHOK_BOMBA.SetActive(true);
        }
        else
        {
            ZNACHOK_BOMBA.SetActive(false);
        }

        if (MASIV_SCHETCHIK_SPUTNIKA[1] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[1].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[2] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[2].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[0] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[0].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[4] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[4].SetActive(false);
        }
    }

    // Функция нажатия кнопки перехода к спутнику_4
    public void TELEPORT_K_SPUTNIKU_4()
    {
        KORIDOR_TELEPORT_K_SPUTNIKAM.TEKUSHEE_TIP_UPRAVLENIY = TIP_UPRAVLENIY; // Текущий тип упавления в Коридоре телепорта

        _MENU_TELEPORT.MENU_TELEPORT_ON = false; // В скрипте Меню телепорта отключить активность меню телепорта
        NOMER_SPUTNIKA_TELEPORT = 4; // В меню Телепорта  через вызов кнопки телепорта определить какой спутник будется посещен

        TIP_UPRAVLENIY = 0; // Выключить управления на время телепорта к спутнику

        rb.isKinematic = true; // Отключить физическое движение для минимизации ошибок 

        Instantiate(KORIDOR_TELEPORTA_K_SPUTNIKAM, 
                    TOCHKA_TELEPORT_K_SPUTNIKU_4.transform.position + TOCHKA_TELEPORT_K_SPUTNIKU_4.transform.TransformDirection(Vector3.forward),
                    TOCHKA_TELEPORT_K_SPUTNIKU_4.transform.rotation);

        transform.rotation = Quaternion.Euler(0, 90, 0);

        transform.position = TOCHKA_TELEPORT_K_SPUTNIKU_4.transform.position;  // Перемещаем на точку телепорта к спутнику


        TIP_DVIJENIY = 2; // Телепорт к спутнику_4

        ZAPAS_ENERGIY = ZAPAS_ENERGIY - 10; // Отнять энергию при переходе

        ZVUK_KNOPOK_MENU.Play(); // Озвучить кнопки

        KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        knopkaStrelyt.SetActive(false);
        ENG_KNOPKA_STRELBI_RAKET.SetActive(false);// Убираем  кнопку стельбы до попадания в корабль_1
        ENG_knopkaStrelyt.SetActive(false);

        _MENU_TELEPORT.OPISANIE_SPUTNIKA_4.SetActive(false); // Выключить подсказку перехода к сутнику_4 

        if (PlayerPrefs.GetInt("KOLICHESTVO_VRAGOV_S_4") == 0)
        {
            ZNACHOK_BOMBA.SetActive(true);
        }
        else
        {
            ZNACHOK_BOMBA.SetActive(false);
        }
        if(MASIV_SCHETCHIK_SPUTNIKA[1] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[1].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[2] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[2].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[3] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[3].SetActive(false);
        }
        if (MASIV_SCHETCHIK_SPUTNIKA[0] != null)
        {
            MASIV_SCHETCHIK_SPUTNIKA[0].SetActive(false);
        }

    }
    //--------------------------------------//
    #endregion
}
