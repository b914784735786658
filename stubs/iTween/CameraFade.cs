// Stands in for the iTween library's camera fade: one full-screen GUITexture object whose alpha is tweened.
using System.Collections;
using UnityEngine;

public partial class iTween
{
    const int FadeDepth = 999999;
    static GameObject cameraFade;

    public static Texture2D CameraTexture(Color color)
    {
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, color);
        texture.Apply();
        return texture;
    }

    public static GameObject CameraFadeAdd() { return CameraFadeAdd(CameraTexture(Color.black), FadeDepth); }
    public static GameObject CameraFadeAdd(Texture2D texture) { return CameraFadeAdd(texture, FadeDepth); }

    // Made once: later calls return the fade object already there.
    public static GameObject CameraFadeAdd(Texture2D texture, int depth)
    {
        // iTween returns null when a fade object already exists; this stub returns that object
        // instead.
        if (cameraFade != null) return cameraFade;
        cameraFade = new GameObject("iTween Camera Fade");
        cameraFade.transform.position = new Vector3(0f, 0f, depth);
        GUITexture g = cameraFade.AddComponent<GUITexture>();
        g.texture = texture;
        g.color = new Color(0.5f, 0.5f, 0.5f, 0f);
        g.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
        return cameraFade;
    }

    public static void CameraFadeTo(float amount, float time) { CameraFadeTo(Hash("amount", amount, "time", time)); }
    /// <summary>
    /// With no fade object this and CameraFadeFrom do nothing, where iTween logs an error.
    /// </summary>
    public static void CameraFadeTo(Hashtable args) { if (cameraFade != null) FadeTo(cameraFade, FadeArgs(args)); }
    public static void CameraFadeFrom(float amount, float time) { CameraFadeFrom(Hash("amount", amount, "time", time)); }
    public static void CameraFadeFrom(Hashtable args) { if (cameraFade != null) FadeFrom(cameraFade, FadeArgs(args)); }

    // `amount` is the fade's alpha.
    static Hashtable FadeArgs(Hashtable args)
    {
        Hashtable a = Args(args);
        if (a.ContainsKey("amount")) a["alpha"] = a["amount"];
        return a;
    }

    public static void CameraFadeSwap(Texture2D texture)
    {
        if (cameraFade != null) cameraFade.GetComponent<GUITexture>().texture = texture;
    }

    public static void CameraFadeDepth(int depth)
    {
        if (cameraFade == null) return;
        Vector3 p = cameraFade.transform.position;
        cameraFade.transform.position = new Vector3(p.x, p.y, depth);
    }

    public static void CameraFadeDestroy()
    {
        if (cameraFade != null) Destroy(cameraFade);
        cameraFade = null;
    }
}
