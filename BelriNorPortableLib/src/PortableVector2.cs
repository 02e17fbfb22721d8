using System;

namespace BelriNorPortableLib
{
    /// <summary>
    /// A 2D vector in meters, X east and Y north. The default value is the zero vector.
    /// </summary>
    public struct PortableVector2
    {
        public float X;
        public float Y;

        public PortableVector2(float fX, float fY)
        {
            X = fX;
            Y = fY;
        }

        public static PortableVector2 operator +(PortableVector2 vectorA, PortableVector2 vectorB)
        {
            return new PortableVector2(vectorA.X + vectorB.X, vectorA.Y + vectorB.Y);
        }

        /// <summary>
        /// Returns vectorA - vectorB.
        /// </summary>
        public static PortableVector2 Subtract(PortableVector2 vectorA, PortableVector2 vectorB)
        {
            return new PortableVector2(vectorA.X - vectorB.X, vectorA.Y - vectorB.Y);
        }

        /// <summary>
        /// The Euclidean norm.
        /// </summary>
        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y);
        }
    }
}
