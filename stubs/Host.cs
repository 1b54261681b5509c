// Stand-in for the engine's player loop: the part of the engine that owns the scene, runs the
// frames in the engine's order and takes the host's input (time, keys, tilt, prefabs, scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Korutina { public MonoBehaviour skript; public IEnumerator shagi; public double srok; public bool kadr; }

        internal static List<GameObject> scena = new List<GameObject>();
        internal static List<(MonoBehaviour skript, string metod, double srok)> vizovi = new List<(MonoBehaviour, string, double)>();
        internal static double vremy;
        internal static List<Korutina> korutini = new List<Korutina>();
        internal static List<(Object obj, double srok)> udalenie = new List<(Object, double)>();
        internal static int? zagruzka;
        static Dictionary<int, Action> sceni = new Dictionary<int, Action>();
        static HashSet<string> knopki = new HashSet<string>();
        const float EPS = 1e-4f;

        public const float KADR = 0.02f;
        public static bool Quit { get; internal set; }

        /// <summary>A new run: an empty scene at time 0, no keys, prefs read again from their file.</summary>
        public static void Reset()
        {
            scena.Clear(); vizovi.Clear(); korutini.Clear(); udalenie.Clear(); sceni.Clear(); knopki.Clear();
            Input.nazhati.Clear(); Input.acceleration = Vector3.zero;
            zagruzka = null; Quit = false;
            vremy = 0; Time.deltaTime = 0; Time.timeScale = 1;
            PlayerPrefs.Zabit();
            Advertisements.Advertisement.LoadForTest(null, null);
        }

        /// <summary>The objects of the scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return scena; } }

        public static void RegisterScene(int index, Action build) { sceni[index] = build; }
        public static void LoadScene(int index) { sceni[index](); }

        /// <summary>Takes the object and its children out of the scene: Instantiate makes the copies.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (var g in Derevo(go)) { g.prefab = true; scena.Remove(g); }
            return go;
        }

        /// <summary>The key is down in the next frame.</summary>
        public static void Press(string key) { knopki.Add(key.ToLowerInvariant()); }
        public static void Tilt(Vector3 acceleration) { Input.acceleration = acceleration; }

        /// <summary>Plays the given seconds of unscaled time, a frame each KADR.</summary>
        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / KADR) && !Quit; i++) Frame();
        }

        public static void Frame()
        {
            Time.deltaTime = KADR * Time.timeScale;
            vremy += 0.02 * Time.timeScale;
            Input.nazhati = knopki; knopki = new HashSet<string>();

            List<MonoBehaviour> noviy;
            while ((noviy = Skripti().Where(s => !s.zapushen).ToList()).Count > 0)
                foreach (var s in noviy.Where(Zhiv)) { s.zapushen = true; Soobshenie(s, "Start"); }

            if (Time.timeScale > 0)
            {
                // Here FixedUpdate runs once per frame whenever time runs, with Time.deltaTime
                // scaled by timeScale. The engine instead runs it on a fixed step, zero or several
                // times per frame, so at timeScale 0.5 it comes every other frame there.
                foreach (var s in Skripti().Where(s => s.zapushen)) if (Zhiv(s)) Soobshenie(s, "FixedUpdate");
                foreach (var g in scena.Where(g => g.activeInHierarchy).ToList())
                    g.GetComponent<Rigidbody>()?.Shag(Time.deltaTime);
            }
            foreach (var s in Skripti().Where(s => s.zapushen)) if (Zhiv(s)) Soobshenie(s, "Update");

            foreach (var v in vizovi.Where(v => v.srok <= vremy + EPS).ToList())
            {
                vizovi.Remove(v);
                if (v.skript.unichtozhen) continue;
                var m = v.skript.GetType().GetMethod(v.metod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                Vizvat(v.skript, m, null);
            }

            foreach (var k in korutini.ToList())
            {
                if (k.skript.unichtozhen || !k.skript.gameObject.activeInHierarchy) { korutini.Remove(k); continue; }
                if ((k.kadr || k.srok <= vremy + EPS) && !Shag(k)) korutini.Remove(k);
            }

            foreach (var u in udalenie.Where(u => u.srok <= vremy + EPS).ToList())
            {
                udalenie.Remove(u);
                Unichtozhit(u.obj);
            }
            Input.nazhati.Clear();

            if (zagruzka != null)
            {
                int nomer = zagruzka.Value;
                zagruzka = null;
                foreach (var g in scena.ToList()) Unichtozhit(g);
                vizovi.Clear(); korutini.Clear(); udalenie.Clear();
                LoadScene(nomer);
            }
        }

        static List<MonoBehaviour> Skripti()
        {
            return scena.Where(g => g.activeInHierarchy).SelectMany(g => g.komponenty.OfType<MonoBehaviour>())
                .Where(s => s.enabled && !s.unichtozhen).ToList();
        }

        static bool Zhiv(MonoBehaviour s) { return !s.unichtozhen && s.enabled && s.gameObject.activeInHierarchy; }

        static void Soobshenie(MonoBehaviour s, string imy)
        {
            var m = s.GetType().GetMethod(imy, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) Vizvat(s, m, null);
        }

        /// <summary>Calls a script's method; an exception is printed and the frame goes on, as in the engine.</summary>
        internal static void Vizvat(MonoBehaviour s, MethodInfo m, object[] argumenti)
        {
            try { m.Invoke(s, argumenti); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + " in " + s.GetType().Name + "." + m.Name + ": " + e.InnerException.Message); }
        }

        internal static bool Shag(Korutina k)
        {
            bool dalshe;
            try { dalshe = k.shagi.MoveNext(); }
            catch (Exception e) { Debug.Log(e.GetType().Name + " in " + k.skript.GetType().Name + ": " + e.Message); return false; }
            if (!dalshe) return false;
            // Any yielded value other than WaitForSeconds, including a Coroutine from
            // StartCoroutine, resumes next frame here. The engine waits for a yielded Coroutine to
            // finish.
            k.kadr = !(k.shagi.Current is WaitForSeconds);
            if (!k.kadr) k.srok = vremy + ((WaitForSeconds)k.shagi.Current).sekundi;
            return true;
        }

        static IEnumerable<GameObject> Derevo(GameObject g)
        {
            return new[] { g }.Concat(g.transform.deti.SelectMany(t => Derevo(t.gameObject)));
        }

        static void Unichtozhit(Object obj)
        {
            if (obj.unichtozhen) return;
            if (obj is GameObject g)
            {
                foreach (var d in Derevo(g).ToList())
                {
                    d.unichtozhen = true;
                    foreach (var k in d.komponenty) k.unichtozhen = true;
                    scena.Remove(d);
                }
                g.transform.parent?.deti.Remove(g.transform);
            }
            else if (obj is Component k) { k.unichtozhen = true; k.gameObject.komponenty.Remove(k); }
        }

        /// <summary>A copy of the object and its children in the scene: scripts' fields copied, references
        /// to the original and its parts pointing at the copy's.</summary>
        internal static GameObject Klonirovat(GameObject original, Transform roditel)
        {
            var zamena = new Dictionary<Object, Object>();
            GameObject klon = Kopiya(original, roditel, zamena);
            foreach (Component k in zamena.Values.OfType<Component>())
                for (Type t = k.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                    foreach (var p in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object z = p.GetValue(k);
                        if (z is Object o && zamena.TryGetValue(o, out var novoe)) p.SetValue(k, novoe);
                        else if (z is Object[] massiv)
                        {
                            var kopiya = (Object[])massiv.Clone();
                            for (int i = 0; i < kopiya.Length; i++)
                                if (kopiya[i] is Object e && zamena.TryGetValue(e, out var n)) kopiya[i] = n;
                            p.SetValue(k, kopiya);
                        }
                    }
            return klon;
        }

        static GameObject Kopiya(GameObject original, Transform roditel, Dictionary<Object, Object> zamena)
        {
            var klon = new GameObject(original.name) { tag = original.tag };
            // A clone of a prefab root is active here even if the prefab was saved inactive. The
            // engine's Instantiate keeps the original's active state.
            klon.SetActive(original.activeSelf || original.prefab && roditel == null);
            zamena[original] = klon;
            zamena[original.transform] = klon.transform;
            klon.transform.parent = roditel;
            klon.transform.localPosition = original.transform.localPosition;
            klon.transform.localRotation = original.transform.localRotation;
            foreach (var k in original.komponenty.Where(k => !(k is Transform) && !k.unichtozhen))
            {
                var kopiya = (Component)k.Kopiy();
                if (kopiya is MonoBehaviour s) s.zapushen = false;
                klon.Prikrepit(kopiya);
                zamena[k] = kopiya;
            }
            foreach (var d in original.transform.deti.ToList()) Kopiya(d.gameObject, klon.transform, zamena);
            return klon;
        }
    }
}
