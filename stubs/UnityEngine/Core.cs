// Stand-in for the game engine's objects and player loop: game objects and their components, a
// transform hierarchy whose children move and turn with their parent, coroutines, the pointer's
// mouse events and scene loads. Engine is this stand-in's own: the player (stubs/Player) runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Destroying a component or any other non-GameObject is ignored in this stub, unlike
            // Unity, which removes that component.
            if (obj is GameObject go) Engine.doomed.Add(go);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            // Only this object's own components are copied, each field for field with shared
            // references, and its children are not cloned. Unity clones the whole hierarchy,
            // children included.
            foreach (var c in source.components)
            {
                var clone = (Component)c.MemberwiseClone();
                clone.started = false;
                copy.Add(clone);
            }
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// No Awake or OnEnable is ever called in this stub, and SetActive sends nothing either.
        /// Unity calls Awake and OnEnable as the component is added, while Start here waits for the
        /// next Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var cube = new GameObject(type.ToString());
            cube.AddComponent<MeshFilter>();
            cube.AddComponent<Renderer>();
            cube.AddComponent<BoxCollider>();
            return cube;
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = Vector3.one;

        internal Num.Matrix4x4 World =>
            Matrix4x4.TRS(localPosition, localRotation, localScale).m * (parentTransform?.World ?? Num.Matrix4x4.Identity);

        public int childCount => children.Count;

        public Vector3 position
        {
            get => Vector3.Of(World.Translation);
            set
            {
                Num.Matrix4x4.Invert(parentTransform?.World ?? Num.Matrix4x4.Identity, out var toLocal);
                localPosition = Vector3.Of(Num.Vector3.Transform(value.N, toLocal));
            }
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        // Keeps the world position and rotation, as the engine does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var p = position;
                var r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
    }

    public class MonoBehaviour : Component
    {
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // Runs the routine to its first yield now; the engine goes on with it each frame after Update.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (Engine.Step(routine)) coroutines.Add(routine);
            return new Coroutine();
        }

        public void StopAllCoroutines() => coroutines.Clear();
    }

    public class Coroutine { }

    public static class Engine
    {
        public static Action<string> Print = Console.WriteLine;
        public static Action<int> BuildScene = _ => { };
        // The trimmed text of the button the player pressed: it returns true on the next frame.
        public static string PressedButton;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static int frame;
        static int sceneToLoad = -1;
        static bool additive;
        static GameObject pressed;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            frame = 0;
            sceneToLoad = -1;
            pressed = null;
            PressedButton = null;
            GUILayout.Reset();
            Input.touches = new Touch[0];
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.values.Clear();
            Screen.width = 480;
            Screen.height = 800;
            Resources.Folder = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        }

        internal static void Load(int scene, bool add)
        {
            sceneToLoad = scene;
            additive = add;
        }

        public static void LoadScene(int scene, bool add = false)
        {
            if (!add) objects.Clear();
            pressed = null;
            BuildScene(scene);
            Print("scene: " + scene);
        }

        public static void Frame()
        {
            frame++;
            if (Input.touches.Length > 0)
            {
                // A touch moves the mouse; the press raycasts, the release tells what the press hit.
                var touch = Input.touches[0];
                Input.mousePosition = touch.position;
                var cam = Camera.main;
                if (touch.phase == TouchPhase.Began)
                    pressed = cam != null && Physics.Raycast(cam.ScreenPointToRay(touch.position), out var hit) ? hit.transform.gameObject : null;
                if (touch.phase == TouchPhase.Ended && pressed != null)
                {
                    // Only OnMouseUp is sent. Unity also sends OnMouseDown, OnMouseDrag and
                    // OnMouseUpAsButton to the pressed collider's scripts.
                    foreach (var c in pressed.components.ToArray()) Call(c, "OnMouseUp");
                    pressed = null;
                }
            }
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours()) Call(b, "Update");
            // Coroutines of an inactive object stay listed and resume once it is active again.
            // Unity stops them when the object is deactivated.
            foreach (var b in Behaviours())
                foreach (var routine in b.coroutines.ToArray())
                    if (!Step(routine)) b.coroutines.Remove(routine);
            GUILayout.BeginFrame();
            foreach (var b in Behaviours()) Call(b, "OnGUI");
            PressedButton = null;
            GUILayout.EndFrame();
            foreach (var go in doomed) Remove(go);
            doomed.Clear();
            if (sceneToLoad >= 0)
            {
                var scene = sceneToLoad;
                sceneToLoad = -1;
                LoadScene(scene, additive);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

        static void Remove(GameObject go)
        {
            objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (var child in go.transform.children.ToArray()) Remove(child.gameObject);
        }

        // A coroutine goes on next frame whatever it yields; false once it ends or throws.
        internal static bool Step(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e, null);
                return false;
            }
        }

        static void Call(Component c, string name)
        {
            var type = c.GetType();
            if (!methods.TryGetValue((type, name), out var method))
                methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                // The return value is dropped, so a Start or Update written as an IEnumerator
                // never runs its body here. Unity runs such a Start as a coroutine.
                method?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException, c);
            }
        }
    }
}
