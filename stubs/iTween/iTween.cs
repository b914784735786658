// Stands in for the iTween tween library: its static API (tweens, their control, the damped *Update steps and the
// eased steps). The tween component itself is in iTweenTween.cs, the curves in Easing.cs, paths and drawing in
// Paths.cs, the camera fade in CameraFade.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public partial class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
        easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
        easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, linear, spring,
        easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic
    }

    public enum LoopType { none, loop, pingPong }

    public enum NamedValueColor { _Color, _SpecColor, _Emission, _ReflectColor }

    // Every tween component that is delaying, running or paused, in the order started.
    static readonly List<iTween> tweens = new List<iTween>();

    static iTween() { Simulator.Resetting += () => { tweens.Clear(); cameraFade = null; }; }

    #region Arguments

    // A copy of the caller's options with case-insensitive keys; null values are left out.
    static Hashtable Args(Hashtable given)
    {
        Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
        if (given != null)
            foreach (DictionaryEntry e in given)
                if (e.Key != null && e.Value != null) h[e.Key.ToString()] = e.Value;
        return h;
    }

    /// <summary>
    /// iTween's own Hash is public and, given an odd number of arguments, logs an error and returns
    /// null; this one is private and drops a trailing key that has no value.
    /// </summary>
    static Hashtable Hash(params object[] keysAndValues)
    {
        Hashtable h = Args(null);
        for (int i = 0; i + 1 < keysAndValues.Length; i += 2) h[(string)keysAndValues[i]] = keysAndValues[i + 1];
        return h;
    }

    static float F(Hashtable a, string key, float otherwise)
    {
        return a.ContainsKey(key) ? Convert.ToSingle(a[key], CultureInfo.InvariantCulture) : otherwise;
    }

    // A Vector3, or a Transform (GameObject) standing for its position, Euler angles or scale by the key.
    static Vector3 V(Hashtable a, string key, Vector3 otherwise)
    {
        object v = a[key];
        if (v is GameObject) v = ((GameObject)v).transform;
        if (v is Transform)
        {
            Transform t = (Transform)v;
            return key == "rotation" ? t.eulerAngles : key == "scale" ? t.localScale : t.position;
        }
        if (v is Vector2) return new Vector3(((Vector2)v).x, ((Vector2)v).y, otherwise.z);
        return v is Vector3 ? (Vector3)v : otherwise;
    }

    // The vector under key, then each of x, y, z given on its own.
    static Vector3 Axes(Hashtable a, string key, Vector3 current)
    {
        Vector3 v = V(a, key, current);
        return new Vector3(F(a, "x", v.x), F(a, "y", v.y), F(a, "z", v.z));
    }

    static T E<T>(Hashtable a, string key, T otherwise) where T : struct, Enum
    {
        object v = a[key];
        T r;
        if (v is T) return (T)v;
        if (v is string && Enum.TryParse((string)v, true, out r)) return r;
        if (v is int) return (T)Enum.ToObject(typeof(T), (int)v);
        return otherwise;
    }

    static void Drop(Hashtable a, params string[] keys) { foreach (string k in keys) a.Remove(k); }

    static float L(float a, float b, float e) { return e == 1f ? b : e == 0f ? a : a + (b - a) * e; }
    static Vector3 L(Vector3 a, Vector3 b, float e) { return e == 1f ? b : e == 0f ? a : a + (b - a) * e; }
    static Color L(Color a, Color b, float e) { return e == 1f ? b : e == 0f ? a : a + (b - a) * e; }

    // Each angle of `to` moved by whole turns to the nearest of `from`, so the turn takes the short way.
    static Vector3 Shortest(Vector3 from, Vector3 to)
    {
        return new Vector3(from.x + Mathf.DeltaAngle(from.x, to.x), from.y + Mathf.DeltaAngle(from.y, to.y),
            from.z + Mathf.DeltaAngle(from.z, to.z));
    }

    // The Euler angles that make t face point (its own when point is where it stands).
    static Vector3 Facing(Transform t, Vector3 point)
    {
        Vector3 d = point - t.position;
        return d.sqrMagnitude == 0f ? t.eulerAngles : Quaternion.LookRotation(d).eulerAngles;
    }

    static string ColorName(Hashtable a) { return a.ContainsKey("namedcolorvalue") ? a["namedcolorvalue"].ToString() : "_Color"; }

    // The colour a color tween works on: the Renderer's material property, else the GUITexture's, else the GUIText's.
    static Color GetColor(GameObject go, string property)
    {
        Renderer r = go.GetComponent<Renderer>();
        if (r != null) return r.material.GetColor(property);
        GUITexture gt = go.GetComponent<GUITexture>();
        if (gt != null) return gt.color;
        GUIText tx = go.GetComponent<GUIText>();
        return tx != null ? tx.color : Color.clear;
    }

    static void SetColor(GameObject go, string property, Color c)
    {
        Renderer r = go.GetComponent<Renderer>();
        GUITexture gt = go.GetComponent<GUITexture>();
        GUIText tx = go.GetComponent<GUIText>();
        if (r != null) r.material.SetColor(property, c);
        else if (gt != null) gt.color = c;
        else if (tx != null) tx.color = c;
    }

    // `color`, then r/g/b/a, then `alpha`, over the current colour.
    static Color ColorEnd(Hashtable a, Color c)
    {
        if (a["color"] is Color) c = (Color)a["color"];
        return new Color(F(a, "r", c.r), F(a, "g", c.g), F(a, "b", c.b), F(a, "alpha", F(a, "a", c.a)));
    }

    static AudioSource Source(Hashtable a, GameObject target)
    {
        return a["audiosource"] as AudioSource ?? target.GetComponent<AudioSource>();
    }

    static iTween Launch(GameObject target, Hashtable a, string type, string method)
    {
        iTween tw = target.AddComponent<iTween>();
        tw.args = a;
        tw.type = type;
        tw.method = method;
        tw.time = F(a, "time", 1f);
        tw.wait = F(a, "delay", 0f);
        tw.ease = E(a, "easetype", EaseType.easeOutExpo);
        tw.loop = E(a, "looptype", LoopType.none);
        tw.tweenName = a.ContainsKey("name") ? a["name"].ToString() : null;
        tweens.Add(tw);
        return tw;
    }

    #endregion

    #region Tweens

    /// <summary>
    /// iTween's Init starts a zero MoveBy on the target; here a bare component is added with no
    /// arguments, and it is not entered in the tweens list.
    /// </summary>
    public static void Init(GameObject target) { target.AddComponent<iTween>(); }

    /// <summary>Jumps the property to the given value (or x/y/z), then tweens it back to where it was.</summary>
    static void From(GameObject target, Hashtable args, string key, string family, Func<Transform, Vector3> get, Action<Transform, Vector3> set)
    {
        // iTween's MoveFrom and RotateFrom honour "islocal"; here the world position or world
        // Euler angles are always read and set.
        Hashtable a = Args(args);
        Transform t = target.transform;
        Vector3 back = get(t);
        set(t, Axes(a, key, back));
        Drop(a, "x", "y", "z");
        a[key] = back;
        Launch(target, a, family, "from");
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Args(args), "move", "to"); }
    public static void MoveFrom(GameObject target, Vector3 position, float time) { MoveFrom(target, Hash("position", position, "time", time)); }
    public static void MoveFrom(GameObject target, Hashtable args) { From(target, args, "position", "move", t => t.position, (t, v) => t.position = v); }
    public static void MoveAdd(GameObject target, Vector3 amount, float time) { MoveAdd(target, Hash("amount", amount, "time", time)); }
    public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, Args(args), "move", "add"); }
    public static void MoveBy(GameObject target, Vector3 amount, float time) { MoveBy(target, Hash("amount", amount, "time", time)); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Args(args), "move", "by"); }

    public static void RotateTo(GameObject target, Vector3 rotation, float time) { RotateTo(target, Hash("rotation", rotation, "time", time)); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Args(args), "rotate", "to"); }
    public static void RotateFrom(GameObject target, Vector3 rotation, float time) { RotateFrom(target, Hash("rotation", rotation, "time", time)); }
    public static void RotateFrom(GameObject target, Hashtable args) { From(target, args, "rotation", "rotate", t => t.eulerAngles, (t, v) => t.eulerAngles = v); }
    public static void RotateAdd(GameObject target, Vector3 amount, float time) { RotateAdd(target, Hash("amount", amount, "time", time)); }
    public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, Args(args), "rotate", "add"); }
    public static void RotateBy(GameObject target, Vector3 amount, float time) { RotateBy(target, Hash("amount", amount, "time", time)); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, Args(args), "rotate", "by"); }

    public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Args(args), "scale", "to"); }
    public static void ScaleFrom(GameObject target, Vector3 scale, float time) { ScaleFrom(target, Hash("scale", scale, "time", time)); }
    public static void ScaleFrom(GameObject target, Hashtable args) { From(target, args, "scale", "scale", t => t.localScale, (t, v) => t.localScale = v); }
    public static void ScaleAdd(GameObject target, Vector3 amount, float time) { ScaleAdd(target, Hash("amount", amount, "time", time)); }
    public static void ScaleAdd(GameObject target, Hashtable args) { Launch(target, Args(args), "scale", "add"); }
    public static void ScaleBy(GameObject target, Vector3 amount, float time) { ScaleBy(target, Hash("amount", amount, "time", time)); }
    public static void ScaleBy(GameObject target, Hashtable args) { Launch(target, Args(args), "scale", "by"); }

    public static void LookTo(GameObject target, Vector3 looktarget, float time) { LookTo(target, Hash("looktarget", looktarget, "time", time)); }
    public static void LookTo(GameObject target, Hashtable args) { Launch(target, Args(args), "look", "to"); }
    public static void LookFrom(GameObject target, Vector3 looktarget, float time) { LookFrom(target, Hash("looktarget", looktarget, "time", time)); }
    public static void LookFrom(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        Transform t = target.transform;
        Vector3 back = t.eulerAngles;
        // iTween's LookFrom also takes "up" and an "axis" restriction; both keys are ignored here,
        // so the jump turns all three axes about world up.
        t.eulerAngles = Facing(t, V(a, "looktarget", t.position));
        a["rotation"] = back;
        Launch(target, a, "look", "from");
    }

    public static void ColorTo(GameObject target, Color color, float time) { ColorTo(target, Hash("color", color, "time", time)); }
    /// <summary>
    /// iTween's ColorTo and ColorFrom also work on every child unless "includechildren" is false;
    /// this stub reads no such key and acts on the target alone.
    /// </summary>
    public static void ColorTo(GameObject target, Hashtable args) { Launch(target, Args(args), "color", "to"); }
    public static void ColorFrom(GameObject target, Color color, float time) { ColorFrom(target, Hash("color", color, "time", time)); }
    public static void ColorFrom(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        string property = ColorName(a);
        Color back = GetColor(target, property);
        SetColor(target, property, ColorEnd(a, back));
        Drop(a, "r", "g", "b", "a", "alpha");
        a["color"] = back;
        Launch(target, a, "color", "from");
    }
    public static void FadeTo(GameObject target, float alpha, float time) { FadeTo(target, Hash("alpha", alpha, "time", time)); }
    public static void FadeTo(GameObject target, Hashtable args) { ColorTo(target, args); }
    public static void FadeFrom(GameObject target, float alpha, float time) { FadeFrom(target, Hash("alpha", alpha, "time", time)); }
    public static void FadeFrom(GameObject target, Hashtable args) { ColorFrom(target, args); }

    public static void AudioTo(GameObject target, float volume, float pitch, float time) { AudioTo(target, Hash("volume", volume, "pitch", pitch, "time", time)); }
    public static void AudioTo(GameObject target, Hashtable args) { Launch(target, Args(args), "audio", "to"); }
    public static void AudioFrom(GameObject target, float volume, float pitch, float time) { AudioFrom(target, Hash("volume", volume, "pitch", pitch, "time", time)); }
    public static void AudioFrom(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        AudioSource s = Source(a, target);
        // With no AudioSource iTween logs an error and starts no tween; this stub still launches
        // one, carrying the caller's volume and pitch unchanged.
        if (s != null)
        {
            float volume = s.volume, pitch = s.pitch;
            s.volume = F(a, "volume", volume);
            s.pitch = F(a, "pitch", pitch);
            a["volume"] = volume;
            a["pitch"] = pitch;
        }
        Launch(target, a, "audio", "from");
    }

    public static void ShakePosition(GameObject target, Vector3 amount, float time) { ShakePosition(target, Hash("amount", amount, "time", time)); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Args(args), "shake", "position"); }
    public static void ShakeRotation(GameObject target, Vector3 amount, float time) { ShakeRotation(target, Hash("amount", amount, "time", time)); }
    public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, Args(args), "shake", "rotation"); }
    public static void ShakeScale(GameObject target, Vector3 amount, float time) { ShakeScale(target, Hash("amount", amount, "time", time)); }
    public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, Args(args), "shake", "scale"); }

    public static void PunchPosition(GameObject target, Vector3 amount, float time) { PunchPosition(target, Hash("amount", amount, "time", time)); }
    public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, Args(args), "punch", "position"); }
    public static void PunchRotation(GameObject target, Vector3 amount, float time) { PunchRotation(target, Hash("amount", amount, "time", time)); }
    public static void PunchRotation(GameObject target, Hashtable args) { Launch(target, Args(args), "punch", "rotation"); }
    public static void PunchScale(GameObject target, Vector3 amount, float time) { PunchScale(target, Hash("amount", amount, "time", time)); }
    public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Args(args), "punch", "scale"); }

    // The float is the delay before the clip plays.
    public static void Stab(GameObject target, AudioClip audioclip, float delay) { Stab(target, Hash("audioclip", audioclip, "delay", delay)); }
    public static void Stab(GameObject target, Hashtable args) { Launch(target, Args(args), "stab", ""); }

    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Args(args), "value", ""); }

    #endregion

    #region Damped steps (no component): one call moves the property part of the way, `time` being the smoothing time

    /// <summary>
    /// iTween's *Update methods smooth each component with Mathf.SmoothDamp over a shortened time;
    /// here a call moves the fixed fraction Time.deltaTime / time, with 1 as the default time, for
    /// example 0.02 / 0.5 = 0.04 of the way, and the whole way at once when time is 0 or less.
    /// </summary>
    static float Step(Hashtable a)
    {
        float time = F(a, "time", 1f);
        return time <= 0f ? 1f : Mathf.Clamp01(Time.deltaTime / time);
    }

    public static void MoveUpdate(GameObject target, Vector3 position, float time) { MoveUpdate(target, Hash("position", position, "time", time)); }
    /// <summary>
    /// iTween's MoveUpdate also honours "islocal" and turns the object when "looktarget" or
    /// "orienttopath" is given; this stub only moves the world position.
    /// </summary>
    public static void MoveUpdate(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        Transform t = target.transform;
        t.position = L(t.position, Axes(a, "position", t.position), Step(a));
    }

    public static void RotateUpdate(GameObject target, Vector3 rotation, float time) { RotateUpdate(target, Hash("rotation", rotation, "time", time)); }
    /// <summary>
    /// As with MoveUpdate, iTween honours "islocal" here; this stub always works on world Euler
    /// angles.
    /// </summary>
    public static void RotateUpdate(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        Transform t = target.transform;
        Vector3 from = t.eulerAngles;
        t.eulerAngles = L(from, Shortest(from, Axes(a, "rotation", from)), Step(a));
    }

    public static void ScaleUpdate(GameObject target, Vector3 scale, float time) { ScaleUpdate(target, Hash("scale", scale, "time", time)); }
    public static void ScaleUpdate(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        Transform t = target.transform;
        t.localScale = L(t.localScale, Axes(a, "scale", t.localScale), Step(a));
    }

    public static void LookUpdate(GameObject target, Vector3 looktarget, float time) { LookUpdate(target, Hash("looktarget", looktarget, "time", time)); }
    public static void LookUpdate(GameObject target, Hashtable args)
    {
        // iTween's LookUpdate can limit the turn with "axis"; that key is ignored here.
        Hashtable a = Args(args);
        Transform t = target.transform;
        Vector3 from = t.eulerAngles;
        t.eulerAngles = L(from, Shortest(from, Facing(t, V(a, "looktarget", t.position))), Step(a));
    }

    public static void ColorUpdate(GameObject target, Color color, float time) { ColorUpdate(target, Hash("color", color, "time", time)); }
    public static void ColorUpdate(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        string property = ColorName(a);
        Color c = GetColor(target, property);
        SetColor(target, property, L(c, ColorEnd(a, c), Step(a)));
    }

    public static void FadeUpdate(GameObject target, float alpha, float time) { FadeUpdate(target, Hash("alpha", alpha, "time", time)); }
    public static void FadeUpdate(GameObject target, Hashtable args) { ColorUpdate(target, args); }

    public static void AudioUpdate(GameObject target, float volume, float pitch, float time) { AudioUpdate(target, Hash("volume", volume, "pitch", pitch, "time", time)); }
    public static void AudioUpdate(GameObject target, Hashtable args)
    {
        Hashtable a = Args(args);
        AudioSource s = Source(a, target);
        // iTween logs an error when no AudioSource is found; here the call just returns.
        if (s == null) return;
        float f = Step(a);
        s.volume = L(s.volume, F(a, "volume", s.volume), f);
        s.pitch = L(s.pitch, F(a, "pitch", s.pitch), f);
    }

    #endregion

    #region Eased steps: current + (target - current) * speed * Time.deltaTime

    public static float FloatUpdate(float currentValue, float targetValue, float speed)
    {
        return currentValue + (targetValue - currentValue) * speed * Time.deltaTime;
    }

    public static Vector2 Vector2Update(Vector2 currentValue, Vector2 targetValue, float speed)
    {
        return new Vector2(FloatUpdate(currentValue.x, targetValue.x, speed), FloatUpdate(currentValue.y, targetValue.y, speed));
    }

    public static Vector3 Vector3Update(Vector3 currentValue, Vector3 targetValue, float speed)
    {
        return new Vector3(FloatUpdate(currentValue.x, targetValue.x, speed), FloatUpdate(currentValue.y, targetValue.y, speed),
            FloatUpdate(currentValue.z, targetValue.z, speed));
    }

    public static Rect RectUpdate(Rect currentValue, Rect targetValue, float speed)
    {
        return new Rect(FloatUpdate(currentValue.x, targetValue.x, speed), FloatUpdate(currentValue.y, targetValue.y, speed),
            FloatUpdate(currentValue.width, targetValue.width, speed), FloatUpdate(currentValue.height, targetValue.height, speed));
    }

    #endregion

    #region Control: Stop, Pause, Resume, Count, StopByName

    static List<iTween> Tweens(Func<iTween, bool> pick)
    {
        tweens.RemoveAll(t => t == null || t.killed);
        return tweens.Where(pick).ToList();
    }

    // A type names a family ("move") or a family and method ("moveto").
    static bool Is(iTween t, string type)
    {
        return type != null && (t.type + t.method).StartsWith(type, StringComparison.OrdinalIgnoreCase);
    }

    static bool On(iTween t, GameObject target, bool includechildren)
    {
        for (Transform x = t.transform; x != null; x = includechildren ? x.parent : null)
            if (x.gameObject == target) return true;
        return false;
    }

    public static void Stop() { foreach (iTween t in Tweens(w => true)) t.Kill(); }
    public static void Stop(string type) { foreach (iTween t in Tweens(w => Is(w, type))) t.Kill(); }
    public static void Stop(GameObject target) { Stop(target, false); }
    public static void Stop(GameObject target, bool includechildren) { foreach (iTween t in Tweens(w => On(w, target, includechildren))) t.Kill(); }
    public static void Stop(GameObject target, string type) { Stop(target, type, false); }
    public static void Stop(GameObject target, string type, bool includechildren)
    {
        foreach (iTween t in Tweens(w => On(w, target, includechildren) && Is(w, type))) t.Kill();
    }

    public static void StopByName(string name) { foreach (iTween t in Tweens(w => w.tweenName == name)) t.Kill(); }
    public static void StopByName(GameObject target, string name) { StopByName(target, name, false); }
    public static void StopByName(GameObject target, string name, bool includechildren)
    {
        foreach (iTween t in Tweens(w => On(w, target, includechildren) && w.tweenName == name)) t.Kill();
    }

    public static void Pause() { foreach (iTween t in Tweens(w => true)) t.paused = true; }
    public static void Pause(GameObject target) { Pause(target, false); }
    public static void Pause(GameObject target, bool includechildren) { foreach (iTween t in Tweens(w => On(w, target, includechildren))) t.paused = true; }
    public static void Pause(GameObject target, string type) { Pause(target, type, false); }
    public static void Pause(GameObject target, string type, bool includechildren)
    {
        foreach (iTween t in Tweens(w => On(w, target, includechildren) && Is(w, type))) t.paused = true;
    }

    public static void Resume() { foreach (iTween t in Tweens(w => true)) t.paused = false; }
    public static void Resume(GameObject target) { Resume(target, false); }
    public static void Resume(GameObject target, bool includechildren) { foreach (iTween t in Tweens(w => On(w, target, includechildren))) t.paused = false; }
    public static void Resume(GameObject target, string type) { Resume(target, type, false); }
    public static void Resume(GameObject target, string type, bool includechildren)
    {
        foreach (iTween t in Tweens(w => On(w, target, includechildren) && Is(w, type))) t.paused = false;
    }

    public static int Count() { return Tweens(w => true).Count; }
    public static int Count(string type) { return Tweens(w => Is(w, type)).Count; }
    public static int Count(GameObject target) { return Tweens(w => On(w, target, false)).Count; }
    public static int Count(GameObject target, string type) { return Tweens(w => On(w, target, false) && Is(w, type)).Count; }

    #endregion
}
