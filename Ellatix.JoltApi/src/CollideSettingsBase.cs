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
/// Interop handle for Jolt.CollideSettingsBase.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CollideSettingsBase, Handle>))]
public readonly unsafe struct CollideSettingsBase : IDisposable, IInteropHandle<CollideSettingsBase.Handle, CollideSettingsBase>
{
    /// <summary>
    /// Creates a new instance of Jolt.CollideSettingsBase.
    /// </summary>
    public static CollideSettingsBase Create()
    {
        // The caller owns the new native settings object and must Dispose it once.
        return Jolt.PInvoke.CollideSettingsBase_Create();
    }

    /// <summary>
    /// Get if internal edges need to be active during collision detection.
    /// </summary>
    public ActiveEdgeMode GetActiveEdgeMode()
    {
        return Jolt.PInvoke.CollideSettingsBase_GetActiveEdgeMode(this);
    }

    /// <summary>
    /// Get if internal edges need to be active during collision detection.
    /// </summary>
    public void SetActiveEdgeMode(ActiveEdgeMode value)
    {
        Jolt.PInvoke.CollideSettingsBase_SetActiveEdgeMode(this, value);
    }

    /// <summary>
    /// Controls whether we're interested in the face for each hit.
    /// </summary>
    public CollectFacesMode GetCollectFacesMode()
    {
        return Jolt.PInvoke.CollideSettingsBase_GetCollectFacesMode(this);
    }

    /// <summary>
    /// Controls whether we're interested in the face for each hit.
    /// </summary>
    public void SetCollectFacesMode(CollectFacesMode value)
    {
        Jolt.PInvoke.CollideSettingsBase_SetCollectFacesMode(this, value);
    }

    /// <summary>
    /// Controls adding extra padding to the shape (only reduces performance, not accuracy) to catch collisions that otherwise would be missed (note: relative to your convex radius, so if you set a convex radius of 0.1 and a tolerance of 0.1 you will effectively enlarge your shape by 10%, or 5cm in all directions).
    /// </summary>
    public float GetCollisionTolerance()
    {
        // Tolerance is relative to the convex radius. With a radius of 0.1 and a tolerance of 0.1,
        // the shape grows by about 10%.
        return Jolt.PInvoke.CollideSettingsBase_GetCollisionTolerance(this);
    }

    /// <summary>
    /// Controls adding extra padding to the shape (only reduces performance, not accuracy) to catch collisions that otherwise would be missed (note: relative to your convex radius, so if you set a convex radius of 0.1 and a tolerance of 0.1 you will effectively enlarge your shape by 10%, or 5cm in all directions).
    /// </summary>
    public void SetCollisionTolerance(float value)
    {
        // Larger values catch more near misses at a performance cost only. Accuracy does not
        // change.
        Jolt.PInvoke.CollideSettingsBase_SetCollisionTolerance(this, value);
    }

    /// <summary>
    /// Expansion of the shape (only reduces performance, not accuracy) to be able to find contacts in the case of deep penetration (note: relative to your convex radius, so if you set a convex radius of 0.1 and a tolerance of 0.1 you will effectively enlarge your shape by 10%, or 5cm in all directions).
    /// </summary>
    public float GetPenetrationTolerance()
    {
        // This is also relative to the convex radius. It widens the search so deeply penetrating
        // contacts can still be found.
        return Jolt.PInvoke.CollideSettingsBase_GetPenetrationTolerance(this);
    }

    /// <summary>
    /// Expansion of the shape (only reduces performance, not accuracy) to be able to find contacts in the case of deep penetration (note: relative to your convex radius, so if you set a convex radius of 0.1 and a tolerance of 0.1 you will effectively enlarge your shape by 10%, or 5cm in all directions).
    /// </summary>
    public void SetPenetrationTolerance(float value)
    {
        Jolt.PInvoke.CollideSettingsBase_SetPenetrationTolerance(this, value);
    }

    /// <summary>
    /// When colliding moving shapes, used to calculate if internal edges are active (used only in ActiveEdgeMode::CollideWithAll).
    /// Jolt can ignore edges that a shape hits while moving into a direction where that shape will not bump into anything (it is sliding along a surface). This setting should
    /// contain the linear velocity of the character. This doesn't have to be normalized.
    /// </summary>
    public float3 GetActiveEdgeMovementDirection()
    {
        // Only used when the active edge mode is CollideWithAll. The vector does not need to be
        // normalized.
        return Jolt.PInvoke.CollideSettingsBase_GetActiveEdgeMovementDirection(this);
    }

    /// <summary>
    /// When colliding moving shapes, used to calculate if internal edges are active (used only in ActiveEdgeMode::CollideWithAll).
    /// Jolt can ignore edges that a shape hits while moving into a direction where that shape will not bump into anything (it is sliding along a surface). This setting should
    /// contain the linear velocity of the character. This doesn't have to be normalized.
    /// </summary>
    public void SetActiveEdgeMovementDirection(float3 value)
    {
        // Pass the character's linear velocity here. Its length does not matter.
        Jolt.PInvoke.CollideSettingsBase_SetActiveEdgeMovementDirection(this, value);
    }

    /// <summary>
    /// Destroys the object.
    /// </summary>
    public void Dispose()
    {
        // Destroys the native object. All copies of this struct then share a dangling pointer.
        Jolt.PInvoke.CollideSettingsBase_Destroy(this);
    }

    /// <summary>
    /// Interop handle for Jolt.CollideSettingsBase.Handle.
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
        /// Two handles are equal only when their native pointers match.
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
        // Only detects a zero pointer. It does not detect prior disposal.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Creates a instance with the specified value.
    /// </summary>
    public static implicit operator CollideSettingsBase(void* ptr)
    {
        // Wraps a pointer with no ownership transfer.
        return new CollideSettingsBase { Pointer = new Handle((nint)ptr) };
    }
}
