// Stands in for Unity's Texture and Texture2D: size, name and the pixels of a Texture2D.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        // A 1x1 texture for the example host's @name asset (made by reflection).
        Texture2D() : this(1, 1) { }

        // Coordinates outside the texture wrap round (Unity's default repeat mode).
        int Index(int x, int y)
        {
            x %= width; if (x < 0) x += width;
            y %= height; if (y < 0) y += height;
            return y * width + x;
        }

        public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }
        public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }
        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        // Uploads to the graphics card in Unity; the pixels here are already where they are read.
        public void Apply() { }
    }
}
