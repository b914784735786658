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
    static readonly List<GameObject> named = new List<GameObject>();
    /// <summary>
    /// Calls set up by ROOT.a.method=value arguments; each runs once after every simulated frame,
    /// none before the first.
    /// </summary>
    static readonly List<Action> every = new List<Action>();
    /// <summary>
    /// Readers for paths given with an empty value; they are evaluated only after all frames, so
    /// they show final values.
    /// </summary>
    static readonly List<Func<string>> shown = new List<Func<string>>();

    static int Main(string[] args)
    {
        // Setting both the default and the current thread culture to invariant makes number
        // parsing and printed vectors and floats use a dot whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = Inv;
        if (args.Length < 2)
        {
            Console.WriteLine("usage: <Block> <entry|-> [name=value ...] [frames=N] [dt=S] [repeat=true] [input:NAME=value] [pref:KEY=value] [signin=true|false]");
            return 2;
        }
        // Matches a LogicBlock subtype in the Blocks assembly by short or full name; if two share
        // a short name, the first one GetTypes yields is taken.
        var type = Assembly.Load("Blocks").GetTypes().FirstOrDefault(t => typeof(LogicBlock).IsAssignableFrom(t)
            && (t.Name == args[0] || t.FullName == args[0]));
        if (type == null)
        {
            Console.WriteLine("no block named " + args[0]);
            return 2;
        }
        // Resetting also runs handlers on Simulator.Resetting, such as the one clearing the
        // sign-in platform's records.
        Simulator.Reset();
        var graph = LogicGraph.Create();
        var block = graph.Place(type);
        int frames = 0;
        float dt = 0.02f;
        bool repeat = false;
        var inputs = new List<(string name, string[] values)>();
        foreach (var arg in args.Skip(2))
        {
            // Every argument after the entry must be name=value: without '=', eq is -1 and
            // Substring throws.
            int eq = arg.IndexOf('=');
            string name = arg.Substring(0, eq), text = arg.Substring(eq + 1);
            // Keywords are checked first, so pins named frames, dt, repeat or signin can't be set
            // here; a name with a dot is tried as a member path before it falls back to a pin.
            if (name == "frames") frames = int.Parse(text, Inv);
            else if (name == "dt") dt = float.Parse(text, Inv);
            else if (name == "repeat") repeat = bool.Parse(text);
            else if (name == "signin") SignIn(bool.Parse(text));
            else if (name.StartsWith("pref:")) SetPref(name.Substring(5), text);
            else if (name.StartsWith("input:")) inputs.Add((name.Substring(6), text.Trim('[', ']').Split(';')));
            else if (!Member(block, name, text)) SetVariable(block, name, text);
        }
        // Subscribed before Play and Enter so triggers fired by the entry itself are printed.
        graph.Fired += (b, trigger) => Console.WriteLine("-> " + trigger);
        // input:NAME=[a;b;...] gives frame i the i-th value, the last one held.
        Action<int> hold = i => inputs.ForEach(p => SetInput(p.name, p.values[Math.Min(i, p.values.Length - 1)]));
        // Frame 0's inputs are set before Play and the entry; the loop then sets frame i's before
        // each step, so input:jump=[false;true] with frames=3 gives false, true, true.
        hold(0);
        graph.Play();
        if (args[1] != "-")
        {
            block.Enter(args[1]);
            if (repeat) graph.ConnectUpdate(block, args[1]);
        }
        // frames defaults to 0, which simulates nothing; frames=50 with the default dt of 0.02
        // covers one simulated second.
        for (int i = 0; i < frames; i++) { hold(i); Simulator.Frame(dt); every.ForEach(a => a()); }
        foreach (var v in block.variables)
            Console.WriteLine((v.Label == v.Name ? v.Name : v.Label + " (" + v.Name + ")") + " = " + Show(v.Value));
        foreach (var go in named.Distinct())
        {
            // An object that compares equal to null is reported as destroyed rather than by its
            // transform.
            Console.WriteLine(go == null ? "@" + go.name + " destroyed" : "@" + go.name + " position " + go.transform.position
                + " euler " + go.transform.eulerAngles + " scale " + go.transform.localScale + " active " + go.activeSelf);
        }
        foreach (var line in shown) Console.WriteLine(line());
        foreach (var pref in PlayerPrefs.Entries) Console.WriteLine("pref " + pref.Key + " = " + Show(pref.Value));
        return 0;
    }

    /// <summary>signin=true signs the local player in first, as the game does at start; false makes sign-in fail.</summary>
    static void SignIn(bool ok)
    {
        // With false nothing authenticates now; the flag only makes a later sign-in attempt answer
        // false.
        GooglePlayGames.PlayGamesPlatform.FailSignIn = !ok;
        if (ok) Social.localUser.Authenticate(success => { });
    }

    static void SetPref(string key, string text)
    {
        int i;
        float f;
        // Int is tried before float, so 3 stores an int, 3.0 and 3.5 store floats, and anything
        // else a string.
        if (int.TryParse(text, NumberStyles.Integer, Inv, out i)) PlayerPrefs.SetInt(key, i);
        else if (float.TryParse(text, NumberStyles.Float, Inv, out f)) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, text);
    }

    static void SetInput(string name, string text)
    {
        bool held;
        KeyCode key;
        // mouse takes a vector such as (320,240); mouse0, mouse1 and so on take a bool for that
        // button; a value that isn't a bool sets an axis; a bool goes to the KeyCode of that name,
        // case ignored, or else to a named button.
        if (name == "mouse") Simulator.SetMousePosition((Vector2)Parse(text, typeof(Vector2)));
        else if (name.StartsWith("mouse") && char.IsDigit(name[5])) Simulator.SetMouseButton(name[5] - '0', bool.Parse(text));
        else if (!bool.TryParse(text, out held)) Simulator.SetAxis(name, float.Parse(text, Inv));
        else if (Enum.TryParse(name, true, out key)) Simulator.SetKey(key, held);
        else Simulator.SetButton(name, held);
    }

    /// <summary>ROOT.a.b=value, ROOT a pin or @name:Type (that component of the object, added if missing): an empty
    /// value prints the member at the end; else a field or property is set, a method called with it every played frame.</summary>
    static bool Member(LogicBlock block, string path, string text)
    {
        // The dot is searched for after the last ')', so a position such as @Ball(0.5,1,0).x isn't
        // split at its decimal points.
        int dot = path.IndexOf('.', path.LastIndexOf(')') + 1);
        var pin = dot < 0 ? null : block.variables.FirstOrDefault(v => v.Name == path.Substring(0, dot) || v.Label == path.Substring(0, dot));
        // false sends the argument on to SetVariable: there is no dot, or the part before it names
        // no pin and doesn't start with @.
        if (dot < 0 || (pin == null && path[0] != '@')) return false;
        var names = path.Substring(dot + 1).Split('.');
        // Starts from the pin's value or the named object's component and reads every member but
        // the last; it is a function so a shown path is walked again at the end.
        Func<object> owner = () => names.Take(names.Length - 1).Aggregate(pin != null ? pin.Value : Named(path.Substring(1, dot - 1), typeof(Component)), Read);
        if (text == "") { shown.Add(() => path + " = " + Show(Read(owner(), names.Last()))); return true; }
        object o = owner();
        // GetMember(...)[0] takes the first public member of that name, so of overloaded methods
        // only the first is used.
        var m = o.GetType().GetMember(names.Last())[0];
        // The argument is parsed and the owner resolved once; after that the same call repeats on
        // every frame.
        if (m is MethodInfo mi) { var arg = new[] { Parse(text, mi.GetParameters()[0].ParameterType) }; every.Add(() => mi.Invoke(o, arg)); }
        else if (m is FieldInfo f) f.SetValue(o, Parse(text, f.FieldType));
        else ((PropertyInfo)m).SetValue(o, Parse(text, ((PropertyInfo)m).PropertyType));
        return true;
    }

    static object Read(object o, string member)
    {
        var m = o.GetType().GetMember(member)[0];
        return m is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o);
    }

    static void SetVariable(LogicBlock block, string name, string text)
    {
        // A pin that isn't an Out is preferred for a name or label; an Out pin is used only when
        // no other matches.
        var v = block.variables.Where(x => x.VariableType != VariableType.Out).FirstOrDefault(x => x.Name == name || x.Label == name)
            ?? block.variables.FirstOrDefault(x => x.Name == name || x.Label == name);
        // An unknown name becomes a new object-typed variable, so Parse guesses from the text:
        // true gives a bool, 3 an int, 3.5 a float.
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
            // Items split on ';' with empty parts dropped, so [] gives an empty array and [1;;2]
            // has two items.
            var parts = text.Substring(1, text.Length - 2).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var items = parts.Select(p => Parse(p.Trim(), element)).ToArray();
            // Without a typed element the first item decides it: [1;2] gives an int[], and every
            // other item must then fit that type.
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
            // Any other type falls to a colour: three values give alpha 1, four are used as RGBA.
            return f.Length == 3 ? new Color(f[0], f[1], f[2]) : new Color(f[0], f[1], f[2], f[3]);
        }
        if (type.IsEnum) return Enum.Parse(type, text, true);
        if (type == typeof(LayerMask)) return (LayerMask)int.Parse(text, Inv);
        // Typed primitives convert directly with the invariant culture and throw if the text
        // doesn't fit.
        if (type != typeof(object) && type.IsPrimitive) return Convert.ChangeType(text, type, Inv);
        bool b;
        int n;
        float x;
        // An untyped or non-primitive pin is guessed in order bool, int, float, keeping the text
        // as a string if none fits.
        if (bool.TryParse(text, out b)) return b;
        if (int.TryParse(text, NumberStyles.Integer, Inv, out n)) return n;
        if (float.TryParse(text, NumberStyles.Float, Inv, out x)) return x;
        return text;
    }

    /// <summary>@name: the GameObject of that name (made if the scene has none, placed by @name(x,y,z)), given as
    /// its Transform, as a component of the pin's type, or as a new asset of the pin's type.</summary>
    static object Named(string text, Type type)
    {
        // Accepts name, name(x,y,z), and either followed by :Type, as in Box(0,1,0):Rigidbody; the
        // position must come before the type.
        int colon = text.IndexOf(':'), paren = text.IndexOf('(');
        // :Type names a type in the UnityEngine namespace of the assembly holding Component and
        // replaces the pin's own type.
        if (colon >= 0) { type = typeof(Component).Assembly.GetType("UnityEngine." + text.Substring(colon + 1)); text = text.Substring(0, colon); }
        string name = paren < 0 ? text : text.Substring(0, paren);
        if (type.IsArray) type = type.GetElementType();
        // Engine objects that are neither components nor a type a GameObject fits, such as
        // AudioClip, are made fresh and named, not looked up in the scene nor listed for the
        // report.
        if (typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && !type.IsAssignableFrom(typeof(GameObject)))
        {
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }
        // An existing object of that name is reused; its position is still overwritten when one is
        // given.
        var go = GameObject.Find(name) ?? new GameObject(name);
        named.Add(go);
        if (paren >= 0) go.transform.position = (Vector3)Parse(text.Substring(paren), typeof(Vector3));
        if (type == typeof(Transform)) return go.transform;
        if (typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type) ?? go.AddComponent(type);
        return go;
    }

    static string Show(object value)
    {
        // Lists and arrays print as [a; b] with items shown recursively, the same shape the [a;b]
        // input uses.
        if (value is System.Collections.IList a) return "[" + string.Join("; ", a.Cast<object>().Select(Show)) + "]";
        return value == null ? "null" : Convert.ToString(value, Inv);
    }
}
