/*
 * Packs small textures into shared RenderTexture atlases at runtime and rewrites mesh UVs so they
 * sample each texture's packed region. The component holds an ordered list of atlases; Awake
 * creates the list and Start adds the first atlas, so lookups and additions before Start see no
 * atlas. AddTexture first looks for an existing entry, then places the texture in the newest
 * atlas, optionally opening another atlas when that one is full, and registers and copies the
 * pixels. AtlasedTexture records where a texture sits, and its ModifyUvs hands back to the owning
 * atlas to remap UVs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class RuntimeTextureAtlaser : MonoBehaviour
{
    public void Awake()
    {
        // AddTexture and FindTexture read this list without a null check, so this must run before
        // either is called.
        this.runtimeTextureAtlases = new List<RuntimeTextureAtlas>();
    }

    public void Start()
    {
        // If the configured size is rejected, AddNewTextureAtlas returns null and the list stays
        // empty, so later AddTexture calls log and return null.
        this.AddNewTextureAtlas();
    }

    /// <summary>
    /// Matches entries by texture reference. With searchOnlyLatestAtlas only the newest atlas is
    /// checked; otherwise atlases are scanned oldest first and the first hit wins. Returns null
    /// when nothing matches or no atlas exists.
    /// </summary>
    public RuntimeTextureAtlaser.AtlasedTexture FindTexture(Texture texture, bool searchOnlyLatestAtlas = true)
    {
        RuntimeTextureAtlaser.AtlasedTexture atlasedTexture;
        if (searchOnlyLatestAtlas)
        {
            atlasedTexture = this.runtimeTextureAtlases.Count > 0 ? this.runtimeTextureAtlases[this.runtimeTextureAtlases.Count - 1].atlasedTextures.Find((AtlasedTexture found) => found.texture == texture) : null;
        }
        else
        {
            atlasedTexture = null;
            foreach (RuntimeTextureAtlas runtimeTextureAtlas in this.runtimeTextureAtlases)
            {
                atlasedTexture = runtimeTextureAtlas.atlasedTextures.Find((AtlasedTexture found) => found.texture == texture);
                bool flag2 = atlasedTexture != null;
                if (flag2)
                {
                    break;
                }
            }
        }
        return atlasedTexture;
    }

    public RuntimeTextureAtlaser.AtlasedTexture AddTexture(Texture texture, bool allowAddingNewAtlas = false, bool searchOnlyLatestAtlas = true, bool copyTexture = true, bool findTextureAllowed = true)
    {
        RuntimeTextureAtlaser.AtlasedTexture atlasedTexture = null;

        if (findTextureAllowed)
        {
            atlasedTexture = this.FindTexture(texture, searchOnlyLatestAtlas);
            bool flag = atlasedTexture != null;
            if (flag)
            {
                // An entry is copied at most once; a found entry whose pixels were never copied
                // gets copied now if the caller asks for it.
                bool flag2 = copyTexture && !atlasedTexture.textureCopiedToAtlas;
                if (flag2)
                {
                    atlasedTexture.atlas.CopyTextureToAtlas(atlasedTexture);
                }
                return atlasedTexture;
            }
        }
        
        bool flag3 = this.runtimeTextureAtlases.Count == 0;
        RuntimeTextureAtlaser.AtlasedTexture result;
        if (flag3)
        {
            Debug.Log("RuntimeTextureAtlaser: No runtime texture atlas.");
            result = null;
        } 
        else
        {
            RuntimeTextureAtlaser.RuntimeTextureAtlas runtimeTextureAtlas = this.runtimeTextureAtlases[this.runtimeTextureAtlases.Count - 1];
            // Only the newest atlas is tried; older atlases are not revisited for free space.
            RuntimeTextureAtlaser.AtlasedTexture atlasedTexture2 = runtimeTextureAtlas.AddTexture(texture, copyTexture);
            // A texture wider or taller than 255 comes back as a non-null invalid entry, so this
            // branch does not open a new atlas for it and it falls through to the white-texture
            // fallback.
            if (atlasedTexture2 == null && allowAddingNewAtlas)
            {
                RuntimeTextureAtlaser.RuntimeTextureAtlas newAtlas = this.AddNewTextureAtlas();
                if (newAtlas != null)
                {
                    // Reassigned so the pixel copy below targets the atlas that actually took the
                    // texture.
                    runtimeTextureAtlas = newAtlas;
                    atlasedTexture2 = newAtlas.AddTexture(texture, copyTexture);
                }
            }
            bool flag4 = atlasedTexture2 == null || !atlasedTexture2.IsValid();
            if (flag4)
            {
                Debug.LogWarning("Out of atlas space.");
                // The fallback searches only the newest atlas with the default flag, so it yields
                // null unless white was added there earlier.
                atlasedTexture = this.FindTexture(Texture2D.whiteTexture);
                bool flag = atlasedTexture != null;
                if (flag)
                {
                    bool flag2 = copyTexture && !atlasedTexture.textureCopiedToAtlas;
                    if (flag2)
                    {
                        atlasedTexture.atlas.CopyTextureToAtlas(atlasedTexture);
                    }
                }
                result = atlasedTexture;
            }
            else
            {
                // Registration happens here and not in the atlas's own AddTexture, so FindTexture
                // sees the entry only after this line.
                atlasedTexture2.atlas.atlasedTextures.Add(atlasedTexture2);
                bool flag5 = copyTexture;
                if (flag5)
                {
                    runtimeTextureAtlas.CopyTextureToAtlas(atlasedTexture2);
                }
                result = atlasedTexture2;
            }
        }
        return result;
    }

    public RuntimeTextureAtlaser.RuntimeTextureAtlas AddNewTextureAtlas()
    {
        // The atlas takes its size from atlasWidth and atlasHeight as they are now, and it
        // consumes an id from the static counter even when it is rejected below.
        RuntimeTextureAtlaser.RuntimeTextureAtlas runtimeTextureAtlas = new RuntimeTextureAtlaser.RuntimeTextureAtlas(this);
        bool flag = runtimeTextureAtlas.outputTexture == null;
        RuntimeTextureAtlaser.RuntimeTextureAtlas result;
        if (flag)
        {
            Debug.LogError("RuntimeTextureAtlaser: Max size we can use " + RuntimeTextureAtlaser.maxAtlasWidth.ToString() + " x " + RuntimeTextureAtlaser.maxAtlasHeight.ToString() + " is not large enough, or not supported by this platform.");
            result = null;
        }
        else
        {
            this.runtimeTextureAtlases.Add(runtimeTextureAtlas);
            result = runtimeTextureAtlas;
        }
        return result;
    }

    void OnDestroy()
    {
        this.DestroyAllAtlases();
    }

    /// <summary>
    /// Entries still held by callers keep references to atlases whose output texture is now null
    /// after this runs.
    /// </summary>
    public void DestroyAllAtlases()
    {
        bool flag = this.runtimeTextureAtlases != null;
        if (flag)
        {
            foreach (RuntimeTextureAtlas runtimeTextureAtlas in this.runtimeTextureAtlases)
            {
                bool flag2 = runtimeTextureAtlas.materials != null;
                if (flag2)
                {
                    foreach (Material material in runtimeTextureAtlas.materials)
                        Destroy(material);
                    runtimeTextureAtlas.materials.Clear();
                }
                bool flag3 = runtimeTextureAtlas.atlasedTextures != null;
                if (flag3)
                {
                    runtimeTextureAtlas.atlasedTextures.Clear();
                }
                bool flag4 = runtimeTextureAtlas.outputTexture != null;
                if (flag4)
                {
                    Destroy(runtimeTextureAtlas.outputTexture);
                    runtimeTextureAtlas.outputTexture = null;
                }
                
            }
            this.runtimeTextureAtlases.Clear();
        }
    }

    public partial class AtlasedTexture
    {
        /// <summary>
        /// atlasId is a snapshot of the atlas id at placement time, so it no longer matches once
        /// the atlas has been discarded.
        /// </summary>
        public AtlasedTexture(Texture texture, RuntimeTextureAtlaser.RuntimeTextureAtlas atlas, int pixelOffsetX, int pixelOffsetY, int atlasId)
        {
            this.texture = texture;
            this.atlas = atlas;
            this.pixelOffsetX = pixelOffsetX;
            this.pixelOffsetY = pixelOffsetY;
            this.atlasId = atlasId;
        }

        /// <summary>
        /// Only null references are checked; the pixel offsets are not.
        /// </summary>
        public bool IsValid()
        {
            return this.texture != null && this.atlas != null;
        }

        public void ModifyUvs(Vector2[] uvs)
        {
            this.atlas.ModifyUvs(uvs, this);
        }

        /// <summary>
        /// Offsets of -1 and null references mark a failed placement; IsValid returns false for
        /// this.
        /// </summary>
        public static RuntimeTextureAtlaser.AtlasedTexture Invalid()
        {
            return new RuntimeTextureAtlaser.AtlasedTexture(null, null, -1, -1, 0);
        }

        public readonly Texture texture;

        public readonly RuntimeTextureAtlaser.RuntimeTextureAtlas atlas;

        public readonly int pixelOffsetX;

        public readonly int pixelOffsetY;

        public readonly int atlasId;

        /// <summary>
        /// Set true at placement when copying was requested, before the pixels are copied;
        /// AddTexture uses it to avoid copying a found entry twice.
        /// </summary>
        public bool textureCopiedToAtlas;
    }

    public partial class RuntimeTextureAtlas
    {
        /// <summary>
        /// One column per pixel of the atlaser's width; the output texture is left null when that
        /// size is not usable.
        /// </summary>
        public RuntimeTextureAtlas(RuntimeTextureAtlaser textureAtlaser)
        {
            this.textureAtlaser = textureAtlaser;
            this.atlasWidth = textureAtlaser.atlasWidth;
            this.atlasHeight = textureAtlaser.atlasHeight;
            this.cols = this.atlasWidth;
            this.rows = this.atlasHeight;
            // Skyline per pixel column: each value is the height already filled in that column,
            // starting at zero.
            this.borderTop = new ushort[Math.Max(this.cols, 0)];
            this.borderRight = new ushort[Math.Max(this.rows, 0)];
            this.atlasedTextures = new List<RuntimeTextureAtlaser.AtlasedTexture>();
            this.materials = new List<Material>();
            this.atlasId = RuntimeTextureAtlas.atlasIdCounter++;
            // Outside the range 1 to the maximum, outputTexture stays null, which
            // AddNewTextureAtlas treats as failure.
            if (this.atlasWidth > 0 && this.atlasHeight > 0 && this.atlasWidth <= RuntimeTextureAtlaser.maxAtlasWidth && this.atlasHeight <= RuntimeTextureAtlaser.maxAtlasHeight)
            {
                this.outputTexture = new RenderTexture(this.atlasWidth, this.atlasHeight, 0, RenderTextureFormat.ARGB32);
            }
        }

        /// <summary>
        /// Scales each UV by texture size over atlas size, offsets U by pixelOffsetX, and flips V
        /// inside the region. Example with a 256 by 256 atlas and a 64 by 32 texture at (128, 0): u
        /// 0.5 becomes 0.5*0.25+0.5 = 0.625, v 0 becomes 32/256 = 0.125, and v 1 becomes 0.
        /// </summary>
        public void ModifyUvs(Vector2[] uvs, RuntimeTextureAtlaser.AtlasedTexture atlasedTexture)
        {
            float num = (float)this.textureAtlaser.atlasWidth;
            float num2 = (float)this.textureAtlaser.atlasHeight;
            float num3 = (float)atlasedTexture.pixelOffsetX / num;
            // Top edge of the region in normalized atlas units; V is measured down from here.
            float num4 = (float)atlasedTexture.pixelOffsetY / num2 + (float)atlasedTexture.texture.height / num2;
            for (int i = 0; i < uvs.Length; i++)
            {
                Vector2 vector = uvs[i];
                vector.x = vector.x * ((float)atlasedTexture.texture.width / num);
                vector.y = vector.y * ((float)atlasedTexture.texture.height / num2);
                vector.x += num3;
                vector.y = num4 - vector.y;
                uvs[i] = vector;
            }
            // Only repeating U is folded back; other wrap modes keep the remapped values as they
            // are.
            bool flag = atlasedTexture.texture.wrapModeU == TextureWrapMode.Repeat;
            if (flag)
            {
                int num7 = 0;
                int num8 = -1;
                for (int j = 0; j < uvs.Length; j++)
                {
                    Vector2 vector2 = uvs[j];
                    int num9 = (int)Mathf.Floor(vector2.x);
                    vector2.x -= (float)num9;
                    // Remembers the integer part of the first UV whose fractional U lands exactly
                    // on an edge; it stays -1 if none does.
                    bool flag2 = (vector2.x == 0f && num8 < 0) || (vector2.x == 1f && num8 < 0);
                    if (flag2)
                    {
                        num8 = num9;
                    }
                    // The low bit of this XOR is the parity of all the integer parts.
                    // An odd total mirrors U.
                    num7 ^= num9;
                    uvs[j] = vector2;
                }
                bool flag3 = num7 % 2 != 0;
                if (flag3)
                {
                    // Mirrors every fractional U so a run of odd repeats reads the texture
                    // reversed.
                    for (int k = 0; k < uvs.Length; k++)
                    {
                        Vector2 vector3 = uvs[k];
                        vector3.x = 1f - vector3.x;
                        uvs[k] = vector3;
                    }
                    atlasedTexture.texture.mipMapBias = 0f;
                    // Picks the smallest of 1, 2, 4 and 8 greater than the recorded edge integer.
                    // For -1 that is 1, for 2 it is 4, and for 8 or more it stays 1.
                    int num10 = 4;
                    int num11 = 1;
                    for (int l = 0; l < num10; l++)
                    {
                        int num12 = 1 << l;
                        if (num8 < num12)
                        {
                            num11 = num12;
                            break;
                        }
                    }
                    // Half-texel inset divided by that factor: with a 256 wide atlas and factor 4,
                    // U moves 0.5/256/4 ≈ 0.00049 inward from exactly 0 or 1.
                    Vector2 vector4 = new Vector2(0.5f / num / (float)num11, 0.5f / num2 / (float)num11);
                    for (int m = 0; m < uvs.Length; m++)
                    {
                        Vector2 vector5 = uvs[m];
                        bool flag4 = vector5.x == 0f || vector5.x == 1f;
                        if (flag4)
                        {
                            bool flag5 = vector5.x == 0f;
                            if (flag5)
                            {
                                vector5.x += vector4.x;
                            }
                            else
                            {
                                bool flag6 = vector5.x == 1f;
                                if (flag6)
                                {
                                    vector5.x -= vector4.x;
                                }
                            }
                            uvs[m] = vector5;
                        }
                    }
                }
            }
        }

        public int AtlasId()
        {
            return this.atlasId;
        }

        /// <summary>
        /// Rejects sides above 255 with an invalid entry, returns null when no column span fits,
        /// and otherwise places the texture on the skyline. It does not add the entry to
        /// atlasedTextures; the caller does that.
        /// </summary>
        internal RuntimeTextureAtlaser.AtlasedTexture AddTexture(Texture texture, bool copyTexture)
        {
            bool flag = texture.width > 255 || texture.height > 255;
            RuntimeTextureAtlaser.AtlasedTexture result;
            if (flag)
            {
                Debug.LogError("Texture is too large to fit in atlas.");
                result = RuntimeTextureAtlaser.AtlasedTexture.Invalid();
            }
            else
            {
                // The footprint is one pixel larger each way, which leaves a gap between
                // neighbours.
                int num = texture.width + 1;
                int num2 = texture.height + 1;
                int num3 = -1;
                // When false, as it is by default, the scan goes left to right first.
                bool flag2 = this.fromRight;
                if (flag2)
                {
                    int num5 = this.cols - 1;
                    while (num5 >= 0 && num5 + num <= this.cols)
                    {
                        bool flag3 = GetBiggest(this.borderTop, num5, num) + num2 <= this.atlasHeight;
                        if (flag3)
                        {
                            num3 = num5;
                            break;
                        }
                        num5--;
                    }
                    bool flag4 = num3 < 0;
                    if (flag4)
                    {
                        num5 = 0;
                        while (num5 + num <= this.cols)
                        {
                            bool flag5 = GetBiggest(this.borderTop, num5, num) + num2 <= this.atlasHeight;
                            if (flag5)
                            {
                                num3 = num5;
                                break;
                            }
                            num5++;
                        }
                    }
                }
                else
                {
                    // Left-to-right placement takes the leftmost column span where the tallest
                    // column plus the footprint height fits, not the lowest span.
                    int num5 = 0;
                    while (num5 < this.cols)
                    {
                        bool flag6 = num5 + num <= this.cols;
                        if (flag6)
                        {
                            bool flag7 = GetBiggest(this.borderTop, num5, num) + num2 <= this.atlasHeight;
                            if (flag7)
                            {
                                num3 = num5;
                                break;
                            }
                        }
                        num5++;
                    }
                    bool flag8 = num3 < 0;
                    if (flag8)
                    {
                        num5 = this.cols - 1;
                        while (num5 >= 0 && num5 + num <= this.cols)
                        {
                            bool flag9 = GetBiggest(this.borderTop, num5, num) + num2 <= this.atlasHeight;
                            if (flag9)
                            {
                                num3 = num5;
                                break;
                            }
                            num5--;
                        }
                    }
                }
                bool flag10 = num3 >= 0 && num3 + num <= this.cols;
                if (flag10)
                {
                    // Example with 16 by 16 and an empty skyline: a 7 by 3 texture (footprint 8 by
                    // 4) lands at (0, 0) and raises columns 0 to 7 to 4; a following 7 by 5
                    // texture (8 by 6) fits at column 0 since 4+6 ≤ 16, lands at (0, 4) and raises
                    // them to 10.
                    int num6 = (int)GetBiggest(this.borderTop, num3, num);
                    for (int i = num3; i < num3 + num; i++)
                    {
                        this.borderTop[i] = (ushort)(num6 + num2);
                    }
                    RuntimeTextureAtlaser.AtlasedTexture atlasedTexture2 = new RuntimeTextureAtlaser.AtlasedTexture(texture, this, num3, num6, this.atlasId);
                    bool flag22 = copyTexture;
                    if (flag22)
                    {
                        // Only the flag is set here; the pixels are copied by the outer AddTexture
                        // after registration.
                        atlasedTexture2.textureCopiedToAtlas = true;
                    }
                    result = atlasedTexture2;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        public void CopyTextureToAtlas(RuntimeTextureAtlaser.AtlasedTexture atlasedTexture)
        {
            // Copies mip 0, slice 0 of the whole source into the output at the entry's pixel
            // offsets.
            Graphics.CopyTexture(atlasedTexture.texture, 0, 0, 0, 0, atlasedTexture.texture.width, atlasedTexture.texture.height, this.outputTexture, 0, 0, atlasedTexture.pixelOffsetX, atlasedTexture.pixelOffsetY);
        }

        /// <summary>
        /// Empties the atlas for reuse without removing it from the atlaser's list. Materials are
        /// destroyed immediately, entries dropped, and both border arrays reset so placement starts
        /// from zero again.
        /// </summary>
        public void DiscardContents(bool clearTexture = false)
        {
            if (this.materials != null)
            {
                foreach (Material material in materials)
                    UnityEngine.Object.DestroyImmediate(material);

                this.materials.Clear();
            }

            this.atlasedTextures.Clear();

            if (clearTexture)
            {
                // The active render target is saved and restored so the clear affects only this
                // atlas's output.
                RenderTexture active = RenderTexture.active;
                RenderTexture.active = this.outputTexture;
                GL.Clear(true, true, new Color(0f, 0f, 0f, 0f));
                RenderTexture.active = active;
            }

            Array.Clear(this.borderTop, 0, this.borderTop.Length);
            Array.Clear(this.borderRight, 0, this.borderRight.Length);

            // Entries made before this keep the old id.
            ++this.atlasId;
        }

        /// <summary>
        /// Tallest skyline value over columns start to start+size-1; callers keep that span inside
        /// the array.
        /// </summary>
        private static ushort GetBiggest(ushort[] arr, int start, int size)
        {
            ushort num = 0;
            for (int i = start; i < start + size; i++)
            {
                num = Math.Max(num, arr[i]);
            }
            return num;
        }

        public RuntimeTextureAtlaser textureAtlaser;

        public RenderTexture outputTexture;

        public readonly List<RuntimeTextureAtlaser.AtlasedTexture> atlasedTextures;

        public List<Material> materials;

        private int atlasId;

        private readonly int cols;

        private readonly int rows;

        private readonly int atlasWidth;

        private readonly int atlasHeight;

        private readonly ushort[] borderRight;

        /// <summary>
        /// Written by AddTexture with the new column heights; read through GetBiggest to find where
        /// a span can sit.
        /// </summary>
        private readonly ushort[] borderTop;

        private bool fromRight;

        private int numLayouted;

        private int largestBorderRight;

        private int largestBorderTop;

        private int lastUnitVertical;

        private int lastUnitHorizontal;

        private bool canWarp;

        private bool expand;

        private static int atlasIdCounter;
    }
    public const int pixelsPerUnit = 8;
    public const int maxAtlasWidth = 262144;
    public const int maxAtlasHeight = 262144;

    [Header("Atlasing")]
    public int atlasWidth;
    public int atlasHeight;
    public List<RuntimeTextureAtlaser.RuntimeTextureAtlas> runtimeTextureAtlases;

    public Material copyTextureMaterial;
}
