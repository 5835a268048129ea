// Stand-in for UnityEngine (headless): Sprite, a rectangle of a texture with its pivot and pixels per unit.
namespace UnityEngine
{
    public sealed partial class Sprite : Object
    {
        Vector2 pivotPixels;

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return new Sprite
            {
                texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit,
                pivotPixels = new Vector2(pivot.x * rect.width, pivot.y * rect.height),
                name = texture != null ? texture.name : ""
            };
        }

        public Bounds bounds
        {
            get
            {
                var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                var center = new Vector3((rect.width * 0.5f - pivotPixels.x) / pixelsPerUnit, (rect.height * 0.5f - pivotPixels.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }
    }
}
