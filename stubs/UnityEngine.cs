// Substituto (stand-in) do motor Unity, que não se obtém aqui: só os membros que os scripts de src/ chamam,
// mais os poucos com que o exemplo faz o papel do player (monta uma cena, roda um quadro, aperta uma tecla).
// Não é o código da Unity: é escrito a partir de quem o chama.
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
        public string name;
        internal bool destroyed;

        //Como na Unity, um objeto destruído é falso num teste if(!x)
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Found(type).FirstOrDefault();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Found(typeof(T)).Cast<T>().ToArray();
        }

        //Só os objetos ativos são achados
        static IEnumerable<Component> Found(Type type)
        {
            return GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awake, started;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (on && gameObject.activeInHierarchy) Engine.Send(this, "OnEnable");
            }
        }

        internal bool running { get { return on && gameObject.activeInHierarchy; } }

        internal virtual void Tick() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal override void Tick()
        {
            Engine.Send(this, "Update");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            // A new object gets a RectTransform here; in Unity, new GameObject gets a plain
            // Transform.
            transform = AddComponent<RectTransform>();
            Transform.roots.Add(transform);
            all.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            // Deactivating sends nothing, while Unity sends OnDisable; likewise, setting enabled
            // to false above sends no OnDisable.
            if (!was && activeInHierarchy) Engine.Wake(all.Where(o => o.transform.IsChildOf(transform)));
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, which calls Awake and OnEnable at once when a behaviour is added to an
            // active object, nothing is sent here; scripts wake only when SetActive turns them on
            // or LoadScene finishes.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Transform : Component
    {
        public static readonly List<Transform> roots = new List<Transform>();
        public readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public Vector3 eulerAngles;

        List<Transform> siblings { get { return parent == null ? roots : parent.children; } }

        public void SetParent(Transform parent)
        {
            siblings.Remove(this);
            this.parent = parent;
            siblings.Add(this);
        }

        public void SetAsLastSibling()
        {
            siblings.Remove(this);
            siblings.Add(this);
        }

        public bool IsChildOf(Transform parent)
        {
            return this == parent || (this.parent != null && this.parent.IsChildOf(parent));
        }

        public void Rotate(float x, float y, float z)
        {
            // Angles add without wrapping, so 350 plus 20 reads 370, while Unity returns
            // eulerAngles within 0 to 360.
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
        }
    }

    public class RectTransform : Transform { }

    public class Canvas : Component { }

    public class Sprite : Object { }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal double resumeAt;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    //O laço do player: o exemplo roda cada quadro por aqui
    public static class Engine
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static double clock;

        //Start antes do primeiro Update de cada um, depois os Updates, depois as coroutines cujo tempo passou
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.frameCount++;
            clock += deltaTime;
            List<Behaviour> behaviours = GameObject.all.SelectMany(o => o.components).OfType<Behaviour>().ToList();
            foreach (Behaviour b in behaviours)
            {
                if (b.running && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (Behaviour b in behaviours)
            {
                if (b.running && b.started) Guard(b.Tick);
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                // A coroutine started in an Update that yields null has resumeAt equal to the
                // current clock, so it runs again in this same frame; in Unity it resumes in the
                // next frame.
                if (!c.done && clock >= c.resumeAt - 1e-6) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            Input.down = KeyCode.None;
        }

        //Awake na primeira vez que o objeto fica ativo, OnEnable a cada vez
        internal static void Wake(IEnumerable<GameObject> objects)
        {
            foreach (Behaviour b in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Behaviour>().ToList())
            {
                if (!b.gameObject.activeInHierarchy) continue;
                if (!b.awake)
                {
                    b.awake = true;
                    Send(b, "Awake");
                }
                if (b.enabled) Send(b, "OnEnable");
            }
        }

        internal static void Send(Behaviour b, string message)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) Guard(() => method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null));
        }

        //Como num player, a exceção de um script vai para o log e o resto segue
        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.done = true;
            Guard(() => c.done = !c.routine.MoveNext());
            c.resumeAt = clock + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode down;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == down;
        }

        //A tecla fica apertada durante o próximo quadro (o botão voltar do Android é o Escape)
        public static void Press(KeyCode key)
        {
            down = key;
        }
    }

    public enum ScreenOrientation { AutoRotation, LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return MathF.Floor(f);
        }
    }

    //O log do player vai para a saída de erro
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    //As preferências ficam num arquivo, para que um segundo início veja o que o primeiro salvou
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                return prefs ??= File.Exists(file)
                    ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
                    : new Dictionary<string, string>();
            }
        }

        static void Set(string key, string value)
        {
            Prefs[key] = value;
            File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
        }

        static string Get(string key)
        {
            return Prefs.TryGetValue(key, out string value) ? value : null;
        }

        public static string GetString(string key)
        {
            return Get(key) ?? "";
        }

        public static int GetInt(string key)
        {
            return int.TryParse(Get(key), out int value) ? value : 0;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, string>();
            File.Delete(file);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        //A lista de cenas do build, que o player preenche
        public static readonly List<Action> scenes = new List<Action>();
        public static int loadedScene = -1;

        //Destrói os objetos carregados, monta a cena e só então os acorda, na ordem em que foram feitos
        public static void LoadScene(int sceneBuildIndex)
        {
            // The scene is replaced at once, inside the call, while Unity finishes a LoadScene in
            // the next frame; destroyed objects also get no OnDisable or OnDestroy here, unlike
            // Unity.
            foreach (GameObject o in GameObject.all)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
            GameObject.all.Clear();
            Transform.roots.Clear();
            Engine.coroutines.Clear();
            loadedScene = sceneBuildIndex;
            scenes[sceneBuildIndex]();
            Engine.Wake(GameObject.all);
        }
    }
}
