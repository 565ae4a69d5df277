// Stand-in for Managed DirectX 1.1 (Microsoft.DirectX): the math types the project's code calls
// (Vector2/3/4, Matrix, Plane, GraphicsStream). Managed DirectX is a Windows-only renderer that no
// registry serves; these types do their small math for real (row-vector convention, left-handed),
// with only the members the code uses.
using System;
using System.Collections.Generic;

namespace Microsoft.DirectX
{
    public struct Vector2
    {
        public float X, Y;
        public Vector2(float x, float y) { X = x; Y = y; }
    }

    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 Subtract(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static float LengthSq(Vector3 v) { return v.X * v.X + v.Y * v.Y + v.Z * v.Z; }
        internal static float Dot(Vector3 a, Vector3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
        internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }
        internal static Vector3 Normalize(Vector3 v)
        {
            float l = (float)Math.Sqrt(LengthSq(v));
            return l == 0 ? v : new Vector3(v.X / l, v.Y / l, v.Z / l);
        }

        /// <summary>Transforms (x, y, z, 1) by m and projects the result back to w = 1.</summary>
        public static Vector3 TransformCoordinate(Vector3 v, Matrix m)
        {
            float x = v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41;
            float y = v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42;
            float z = v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33 + m.M43;
            float w = v.X * m.M14 + v.Y * m.M24 + v.Z * m.M34 + m.M44;
            return w == 0 ? new Vector3(x, y, z) : new Vector3(x / w, y / w, z / w);
        }

        public static Vector3[] TransformCoordinate(Vector3[] vs, Matrix m)
        {
            Vector3[] r = new Vector3[vs.Length];
            for (int i = 0; i < vs.Length; i++) r[i] = TransformCoordinate(vs[i], m);
            return r;
        }

        public static bool operator ==(Vector3 a, Vector3 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() << 2) ^ (Z.GetHashCode() >> 2); }
    }

    public struct Vector4
    {
        public float X, Y, Z, W;
        public Vector4(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }
    }

    /// <summary>A plane a*x + b*y + c*z + d = 0.</summary>
    public struct Plane
    {
        public float A, B, C, D;
        public Plane(float a, float b, float c, float d) { A = a; B = b; C = c; D = d; }
    }

    public struct Matrix
    {
        public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

        public static Matrix Identity
        {
            get { Matrix m = new Matrix(); m.M11 = m.M22 = m.M33 = m.M44 = 1; return m; }
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            float[,] x = a.ToArray(), y = b.ToArray(), r = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++) r[i, j] += x[i, k] * y[k, j];
            return FromArray(r);
        }

        public static Matrix Translation(float x, float y, float z)
        {
            Matrix m = Identity; m.M41 = x; m.M42 = y; m.M43 = z; return m;
        }

        public static Matrix Scaling(float x, float y, float z)
        {
            Matrix m = Identity; m.M11 = x; m.M22 = y; m.M33 = z; return m;
        }

        /// <summary>Roll about Z, then pitch about X, then yaw about Y.</summary>
        public static Matrix RotationYawPitchRoll(float yaw, float pitch, float roll)
        {
            float c = (float)Math.Cos(roll), s = (float)Math.Sin(roll);
            Matrix z = Identity; z.M11 = c; z.M12 = s; z.M21 = -s; z.M22 = c;
            c = (float)Math.Cos(pitch); s = (float)Math.Sin(pitch);
            Matrix x = Identity; x.M22 = c; x.M23 = s; x.M32 = -s; x.M33 = c;
            c = (float)Math.Cos(yaw); s = (float)Math.Sin(yaw);
            Matrix y = Identity; y.M11 = c; y.M13 = -s; y.M31 = s; y.M33 = c;
            return z * x * y;
        }

        public static Matrix LookAtLH(Vector3 eye, Vector3 at, Vector3 up)
        {
            Vector3 zA = Vector3.Normalize(Vector3.Subtract(at, eye));
            Vector3 xA = Vector3.Normalize(Vector3.Cross(up, zA));
            Vector3 yA = Vector3.Cross(zA, xA);
            Matrix m = Identity;
            m.M11 = xA.X; m.M12 = yA.X; m.M13 = zA.X;
            m.M21 = xA.Y; m.M22 = yA.Y; m.M23 = zA.Y;
            m.M31 = xA.Z; m.M32 = yA.Z; m.M33 = zA.Z;
            m.M41 = -Vector3.Dot(xA, eye); m.M42 = -Vector3.Dot(yA, eye); m.M43 = -Vector3.Dot(zA, eye);
            return m;
        }

        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float zn, float zf)
        {
            float yS = (float)(1 / Math.Tan(fieldOfViewY / 2));
            return Perspective(yS / aspectRatio, yS, zn, zf);
        }

        public static Matrix PerspectiveLH(float width, float height, float zn, float zf)
        {
            return Perspective(2 * zn / width, 2 * zn / height, zn, zf);
        }

        public static Matrix OrthoLH(float width, float height, float zn, float zf)
        {
            Matrix m = Identity;
            m.M11 = 2 / width; m.M22 = 2 / height; m.M33 = 1 / (zf - zn); m.M43 = zn / (zn - zf);
            return m;
        }

        /// <summary>Makes this matrix flatten geometry onto the plane as seen from the light (w = 0: directional).</summary>
        public void Shadow(Vector4 light, Plane plane)
        {
            float l = (float)Math.Sqrt(plane.A * plane.A + plane.B * plane.B + plane.C * plane.C);
            float[] p = l == 0 ? new[] { plane.A, plane.B, plane.C, plane.D } : new[] { plane.A / l, plane.B / l, plane.C / l, plane.D / l };
            float[] L = { light.X, light.Y, light.Z, light.W };
            float dot = p[0] * L[0] + p[1] * L[1] + p[2] * L[2] + p[3] * L[3];
            float[,] r = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) r[i, j] = (i == j ? dot : 0) - p[i] * L[j];
            this = FromArray(r);
        }

        static Matrix Perspective(float xS, float yS, float zn, float zf)
        {
            Matrix m = new Matrix();
            m.M11 = xS; m.M22 = yS; m.M33 = zf / (zf - zn); m.M34 = 1; m.M43 = -zn * zf / (zf - zn);
            return m;
        }

        float[,] ToArray()
        {
            return new float[,] { { M11, M12, M13, M14 }, { M21, M22, M23, M24 }, { M31, M32, M33, M34 }, { M41, M42, M43, M44 } };
        }

        static Matrix FromArray(float[,] r)
        {
            Matrix m;
            m.M11 = r[0, 0]; m.M12 = r[0, 1]; m.M13 = r[0, 2]; m.M14 = r[0, 3];
            m.M21 = r[1, 0]; m.M22 = r[1, 1]; m.M23 = r[1, 2]; m.M24 = r[1, 3];
            m.M31 = r[2, 0]; m.M32 = r[2, 1]; m.M33 = r[2, 2]; m.M34 = r[2, 3];
            m.M41 = r[3, 0]; m.M42 = r[3, 1]; m.M43 = r[3, 2]; m.M44 = r[3, 3];
            return m;
        }
    }

    /// <summary>The locked contents of a vertex buffer: here, the vertex positions it holds.</summary>
    public class GraphicsStream
    {
        /// <summary>
        /// GraphicsStream here only carries a list of vertex positions and cannot be read or
        /// written as bytes, unlike Managed DirectX, where it is a System.IO.Stream over the locked
        /// memory.
        /// </summary>
        internal readonly IList<Vector3> Positions;
        internal GraphicsStream(IList<Vector3> positions) { Positions = positions; }
    }
}
