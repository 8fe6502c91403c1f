using System;

namespace Ellatix.Numerics
{
    /// <summary>
    /// Represents a plane in three-dimensional space.
    /// </summary>
    /// <typeparam name="TSelf">The type implementing this interface.</typeparam>
    /// <typeparam name="TVectorType">The 3D vector type used for the plane normal.</typeparam>
    /// <typeparam name="T">The floating-point type of the plane distance and vector components.</typeparam>
    public interface IPlane<TSelf, TVectorType, T> : IEquatable<TSelf>, IFormattable
        where TSelf : IPlane<TSelf, TVectorType, T>
    {
        /// <summary>
        /// Normal and D describe the plane as the points p with dot(Normal, p) + D == 0.
        /// </summary>
        TVectorType Normal { get; }
        T D { get; }
        /// <summary>
        /// Builds a plane from a span of values; the span must be long enough.
        /// </summary>
        static abstract TSelf Create(ReadOnlySpan<T> span);
    }
}
