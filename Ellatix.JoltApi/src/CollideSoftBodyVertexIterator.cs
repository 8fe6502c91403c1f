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
/// Interop handle for Jolt.CollideSoftBodyVertexIterator.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CollideSoftBodyVertexIterator, Handle>))]
public readonly unsafe struct CollideSoftBodyVertexIterator : IDisposable, IInteropHandle<CollideSoftBodyVertexIterator.Handle, CollideSoftBodyVertexIterator>
{
    /// <summary>
    /// Creates a new instance of Jolt.CollideSoftBodyVertexIterator.
    /// </summary>
    public static CollideSoftBodyVertexIterator Create()
    {
        // Creates an iterator with no vertex array attached. The caller owns it and must Dispose
        // it.
        return Jolt.PInvoke.CollideSoftBodyVertexIterator_Create();
    }

    /// <summary>
    /// Creates a new instance of Jolt.CollideSoftBodyVertexIterator.
    /// </summary>
    public static CollideSoftBodyVertexIterator Create(Ptr<SoftBodyVertex> vertices)
    {
        // The iterator points into the caller's vertex array, so that array must stay alive and
        // unmoved while the iterator is used.
        return Jolt.PInvoke.CollideSoftBodyVertexIterator_Create_2((SoftBodyVertex*)vertices);
    }

    /// <summary>
    /// Position with potential penetration updates.
    /// </summary>
    public float3 GetPosition()
    {
        // Returns the current vertex position, which may already include penetration updates from
        // earlier collisions.
        return Jolt.PInvoke.CollideSoftBodyVertexIterator_GetPosition(this);
    }

    /// <summary>
    /// The inverse mass.
    /// </summary>
    public float GetInvMass()
    {
        // The inverse of the vertex mass. Zero usually marks a vertex that does not move.
        return Jolt.PInvoke.CollideSoftBodyVertexIterator_GetInvMass(this);
    }

    /// <summary>
    /// Update the penetration if a new collision is closer to 0. Returns true if the penetration and collision plane were updated.
    /// </summary>
    public bool UpdatePenetration(float largestPenetration)
    {
        // Returns true only when this penetration is closer to 0 than the stored one. Call
        // SetCollision only after a true result, so the plane matches the kept penetration.
        return (bool)Jolt.PInvoke.CollideSoftBodyVertexIterator_UpdatePenetration(this, largestPenetration);
    }

    /// <summary>
    /// Update the collision plane with the new computed one.
    /// </summary>
    public void SetCollision(in Plane collisionPlane, int collidingShapeIndex)
    {
        // Records the plane and the index of the colliding shape for the current vertex. Call it
        // after UpdatePenetration returns true.
        Jolt.PInvoke.CollideSoftBodyVertexIterator_SetCollision(this, in collisionPlane, collidingShapeIndex);
    }

    /// <summary>
    /// Destroys the object.
    /// </summary>
    public void Dispose()
    {
        // Frees the native iterator but not the vertex array it walks.
        Jolt.PInvoke.CollideSoftBodyVertexIterator_Destroy(this);
    }

    /// <summary>
    /// Interop handle for Jolt.CollideSoftBodyVertexIterator.Handle.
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
        /// Equality is pointer identity.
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
            // The hash comes from the pointer value alone.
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
        // A zero check only. It cannot detect disposal.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Creates a instance with the specified value.
    /// </summary>
    public static implicit operator CollideSoftBodyVertexIterator(void* ptr)
    {
        // Wraps a pointer without ownership. Dispose only handles that this code created.
        return new CollideSoftBodyVertexIterator { Pointer = new Handle((nint)ptr) };
    }
}
