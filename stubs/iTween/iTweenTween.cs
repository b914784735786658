// Stands in for the iTween library's tween component: added to the target by a tween call, it waits `delay`, then
// carries its property from start to end over `time` along `easetype`, loops per `looptype`, and goes when done.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public partial class iTween
{
    /// <summary>
    /// Update counts `wait` down and, once it passes zero, calls Begin a single time to capture
    /// start and end values into the field pair its `type` uses. The time left over from the delay
    /// (`dt = -wait`) counts toward `runtime` in that same frame. Apply then receives `runtime /
    /// time`, flipped while `reverse` is set, and eases and writes it. Kill sets `killed`, so later
    /// Updates return at once, and Begin ends any other begun tween of the same type on this
    /// object.
    /// </summary>
    Hashtable args;
    string type, method, tweenName;
    float time, wait, runtime;
    EaseType ease;
    LoopType loop;
    bool begun, paused, killed, reverse;
    Vector3 from, to;
    Color cfrom, cto;
    object vfrom, vto;
    AudioSource source;

    // Called by the frame loop. A component made by Init has no type and does nothing.
    void Update()
    {
        if (type == null || paused || killed) return;
        float dt = Time.deltaTime;
        if (!begun)
        {
            wait -= dt;
            if (wait > 0f) return;
            dt = -wait;
            Begin();
            if (killed) return;
        }
        runtime += dt;
        if (runtime < time)
        {
            Apply(reverse ? 1f - runtime / time : runtime / time);
            return;
        }
        if (loop == LoopType.none)
        {
            Apply(reverse ? 0f : 1f);
            Kill();
        }
        else
        {
            if (loop == LoopType.pingPong) reverse = !reverse;
            Apply(reverse ? 1f : (loop == LoopType.loop ? 1f : 0f));
            runtime = 0f;
        }
    }

    void Kill()
    {
        killed = true;
        tweens.Remove(this);
        Destroy(this);
    }

    // The transform property a move, rotate, scale, look, shake or punch tween works on.
    string Which { get { return type == "move" ? "position" : type == "rotate" || type == "look" ? "rotation" : type == "scale" ? "scale" : method; } }

    Vector3 Prop
    {
        get { return Which == "position" ? transform.position : Which == "rotation" ? transform.eulerAngles : transform.localScale; }
        set
        {
            if (Which == "position") transform.position = value;
            else if (Which == "rotation") transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    // Start values are taken when the delay is over; a running tween of the same family on this object gives way.
    void Begin()
    {
        begun = true;
        foreach (iTween other in tweens.ToArray())
            if (other != this && other != null && other.begun && !other.killed && other.type == type && other.gameObject == gameObject)
                other.Kill();
        Transform t = transform;
        Vector3 amount = V(args, "amount", Vector3.zero);
        switch (type)
        {
            case "move":
                from = t.position;
                to = method == "add" || method == "by" ? from + amount : Axes(args, "position", from);
                break;
            case "rotate":
                from = t.eulerAngles;
                to = method == "add" ? from + amount : method == "by" ? from + amount * 360f : Shortest(from, Axes(args, "rotation", from));
                break;
            case "scale":
                from = t.localScale;
                to = method == "add" ? from + amount : method == "by" ? Vector3.Scale(from, amount) : Axes(args, "scale", from);
                break;
            case "look":
                from = t.eulerAngles;
                to = Shortest(from, method == "to" ? Facing(t, V(args, "looktarget", t.position)) : V(args, "rotation", from));
                break;
            case "shake":
            case "punch":
                from = Prop;
                to = amount;
                break;
            case "color":
                cfrom = GetColor(gameObject, ColorName(args));
                cto = ColorEnd(args, cfrom);
                break;
            case "audio":
                source = Source(args, gameObject);
                if (source != null)
                {
                    from = new Vector3(source.volume, source.pitch, 0f);
                    to = new Vector3(F(args, "volume", source.volume), F(args, "pitch", source.pitch), 0f);
                }
                break;
            case "value":
                vfrom = args["from"];
                vto = args["to"];
                break;
            case "stab":
                AudioSource s = Source(args, gameObject) ?? gameObject.AddComponent<AudioSource>();
                s.volume = F(args, "volume", 1f);
                s.pitch = F(args, "pitch", 1f);
                if (args["audioclip"] is AudioClip) s.PlayOneShot((AudioClip)args["audioclip"]);
                Kill();
                break;
        }
    }

    // Sets the property at progress p (0 = start, 1 = end) of the run.
    void Apply(float p)
    {
        float e = Ease(ease, p);
        switch (type)
        {
            case "shake":
                Vector3 r = to * (1f - Mathf.Clamp01(p));
                Prop = p >= 1f ? from : from + new Vector3(UnityEngine.Random.Range(-r.x, r.x), UnityEngine.Random.Range(-r.y, r.y), UnityEngine.Random.Range(-r.z, r.z));
                break;
            case "punch":
                Prop = p >= 1f ? from : from + to * (Mathf.Sin(p * Mathf.PI * 6f) * (1f - p));
                break;
            case "color":
                SetColor(gameObject, ColorName(args), L(cfrom, cto, e));
                break;
            case "audio":
                if (source == null) break;
                Vector3 v = L(from, to, e);
                source.volume = v.x;
                source.pitch = v.y;
                break;
            case "value":
                object target = args["onupdatetarget"];
                GameObject receiver = target is Component ? ((Component)target).gameObject : target as GameObject ?? gameObject;
                if (args.ContainsKey("onupdate")) receiver.SendMessage(args["onupdate"].ToString(), Value(e), SendMessageOptions.DontRequireReceiver);
                break;
            default:
                Prop = L(from, to, e);
                break;
        }
    }

    // ValueTo's value: from and to may be float (any number), Vector2, Vector3, Color or Rect.
    object Value(float e)
    {
        if (vfrom is Vector3) return L((Vector3)vfrom, (Vector3)vto, e);
        if (vfrom is Vector2)
        {
            Vector2 a = (Vector2)vfrom, b = (Vector2)vto;
            return new Vector2(L(a.x, b.x, e), L(a.y, b.y, e));
        }
        if (vfrom is Color) return L((Color)vfrom, (Color)vto, e);
        if (vfrom is Rect)
        {
            Rect a = (Rect)vfrom, b = (Rect)vto;
            return new Rect(L(a.x, b.x, e), L(a.y, b.y, e), L(a.width, b.width, e), L(a.height, b.height, e));
        }
        return L(Convert.ToSingle(vfrom, CultureInfo.InvariantCulture), Convert.ToSingle(vto, CultureInfo.InvariantCulture), e);
    }
}
