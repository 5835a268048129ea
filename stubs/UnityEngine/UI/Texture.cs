// Stand-in for UnityEngine (headless): Texture, Texture2D and RenderTexture keep their size, settings and pixels (made on first use) as data.
namespace UnityEngine
{
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }

    public enum FilterMode { Point, Bilinear, Trilinear }

    public enum RenderTextureFormat { ARGB32 = 0, ARGBFloat = 11 }

    public partial class Texture : Object
    {
        internal int w, h;
        Color[] pixels;

        internal Color[] Pixels { get { return pixels ?? (pixels = new Color[w * h]); } }

        public virtual int width { get { return w; } }
        public virtual int height { get { return h; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapModeU { get; set; }
        public float mipMapBias { get; set; }

        internal void Resize(int width, int height)
        {
            w = width; h = height;
            pixels = null;
        }
    }

    public partial class Texture2D : Texture
    {
        static Texture2D white;

        public Texture2D(int width, int height) { Resize(width, height); }

        public static Texture2D whiteTexture
        {
            get
            {
                if (white == null)
                {
                    white = new Texture2D(4, 4) { name = "UnityWhite" };
                    for (int i = 0; i < white.Pixels.Length; i++) white.Pixels[i] = Color.white;
                }
                return white;
            }
        }
    }

    public partial class RenderTexture : Texture
    {
        /// <summary>
        /// Depth and format are dropped here, whereas Unity keeps them as the texture's depth and
        /// format.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            Resize(width, height);
        }

        /// <summary>
        /// This is only stored here, whereas Unity makes it the render target that ReadPixels reads
        /// from.
        /// </summary>
        public static RenderTexture active { get; set; }

        public void Release() { Resize(w, h); }
    }
}
