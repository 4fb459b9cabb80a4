// Stand-in for the Unity engine's object model and frame loop: Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform, run frame by frame by Host for the player and the tests.
// A plain stand-in written from the game scripts' calls, not the engine itself: nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            GameObject copy = source.Copy(null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (!Host.building) copy.Wake();
            return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
        }

        public static void Destroy(Object obj) => Host.destroyed.Add(obj);

        public static T FindObjectOfType<T>() where T : class =>
            Host.Objects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(t => t != null);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, awake;
        bool active = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            inScene = true;
            Host.scene.Add(this);
        }

        public static GameObject Find(string name) =>
            Host.Objects().FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Deactivating sends no OnDisable here, and reactivating an object that is already woken
        /// sends no OnEnable, because Wake skips components that are already awoken; Unity sends
        /// both on every change.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value && inScene && !Host.building) Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
                if (field.GetValue(component) == null) field.SetValue(component, new GUIStyle { name = field.Name });
            components.Add(component);
            if (inScene && awake && activeInHierarchy) component.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // Awake, then OnEnable, for each component of this object and its children not yet awake.
        internal void Wake()
        {
            if (!activeInHierarchy) return;
            awake = true;
            foreach (Component c in components.ToList()) c.Wake();
            foreach (Transform child in transform.children.ToList()) child.gameObject.Wake();
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { active = active };
            copy.components.Clear();
            foreach (Component c in components)
            {
                // A shallow member copy: fields that refer to objects or arrays still point at the
                // original's, whereas Unity's Instantiate copies serialized values and remaps
                // references inside the copied hierarchy to the copies.
                Component clone = c == transform ? copy.transform : c.Clone();
                clone.gameObject = copy;
                clone.awoken = false;
                if (clone is MonoBehaviour m) m.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        internal Component Clone() => (Component)MemberwiseClone();

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            Host.Send(this, "Awake");
            if (this is Behaviour b && b.enabled) Host.Send(this, "OnEnable");
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) Host.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Host.coroutines.Add(coroutine);
            // A routine started during Update that yields null is stepped a second time in the
            // same frame's coroutine pass, because its resumeAt equals Time.time; Unity resumes it
            // on the next frame.
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(IEnumerator routine) => Host.coroutines.RemoveAll(c => c.routine == routine);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;

        // Runs to the next yield; an ended routine leaves the list.
        internal void Step()
        {
            // Any yield other than WaitForSeconds, a nested routine included, resumes next frame
            // here; Unity waits for a nested routine to end.
            if (!routine.MoveNext()) Host.coroutines.Remove(this);
            else resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class HideInInspector : Attribute { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// A world position that the parent's movement does not change, unlike Unity, where
        /// children move with their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public void Translate(Vector3 translation) => position = position + rotation * translation;
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }

    /// <summary>
    /// The host's side of the engine, for the player and the tests: the scene, the frame loop,
    /// level loads and messages.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static bool building;
        static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int levelToLoad = -1;

        /// <summary>Builds scene N; set by the player.</summary>
        public static Action<int> sceneBuilder;
        /// <summary>What GUI drew in the last frame.</summary>
        public static readonly List<string> drawn = new List<string>();

        public static IEnumerable<GameObject> Objects() => scene.ToList();

        /// <summary>Makes an object outside the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            scene.Remove(prefab);
            prefab.inScene = false;
            return prefab;
        }

        internal static void LoadAtEndOfFrame(int level) => levelToLoad = level;

        public static void Load(int level)
        {
            scene.Clear();
            coroutines.Clear();
            touching.Clear();
            destroyed.Clear();
            levelToLoad = -1;
            Application.loadedLevel = level;
            Time.timeSinceLevelLoad = 0;
            building = true;
            try { sceneBuilder(level); }
            finally { building = false; }
            foreach (GameObject o in Objects()) if (o.transform.parent == null) o.Wake();
        }

        /// <summary>Sends a message to every running script, as Unity does for OnApplicationPause and OnApplicationQuit.</summary>
        public static void SendToAll(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Running()) Send(b, message, args);
        }

        internal static void Send(Component target, string message, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
                methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) Call(target, method, method.GetParameters().Length == 0 ? null : args);
        }

        /// <summary>Calls a script's method; an exception it throws is printed and play goes on, as in Unity.</summary>
        public static void Call(object target, MethodInfo method, object[] args)
        {
            try { method.Invoke(target, args); }
            catch (TargetInvocationException e) { Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message} in {target.GetType().Name}.{method.Name}"); }
        }

        static List<MonoBehaviour> Running() =>
            scene.Where(o => o.activeInHierarchy && o.awake).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && b.awoken).ToList();

        static void Run(string message)
        {
            foreach (MonoBehaviour b in Running()) if (b.started && b.gameObject.inScene) Send(b, message);
        }

        public static void Frame()
        {
            Input.NextFrame();
            // Each frame advances a fixed 0.02 seconds scaled by timeScale and runs FixedUpdate
            // once. Unity measures real frame time and runs FixedUpdate on its own step, zero or
            // more times a frame.
            Time.deltaTime = 0.02f * Time.timeScale;
            foreach (MonoBehaviour b in Running().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            if (Time.timeScale > 0)
            {
                Run("FixedUpdate");
                Triggers();
            }
            Run("Update");
            foreach (Coroutine c in coroutines.ToList())
                if (!c.owner.gameObject.inScene) coroutines.Remove(c);
                else if (c.owner.gameObject.activeInHierarchy && c.resumeAt <= Time.time) c.Step();
            drawn.Clear();
            Run("OnGUI");
            foreach (Object o in destroyed.ToList())
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c) c.gameObject.components.Remove(c);
            }
            destroyed.Clear();
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            if (levelToLoad >= 0) Load(levelToLoad);
        }

        static void Remove(GameObject o)
        {
            scene.Remove(o);
            o.inScene = false;
            foreach (Transform child in o.transform.children) Remove(child.gameObject);
        }

        // Each physics step: every object with a Rigidbody against the other active colliders.
        static void Triggers()
        {
            List<GameObject> colliders = scene.Where(o => o.activeInHierarchy && o.GetComponent<Collider>() != null).ToList();
            foreach (GameObject body in colliders.Where(o => o.GetComponent<Rigidbody>() != null))
                foreach (GameObject other in colliders.Where(o => o != body))
                {
                    bool overlap = body.GetComponent<Collider>().Overlaps(other.GetComponent<Collider>());
                    // Only entering is reported: this stub sends no OnTriggerStay or
                    // OnTriggerExit, which Unity sends.
                    if (!overlap) touching.Remove((body, other));
                    else if (touching.Add((body, other)))
                    {
                        Trigger(body, other);
                        Trigger(other, body);
                    }
                }
        }

        static void Trigger(GameObject target, GameObject other)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().Where(b => b.enabled && b.awoken).ToList())
                Send(b, "OnTriggerEnter", other.GetComponent<Collider>());
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>True once the game has called Quit; the host then ends the program.</summary>
        public static bool isQuitting { get; set; }
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        /// <summary>
        /// Only sets the flag, which the player checks; Unity's Quit ends the running player.
        /// </summary>
        public static void Quit() => isQuitting = true;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads the scene of that build index at the end of the frame, through Host.sceneBuilder.</summary>
        public static void LoadScene(int sceneBuildIndex) => Host.LoadAtEndOfFrame(sceneBuildIndex);
    }
}
