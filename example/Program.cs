// The example host: does the visual-logic runtime's part for one block. It places the block, sets its inputs,
// wakes it, fires an entry trigger, plays frames and prints what happened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly List<string> named = new List<string>();

    static int Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = Inv;
        if (args.Length < 2)
        {
            Console.WriteLine("usage: <Block> <entry|-> [name=value ...] [frames=N] [dt=S] [repeat=true] [input:NAME=value] [pref:KEY=value]");
            return 2;
        }
        var type = Assembly.Load("Blocks").GetTypes().FirstOrDefault(t => typeof(LogicBlock).IsAssignableFrom(t)
            && (t.Name == args[0] || t.FullName == args[0]));
        if (type == null)
        {
            Console.WriteLine("no block named " + args[0]);
            return 2;
        }
        Simulator.Reset();
        var graph = LogicGraph.Create();
        var block = graph.Place(type);
        int frames = 0;
        float dt = 0.02f;
        bool repeat = false;
        foreach (var arg in args.Skip(2))
        {
            int eq = arg.IndexOf('=');
            string name = arg.Substring(0, eq), text = arg.Substring(eq + 1);
            if (name == "frames") frames = int.Parse(text, Inv);
            else if (name == "dt") dt = float.Parse(text, Inv);
            else if (name == "repeat") repeat = bool.Parse(text);
            else if (name.StartsWith("pref:")) SetPref(name.Substring(5), text);
            else if (name.StartsWith("input:")) SetInput(name.Substring(6), text);
            else SetVariable(block, name, text);
        }
        graph.Fired += (b, trigger) => Console.WriteLine("-> " + trigger);
        graph.Play();
        if (args[1] != "-")
        {
            block.Enter(args[1]);
            if (repeat) graph.ConnectUpdate(block, args[1]);
        }
        for (int i = 0; i < frames; i++) Simulator.Frame(dt);
        foreach (var v in block.variables)
            Console.WriteLine((v.Label == v.Name ? v.Name : v.Label + " (" + v.Name + ")") + " = " + Show(v.Value));
        foreach (var name in named.Distinct())
        {
            var go = GameObject.Find(name);
            Console.WriteLine(go == null ? "@" + name + " destroyed" : "@" + name + " position " + go.transform.position
                + " euler " + go.transform.eulerAngles + " scale " + go.transform.localScale + " active " + go.activeSelf);
        }
        foreach (var pref in PlayerPrefs.Entries) Console.WriteLine("pref " + pref.Key + " = " + Show(pref.Value));
        return 0;
    }

    static void SetPref(string key, string text)
    {
        int i;
        float f;
        if (int.TryParse(text, NumberStyles.Integer, Inv, out i)) PlayerPrefs.SetInt(key, i);
        else if (float.TryParse(text, NumberStyles.Float, Inv, out f)) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, text);
    }

    static void SetInput(string name, string text)
    {
        bool held;
        KeyCode key;
        if (name == "mouse") Simulator.SetMousePosition((Vector3)Parse(text, typeof(Vector3)));
        else if (name.StartsWith("mouse") && char.IsDigit(name[5])) Simulator.SetMouseButton(name[5] - '0', bool.Parse(text));
        else if (!bool.TryParse(text, out held)) Simulator.SetAxis(name, float.Parse(text, Inv));
        else if (Enum.TryParse(name, true, out key)) Simulator.SetKey(key, held);
        else Simulator.SetButton(name, held);
    }

    static void SetVariable(LogicBlock block, string name, string text)
    {
        var v = block.variables.Where(x => x.VariableType != VariableType.Out).FirstOrDefault(x => x.Name == name || x.Label == name)
            ?? block.variables.FirstOrDefault(x => x.Name == name || x.Label == name);
        if (v == null) block.variables.Add(v = new Variable(name, typeof(object)));
        v.Value = Parse(text, v.Type);
    }

    static object Parse(string text, Type type)
    {
        if (type == typeof(string)) return text;
        if (text.StartsWith("@")) return Named(text.Substring(1), type);
        if (text.StartsWith("[") && text.EndsWith("]"))
        {
            var element = type.IsArray ? type.GetElementType() : typeof(object);
            var parts = text.Substring(1, text.Length - 2).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var items = parts.Select(p => Parse(p.Trim(), element)).ToArray();
            if (element == typeof(object) && items.Length > 0) element = items[0].GetType();
            var array = Array.CreateInstance(element, items.Length);
            for (int i = 0; i < items.Length; i++) array.SetValue(items[i], i);
            return array;
        }
        if (text.StartsWith("(") && text.EndsWith(")"))
        {
            var f = text.Substring(1, text.Length - 2).Split(',').Select(p => float.Parse(p, Inv)).ToArray();
            if (type == typeof(Vector2) || (type == typeof(object) && f.Length == 2)) return new Vector2(f[0], f[1]);
            if (type == typeof(Vector3) || (type == typeof(object) && f.Length == 3)) return new Vector3(f[0], f[1], f[2]);
            if (type == typeof(Rect)) return new Rect(f[0], f[1], f[2], f[3]);
            if (type == typeof(Quaternion)) return new Quaternion(f[0], f[1], f[2], f[3]);
            return f.Length == 3 ? new Color(f[0], f[1], f[2]) : new Color(f[0], f[1], f[2], f[3]);
        }
        if (type.IsEnum) return Enum.Parse(type, text, true);
        if (type == typeof(LayerMask)) return (LayerMask)int.Parse(text, Inv);
        if (type != typeof(object) && type.IsPrimitive) return Convert.ChangeType(text, type, Inv);
        bool b;
        int n;
        float x;
        if (bool.TryParse(text, out b)) return b;
        if (int.TryParse(text, NumberStyles.Integer, Inv, out n)) return n;
        if (float.TryParse(text, NumberStyles.Float, Inv, out x)) return x;
        return text;
    }

    /// <summary>@name: the GameObject of that name (made if the scene has none, placed by @name(x,y,z)), given as
    /// its Transform, as a component of the pin's type, or as a new asset of the pin's type.</summary>
    static object Named(string text, Type type)
    {
        int paren = text.IndexOf('(');
        string name = paren < 0 ? text : text.Substring(0, paren);
        if (type.IsArray) type = type.GetElementType();
        named.Add(name);
        var go = GameObject.Find(name) ?? new GameObject(name);
        if (paren >= 0) go.transform.position = (Vector3)Parse(text.Substring(paren), typeof(Vector3));
        if (type == typeof(Transform)) return go.transform;
        if (typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type) ?? go.AddComponent(type);
        if (typeof(Object).IsAssignableFrom(type) && !type.IsAssignableFrom(typeof(GameObject)))
        {
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }
        return go;
    }

    static string Show(object value)
    {
        if (value is Array a && !(value is string)) return "[" + string.Join("; ", a.Cast<object>().Select(Show)) + "]";
        return value == null ? "null" : Convert.ToString(value, Inv);
    }
}
