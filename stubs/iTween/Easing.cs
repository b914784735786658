// Stands in for the iTween library's ease curves: the usual Penner curves, each as In, Out and InOut, plus linear
// and spring. Each maps progress 0..1 to eased progress, exactly 0 at the start and 1 at the end.
using UnityEngine;

public partial class iTween
{
    static float Ease(EaseType type, float t)
    {
        if (t <= 0f) return 0f;
        if (t >= 1f) return 1f;
        if (type == EaseType.linear) return t;
        if (type == EaseType.spring)
            return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1f - t, 2.2f) + t) * (1f + 1.2f * (1f - t));
        string name = type.ToString();
        string curve = name.StartsWith("easeInOut") ? name.Substring(9) : name.StartsWith("easeIn") ? name.Substring(6) : name.Substring(7);
        if (name.StartsWith("easeInOut")) return t < 0.5f ? In(curve, 2f * t) / 2f : 1f - In(curve, 2f - 2f * t) / 2f;
        if (name.StartsWith("easeIn")) return In(curve, t);
        return 1f - In(curve, 1f - t);
    }

    // The "in" form of each curve; the out form mirrors it and the in-out form joins the two halves.
    static float In(string curve, float t)
    {
        switch (curve)
        {
            case "Quad": return t * t;
            case "Cubic": return t * t * t;
            case "Quart": return t * t * t * t;
            case "Quint": return t * t * t * t * t;
            case "Sine": return 1f - Mathf.Cos(t * Mathf.PI / 2f);
            case "Expo": return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
            case "Circ": return 1f - Mathf.Sqrt(1f - t * t);
            case "Back": return t * t * (2.70158f * t - 1.70158f);
            case "Elastic":
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                return -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * 2f * Mathf.PI / 0.3f);
            default: return 1f - BounceOut(1f - t);
        }
    }

    static float BounceOut(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }
}
