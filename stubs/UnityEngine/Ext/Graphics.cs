// Stand-in for UnityEngine (headless): Graphics.CopyTexture and GL.Clear on the textures' kept pixels (nothing reaches a GPU).
namespace UnityEngine
{
    public partial class Graphics
    {
        /// <summary>
        /// The element and mip arguments are ignored in this stub, so every copy works on each
        /// texture's single pixel array, whereas Unity copies between the named slice and mip
        /// level.
        /// </summary>
        public static void CopyTexture(Texture src, int srcElement, int srcMip, int srcX, int srcY, int srcWidth, int srcHeight, Texture dst, int dstElement, int dstMip, int dstX, int dstY)
        {
            if (src == null || dst == null) throw new System.ArgumentNullException(src == null ? nameof(src) : nameof(dst));
            if (srcX < 0 || srcY < 0 || srcWidth < 0 || srcHeight < 0 || srcX + srcWidth > src.w || srcY + srcHeight > src.h)
            {
                Debug.LogError("Graphics.CopyTexture called with region not fitting in source element");
                return;
            }
            if (dstX < 0 || dstY < 0 || dstX + srcWidth > dst.w || dstY + srcHeight > dst.h)
            {
                Debug.LogError("Graphics.CopyTexture called with region not fitting in destination element");
                return;
            }
            for (int y = 0; y < srcHeight; y++)
                System.Array.Copy(src.Pixels, (srcY + y) * src.w + srcX, dst.Pixels, (dstY + y) * dst.w + dstX, srcWidth);
        }
    }

    public sealed partial class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f)
        {
            RenderTexture target = RenderTexture.active;
            if (clearColor && target != null) System.Array.Fill(target.Pixels, backgroundColor);
        }
    }
}
