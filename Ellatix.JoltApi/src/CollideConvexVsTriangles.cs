using System.Text;
using Ellatix.Interop;
using Ellatix.Attributes;
using Ellatix.Pointers;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Numerics;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Interop handle for Jolt.CollideConvexVsTriangles.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CollideConvexVsTriangles, Handle>))]
public readonly unsafe struct CollideConvexVsTriangles : IInteropHandle<CollideConvexVsTriangles.Handle, CollideConvexVsTriangles>
{
    /// <summary>
    /// Collide convex / triangle.
    /// </summary>
    public void Collide(float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2)
    {
        // activeEdges is a per-triangle bit mask of edges passed as a byte, and subShapeID2
        // identifies the triangle for the reported hits. No ownership passes to native code.
        Jolt.PInvoke.CollideConvexVsTriangles_Collide(this, v0, v1, v2, activeEdges, subShapeID2);
    }

    /// <summary>
    /// Interop handle for Jolt.CollideConvexVsTriangles.Handle.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        /// <summary>
        /// The raw native pointer. Zero means a null handle.
        /// </summary>
        public nint Value { readonly get; set; }

        public Handle(nint Value)
        {
            this.Value = Value;
        }

        public readonly void Deconstruct(out nint Value)
        {
            Value = (this.Value);
        }

        /// <summary>
        /// Equality compares native addresses only.
        /// </summary>
        public readonly bool Equals(Handle other)
        {
            return Value == other.Value;
        }

        /// <summary>
        /// Gets a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override readonly int GetHashCode()
        {
            // The hash comes from the pointer value alone, consistent with Equals.
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
        public override readonly bool Equals(object? obj)
        {
            return obj is Handle other && Equals(other);
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>A string that represents this instance.</returns>
        public override readonly string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        /// <summary>
        /// Compares two values to determine equality.
        /// </summary>
        /// <param name="left">The value to compare with <paramref name="right"/>.</param>
        /// <param name="right">The value to compare with <paramref name="left"/>.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> are equal; otherwise, <c>false</c>.</returns>
        public static bool operator ==(Handle left, Handle right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two values to determine inequality.
        /// </summary>
        /// <param name="left">The value to compare with <paramref name="right"/>.</param>
        /// <param name="right">The value to compare with <paramref name="left"/>.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> are not equal; otherwise, <c>false</c>.</returns>
        public static bool operator !=(Handle left, Handle right)
        {
            return !(left == right);
        }
    }

    /// <inheritdoc/>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        // True only for a zero pointer.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Creates a instance with the specified value.
    /// </summary>
    public static implicit operator CollideConvexVsTriangles(void* ptr)
    {
        // Wraps a pointer without taking ownership. This type has no Dispose, so its lifetime is
        // managed elsewhere.
        return new CollideConvexVsTriangles { Pointer = new Handle((nint)ptr) };
    }
}
