// Stand-in for the game engine (UnityEngine): objects, scripts and the frame that calls them,
// transforms, time, input, saved prefs and the sound, particle and animator state that the scripts
// use. No physics engine and no renderer: the host (Host) delivers the physics events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool unichtozhen;
        string imy;
        public virtual string name { get { return imy; } set { imy = value; } }

        static bool Pusto(Object o) { return o is null || o.unichtozhen; }
        public static bool operator ==(Object a, Object b)
        {
            if (Pusto(a) || Pusto(b)) return Pusto(a) && Pusto(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object b ? this == b : o == null && unichtozhen; }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal Object Kopiy() { return (Object)MemberwiseClone(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject klon = Host.Klonirovat((GameObject)original, null);
            klon.name = original.name + "(Clone)";
            klon.transform.position = position;
            klon.transform.rotation = rotation;
            return klon;
        }

        public static void Destroy(Object obj, float t = 0)
        {
            if (obj == null) return;
            Host.udalenie.Add((obj, Host.vremy + t));
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var naideno = Host.scena.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.komponenty).Where(k => !k.unichtozhen && type.IsInstanceOfType(k)).ToList();
            var massiv = Array.CreateInstance(type, naideno.Count);
            for (int i = 0; i < naideno.Count; i++) massiv.SetValue(naideno[i], i);
            return (Object[])massiv;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> komponenty = new List<Component>();
        internal bool prefab;
        bool aktiven = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Prikrepit(transform);
            Host.scena.Add(this);
        }

        internal void Prikrepit(Component k) { k.gameObject = this; komponenty.Add(k); }

        public bool activeSelf { get { return aktiven; } }
        public bool activeInHierarchy
        {
            get { return aktiven && !prefab && !unichtozhen && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value) { aktiven = value; }

        public T GetComponent<T>() { return komponenty.Where(k => !k.unichtozhen).OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var k = new T();
            Prikrepit(k);
            return k;
        }

        public static GameObject Find(string name)
        {
            // GameObject.Find here compares the whole name only; Unity also accepts a
            // slash-separated path such as "Parent/Child", which this stub would treat as a
            // literal name.
            return Host.scena.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var k in komponenty.OfType<MonoBehaviour>().ToList())
            {
                var m = k.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A method name that no script on the object has is skipped silently here, while
                // Unity's SendMessage logs an error by default when nothing receives the message.
                if (m == null || k.unichtozhen) continue;
                Host.Vizvat(k, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool zapushen;

        public void Invoke(string methodName, float time)
        {
            Host.vizovi.Add((this, methodName, Host.vremy + time));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            var k = new Host.Korutina { skript = this, shagi = routine };
            if (Host.Shag(k)) Host.korutini.Add(k);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        Vector3 mestnayPoziciy;
        Quaternion mestnoePovorot = Quaternion.identity;
        Transform roditel;
        internal List<Transform> deti = new List<Transform>();

        public Transform parent
        {
            get { return roditel; }
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                roditel?.deti.Remove(this);
                roditel = value;
                roditel?.deti.Add(this);
                position = p; rotation = r;
            }
        }

        public Vector3 localPosition { get { return mestnayPoziciy; } set { mestnayPoziciy = value; } }
        public Quaternion localRotation { get { return mestnoePovorot; } set { mestnoePovorot = value; } }

        public Vector3 position
        {
            get { return roditel == null ? mestnayPoziciy : roditel.position + roditel.rotation * mestnayPoziciy; }
            set { mestnayPoziciy = roditel == null ? value : Quaternion.Inverse(roditel.rotation) * (value - roditel.position); }
        }

        public Quaternion rotation
        {
            get { return roditel == null ? mestnoePovorot : roditel.rotation * mestnoePovorot; }
            set { mestnoePovorot = roditel == null ? value : Quaternion.Inverse(roditel.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return mestnoePovorot.eulerAngles; } set { mestnoePovorot = Quaternion.Euler(value); } }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }
        public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public void LookAt(Transform target)
        {
            Vector3 k = target.position - position;
            if (k.magnitude > 0) rotation = Quaternion.LookRotation(k);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        static Quaternion Os(float ugol, float ox, float oy, float oz)
        {
            double p = ugol * Math.PI / 360.0;
            float s = (float)Math.Sin(p);
            return new Quaternion(ox * s, oy * s, oz * s, (float)Math.Cos(p));
        }

        // The engine's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z) { return Os(y, 0, 1, 0) * Os(x, 1, 0, 0) * Os(z, 0, 0, 1); }
        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 osZ = this * Vector3.forward, osY = this * Vector3.up;
                Vector3 osX = Vector3.Cross(osY, osZ);
                double ax = Math.Asin(Math.Max(-1, Math.Min(1, -osZ.y)));
                double ay = Math.Atan2(osZ.x, osZ.z);
                double az = Math.Atan2(osX.y, osY.y);
                return new Vector3(Gradusi(ax), Gradusi(ay), Gradusi(az));
            }
        }

        static float Gradusi(double r)
        {
            // Angles are rounded to four decimals and wrapped into 0 to 360 here, which Unity's
            // eulerAngles does not do; for example, a computed 29.99999 comes back as exactly 30,
            // so a Euler(10, 20, 30) round trip prints "(10, 20, 30)".
            double g = Math.Round(r * 180.0 / Math.PI, 4) % 360.0;
            return (float)(g < 0 ? g + 360.0 : g + 0.0);
        }

        internal static Quaternion LookRotation(Vector3 vpered)
        {
            Vector3 z = vpered / vpered.magnitude;
            Vector3 x = Vector3.Cross(Vector3.up, z);
            if (x.magnitude < 1e-6f) x = new Vector3(1, 0, 0);
            x = x / x.magnitude;
            Vector3 y = Vector3.Cross(z, x);
            float sled = x.x + y.y + z.z;
            if (sled > 0)
            {
                float s = (float)Math.Sqrt(sled + 1) * 2;
                return new Quaternion((y.z - z.y) / s, (z.x - x.z) / s, (x.y - y.x) / s, s / 4);
            }
            if (x.x > y.y && x.x > z.z)
            {
                float s = (float)Math.Sqrt(1 + x.x - y.y - z.z) * 2;
                return new Quaternion(s / 4, (y.x + x.y) / s, (z.x + x.z) / s, (y.z - z.y) / s);
            }
            if (y.y > z.z)
            {
                float s = (float)Math.Sqrt(1 + y.y - x.x - z.z) * 2;
                return new Quaternion((y.x + x.y) / s, s / 4, (z.y + y.z) / s, (z.x - x.z) / s);
            }
            float t = (float)Math.Sqrt(1 + z.z - x.x - y.y) * 2;
            return new Quaternion((z.x + x.z) / t, (z.y + y.z) / t, t / 4, (x.y - y.x) / t);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static bool operator ==(Color l, Color p) { return l.r == p.r && l.g == p.g && l.b == p.b && l.a == p.a; }
        public static bool operator !=(Color l, Color p) { return !(l == p); }
        public override bool Equals(object o) { return o is Color c && this == c; }
        public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float mass = 1;
        public Vector3 velocity;
        internal Vector3 sila;

        public void AddRelativeForce(Vector3 force) { sila = sila + transform.rotation * force; }

        /// <summary>
        /// No gravity is ever added in this stub: a non-kinematic body moves only by forces and its
        /// velocity, unlike Unity, where useGravity is on by default.
        /// </summary>
        internal void Shag(float dt)
        {
            if (!isKinematic)
            {
                velocity = velocity + sila * (dt / mass);
                transform.position = transform.position + velocity * dt;
            }
            sila = Vector3.zero;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; private set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Only enabled SphereColliders on active objects are tested, as spheres of the set radius
        /// around their position; Unity's Raycast hits every collider shape, honours scale and
        /// layers, and fills in the hit point, normal and distance, which stay empty here.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction / direction.magnitude;
            float luchshee = float.MaxValue;
            foreach (var s in Object.FindObjectsOfType(typeof(SphereCollider)).Cast<SphereCollider>().Where(s => s.enabled))
            {
                Vector3 k = s.transform.position - origin;
                float t = k.x * d.x + k.y * d.y + k.z * d.z;
                float r2 = s.radius * s.radius - (k.magnitude * k.magnitude - t * t);
                if (r2 < 0) continue;
                float vhod = t - (float)Math.Sqrt(r2);
                if (vhod < 0) vhod = t + (float)Math.Sqrt(r2);
                if (vhod < 0 || vhod > maxDistance || vhod >= luchshee) continue;
                luchshee = vhod;
                hitInfo.collider = s;
            }
            return hitInfo.collider != null;
        }
    }

    public static class Time
    {
        public static float time { get { return (float)Host.vremy; } }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal float sekundi;
        public WaitForSeconds(float seconds) { sekundi = seconds; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> znacheniy;

        // The file that keeps the prefs between runs: UNITY_PLAYERPREFS, or one in the user's data folder.
        internal static string Fail
        {
            get
            {
                return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "kosmos-igra", "PlayerPrefs.txt");
            }
        }

        internal static void Zabit() { znacheniy = null; }

        static Dictionary<string, object> Vse()
        {
            if (znacheniy != null) return znacheniy;
            znacheniy = new Dictionary<string, object>();
            if (File.Exists(Fail))
                foreach (var s in File.ReadAllLines(Fail).Select(s => s.Split('\t')).Where(s => s.Length == 3))
                    znacheniy[s[0]] = s[1] == "i" ? int.Parse(s[2], CultureInfo.InvariantCulture) : (object)float.Parse(s[2], CultureInfo.InvariantCulture);
            return znacheniy;
        }

        public static bool HasKey(string key) { return Vse().ContainsKey(key); }
        public static int GetInt(string key) { return Vse().TryGetValue(key, out var z) && z is int i ? i : 0; }
        public static float GetFloat(string key) { return Vse().TryGetValue(key, out var z) && z is float f ? f : 0; }
        public static void SetInt(string key, int value) { Vse()[key] = value; }
        public static void SetFloat(string key, float value) { Vse()[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Fail)));
            File.WriteAllLines(Fail, Vse().Select(p => p.Key + "\t" + (p.Value is int ? "i" : "f") + "\t"
                + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }

    public enum KeyCode { D, F, R, S, Escape }

    public static class Input
    {
        internal static HashSet<string> nazhati = new HashSet<string>();
        public static Vector3 acceleration { get; internal set; }
        public static bool GetKeyDown(string name) { return nazhati.Contains(name.ToLowerInvariant()); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
    }

    public enum SystemLanguage { English, Russian }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            // Any UI culture other than Russian gives English here, while Unity reports the
            // device's actual language.
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English; }
        }
        /// <summary>
        /// Opening a link only writes "OpenURL " and the link to the console; nothing is opened,
        /// unlike Unity.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Quit only sets a flag on the host and the run goes on, while a built Unity player
        /// closes.
        /// </summary>
        public static void Quit() { Host.Quit = true; }
        public static void LoadLevel(int index) { Host.zagruzka = index; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Handheld
    {
        public static int vibracii;
        /// <summary>
        /// Vibrate only counts calls in vibracii; no device vibrates.
        /// </summary>
        public static void Vibrate() { vibracii++; }
    }

    public class AudioSource : Behaviour
    {
        bool pauza;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; pauza = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; pauza = true; } }
        public void UnPause() { if (pauza) { isPlaying = true; pauza = false; } }
    }

    public class ParticleSystem : Component
    {
        public int emitted;
        public bool enableEmission = true;
        public void Emit(int count) { emitted += count; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> chisla = new Dictionary<string, int>();
        public void SetInteger(string name, int value) { chisla[name] = value; }
        public int GetInteger(string name) { return chisla.TryGetValue(name, out var z) ? z : 0; }
    }
}
