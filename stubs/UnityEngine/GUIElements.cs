// Stands in for Unity's GUIElement, GUIText and GUITexture: what a run shows on screen, as state.
namespace UnityEngine
{
    public class GUIElement : Behaviour { }

    public class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
        Material mat;
        // Made on first use; a clone shares it with its original.
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }
}
