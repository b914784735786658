// Stands in for Unity's UnityEngine.Object: name, destroyed objects equal null, Instantiate, Destroy, Find.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string _name = "";

        public virtual string name { get { return _name; } set { _name = value; } }

        static bool Alive(Object o) => !(o is null) && !o.destroyed;
        public static implicit operator bool(Object exists) => Alive(exists);
        public static bool operator ==(Object x, Object y) => Alive(x) || Alive(y) ? ReferenceEquals(x, y) : true;
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal Object Copy()
        {
            var c = (Object)MemberwiseClone();
            c.destroyed = false;
            return c;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (Alive(obj)) Simulator.pending.Add((obj, Time.time + t));
        }
        public static void DestroyImmediate(Object obj) => Simulator.DestroyNow(obj);
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Simulator.DestroyNow(obj);

        public static Object Instantiate(Object original)
        {
            if (!Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null)
            {
                var c = original.Copy();
                c.name = original.name + "(Clone)";
                return c;
            }
            var map = new Dictionary<Object, Object>();
            var clone = CloneTree(go, null, map);
            clone.name = go.name + "(Clone)";
            foreach (var pair in map.ToList())
            {
                if (!(pair.Value is Component comp) || comp is Transform) continue;
                // Only fields typed as an Object are remapped to the clone; a reference held in an
                // array or list still points into the original, whereas Unity remaps those too.
                for (var t = comp.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(comp) is Object r && map.TryGetValue(r, out var to))
                            f.SetValue(comp, to);
            }
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform)).ToList())
                Simulator.Awaken(c);
            return map[original];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = Instantiate(original);
            var t = (clone as GameObject)?.transform ?? (clone as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.activeSelfValue = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.parentValue = parent;
            if (parent != null) parent.children.Add(go.transform);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field shallowly, so private unserialized fields
                // carry over and list or array fields stay shared with the original; Unity's clone
                // copies only serialized fields and gets its own lists.
                var copy = (Component)c.Copy();
                copy.gameObject = go;
                copy.awoken = false;
                if (copy is MonoBehaviour mb) mb.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children.ToList()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type)
        {
            var live = Simulator.objects.Where(g => !g.destroyed && g.activeInHierarchy).ToList();
            // Asked for Object itself, this gives only GameObjects, whereas Unity also returns
            // components.
            if (type.IsAssignableFrom(typeof(GameObject))) return live.Where(type.IsInstanceOfType).ToArray();
            return live.SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
        }
    }
}
