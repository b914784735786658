// Stands in for the Unity player loop: resets the scene, plays frames and sets the simulated devices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Simulator
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> pending = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

        /// <summary>Raised at the end of Reset's clearing, before the Main Camera is made.</summary>
        public static event Action Resetting;

        /// <summary>The live GameObjects of the scene, in creation order.</summary>
        public static IReadOnlyList<GameObject> Objects => objects.Where(g => !g.destroyed).ToList();

        static Simulator() => Reset();

        public static void Reset()
        {
            foreach (var g in objects.ToList()) DestroyNow(g);
            objects.Clear();
            pending.Clear();
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            PlayerPrefs.DeleteAll();
            Application.Requests.Clear();
            Debug.Lines.Clear();
            QualitySettings.Reset();
            Resetting?.Invoke();
            var cam = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            cam.transform.position = new Vector3(0, 1, -10);
        }

        /// <summary>
        /// OnGUI is called once a frame and FixedUpdate is never called; Unity calls FixedUpdate on
        /// its fixed timestep and OnGUI once per GUI event, which is often several times a frame.
        /// </summary>
        public static void Frame(float dt)
        {
            Time.Advance(dt);
            Input.BeginFrame();
            var all = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var mb in all.Where(m => m.isActiveAndEnabled && !m.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (var name in new[] { "Update", "LateUpdate", "OnGUI" })
                foreach (var mb in all)
                    if (mb.started && mb.isActiveAndEnabled) Call(mb, name);
            foreach (var p in pending.Where(p => p.time <= Time.time).ToList())
            {
                pending.Remove(p);
                DestroyNow(p.obj);
            }
            Input.EndFrame();
        }

        public static void SetAxis(string name, float v) => Input.axes[name] = v;
        public static void SetKey(KeyCode k, bool down) { if (down) Input.keys.Add(k); else Input.keys.Remove(k); }
        public static void SetButton(string name, bool down) { if (down) Input.buttons.Add(name); else Input.buttons.Remove(name); }
        public static void SetMouseButton(int button, bool down) => SetKey(KeyCode.Mouse0 + button, down);
        public static void SetMousePosition(Vector3 p) => Input.mousePositionValue = p;
        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

        internal static void Awaken(Component c)
        {
            if (c.awoken || !c.gameObject.activeInHierarchy) return;
            c.awoken = true;
            Call(c, "Awake");
            if (c is Behaviour b && b.enabled) Call(c, "OnEnable");
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (var child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in g.components.Where(c => !(c is Transform)).ToList()) DestroyNow(c);
                g.transform.destroyed = true;
                g.transform.parentValue?.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (obj is Transform t)
            {
                Debug.LogError("Can't destroy Transform component of '" + t.name + "'.");
                return;
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.isActiveAndEnabled) Call(c, "OnDisable");
                if (c.awoken) Call(c, "OnDestroy");
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        /// <summary>Calls the named method, public or not, with value if it takes one parameter; false if it has none.</summary>
        internal static bool Call(Object target, string method, object value = null, bool withValue = false)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, method), out var found))
            {
                var list = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(Object); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == method && m.GetParameters().Length <= 1));
                methods[(type, method)] = found = list.ToArray();
            }
            var mi = found.FirstOrDefault(m => withValue && m.GetParameters().Length == 1 && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
                ?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
            if (mi == null) return false;
            try { mi.Invoke(target, mi.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return true;
        }
    }
}
