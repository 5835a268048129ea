// Stand-in for UnityEngine (headless): Matrix4x4.
using System;
namespace UnityEngine
{
    [Serializable]
    public partial struct Matrix4x4
    {
        public float m00, m10, m20, m30, m01, m11, m21, m31, m02, m12, m22, m32, m03, m13, m23, m33;
        public float this[int r, int c]
        {
            get => this[r + c * 4];
            set => this[r + c * 4] = value;
        }
        public float this[int i]
        {
            get => i switch { 0 => m00, 1 => m10, 2 => m20, 3 => m30, 4 => m01, 5 => m11, 6 => m21, 7 => m31, 8 => m02, 9 => m12, 10 => m22, 11 => m32, 12 => m03, 13 => m13, 14 => m23, 15 => m33, _ => throw new IndexOutOfRangeException() };
            set
            {
                switch (i)
                {
                    case 0: m00 = value; break; case 1: m10 = value; break; case 2: m20 = value; break; case 3: m30 = value; break;
                    case 4: m01 = value; break; case 5: m11 = value; break; case 6: m21 = value; break; case 7: m31 = value; break;
                    case 8: m02 = value; break; case 9: m12 = value; break; case 10: m22 = value; break; case 11: m32 = value; break;
                    case 12: m03 = value; break; case 13: m13 = value; break; case 14: m23 = value; break; case 15: m33 = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }
        public static Matrix4x4 identity => new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f };
        public static Matrix4x4 zero => new Matrix4x4();
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 r = q * new Vector3(s.x, 0f, 0f), u = q * new Vector3(0f, s.y, 0f), f = q * new Vector3(0f, 0f, s.z);
            return new Matrix4x4 { m00 = r.x, m10 = r.y, m20 = r.z, m01 = u.x, m11 = u.y, m21 = u.z, m02 = f.x, m12 = f.y, m22 = f.z, m03 = pos.x, m13 = pos.y, m23 = pos.z, m33 = 1f };
        }
        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            var m = new Matrix4x4();
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    m[r, c] = a[r, 0] * b[0, c] + a[r, 1] * b[1, c] + a[r, 2] * b[2, c] + a[r, 3] * b[3, c];
            return m;
        }
        public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
        public Vector3 MultiplyVector(Vector3 p) => new Vector3(m00 * p.x + m01 * p.y + m02 * p.z, m10 * p.x + m11 * p.y + m12 * p.z, m20 * p.x + m21 * p.y + m22 * p.z);
        public Vector4 GetColumn(int c) => new Vector4(this[0, c], this[1, c], this[2, c], this[3, c]);
        public Matrix4x4 inverse
        {
            get
            {
                var a = new float[4, 8];
                for (int r = 0; r < 4; r++) { for (int c = 0; c < 4; c++) a[r, c] = this[r, c]; a[r, r + 4] = 1f; }
                for (int c = 0; c < 4; c++)
                {
                    int p = c; for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                    if (Math.Abs(a[p, c]) < 1E-12f) return zero;
                    if (p != c) for (int k = 0; k < 8; k++) { float t = a[c, k]; a[c, k] = a[p, k]; a[p, k] = t; }
                    float d = a[c, c]; for (int k = 0; k < 8; k++) a[c, k] /= d;
                    for (int r = 0; r < 4; r++) if (r != c) { float f = a[r, c]; if (f != 0f) for (int k = 0; k < 8; k++) a[r, k] -= f * a[c, k]; }
                }
                var m = new Matrix4x4(); for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) m[r, c] = a[r, c + 4];
                return m;
            }
        }
        public Vector3 lossyScale => new Vector3(GetColumn(0).magnitude, GetColumn(1).magnitude, GetColumn(2).magnitude);
        public Quaternion rotation => Quaternion.LookRotation(GetColumn(2), GetColumn(1));
    }
}
