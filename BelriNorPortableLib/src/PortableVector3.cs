using System;

namespace BelriNorPortableLib
{
    /// <summary>
    /// A 3D vector in meters, X east, Y north and Z altitude. The default value is the zero vector.
    /// </summary>
    public struct PortableVector3
    {
        public float X;
        public float Y;
        public float Z;

        public PortableVector3(float fX, float fY, float fZ)
        {
            X = fX;
            Y = fY;
            Z = fZ;
        }

        public static PortableVector3 operator +(PortableVector3 vectorA, PortableVector3 vectorB)
        {
            return new PortableVector3(vectorA.X + vectorB.X, vectorA.Y + vectorB.Y, vectorA.Z + vectorB.Z);
        }

        public static PortableVector3 operator -(PortableVector3 vectorA, PortableVector3 vectorB)
        {
            return new PortableVector3(vectorA.X - vectorB.X, vectorA.Y - vectorB.Y, vectorA.Z - vectorB.Z);
        }

        /// <summary>
        /// The right-handed cross product vectorA x vectorB.
        /// </summary>
        public static PortableVector3 Cross(PortableVector3 vectorA, PortableVector3 vectorB)
        {
            return new PortableVector3(vectorA.Y * vectorB.Z - vectorA.Z * vectorB.Y,
                vectorA.Z * vectorB.X - vectorA.X * vectorB.Z,
                vectorA.X * vectorB.Y - vectorA.Y * vectorB.X);
        }

        public static float Dot(PortableVector3 vectorA, PortableVector3 vectorB)
        {
            return vectorA.X * vectorB.X + vectorA.Y * vectorB.Y + vectorA.Z * vectorB.Z;
        }

        /// <summary>
        /// Scales this vector in place to length 1. A zero vector becomes NaN.
        /// </summary>
        public void Normalize()
        {
            float fLength = (float)Math.Sqrt(X * X + Y * Y + Z * Z);
            X /= fLength;
            Y /= fLength;
            Z /= fLength;
        }
    }
}
