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
/// Interop handle for Jolt.CollideShapeSettings.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CollideShapeSettings, Handle>))]
public readonly unsafe struct CollideShapeSettings : IDisposable, IInteropHandle<CollideShapeSettings.Handle, CollideShapeSettings>
{
    /// <summary>
    /// Creates a new instance of Jolt.CollideShapeSettings.
    /// </summary>
    public static CollideShapeSettings Create()
    {
        // The caller owns this object and must Dispose it exactly once. The base-type view shares
        // the same pointer, so do not dispose both.
        return Jolt.PInvoke.CollideShapeSettings_Create();
    }

    /// <summary>
    /// Only report contact points if they are at most this distance apart, can be used to prevent extreme depenetration when shapes penetrate deeply.
    /// </summary>
    public float GetMaxSeparationDistance()
    {
        // Contacts farther apart than this distance are not reported, which limits extreme
        // depenetration.
        return Jolt.PInvoke.CollideShapeSettings_GetMaxSeparationDistance(this);
    }

    /// <summary>
    /// Only report contact points if they are at most this distance apart, can be used to prevent extreme depenetration when shapes penetrate deeply.
    /// </summary>
    public void SetMaxSeparationDistance(float value)
    {
        Jolt.PInvoke.CollideShapeSettings_SetMaxSeparationDistance(this, value);
    }

    /// <summary>
    /// Determines if / what we detect collisions against back facing triangles and whether we stop at the first hit.
    /// </summary>
    public BackFaceMode GetBackFaceMode()
    {
        return Jolt.PInvoke.CollideShapeSettings_GetBackFaceMode(this);
    }

    /// <summary>
    /// Determines if / what we detect collisions against back facing triangles and whether we stop at the first hit.
    /// </summary>
    public void SetBackFaceMode(BackFaceMode value)
    {
        Jolt.PInvoke.CollideShapeSettings_SetBackFaceMode(this, value);
    }

    /// <summary>
    /// When not zero, internal edges on static mesh shapes are ignored if the distance to the contact is less than this value (e.g. the colliding shape is approaching an edge). This can speed up the collision detection and in particular results in less variations when using GJK, which is faster for normal distances but has more variations in computation due to use of SIMD algorithms.
    /// </summary>
    public float GetInternalEdgeRemovalVertexToleranceSq()
    {
        // This value is a squared distance. To ignore internal edges within 0.01 units, set it to
        // 0.0001. Zero disables the removal.
        return Jolt.PInvoke.CollideShapeSettings_GetInternalEdgeRemovalVertexToleranceSq(this);
    }

    /// <summary>
    /// When not zero, internal edges on static mesh shapes are ignored if the distance to the contact is less than this value (e.g. the colliding shape is approaching an edge). This can speed up the collision detection and in particular results in less variations when using GJK, which is faster for normal distances but has more variations in computation due to use of SIMD algorithms.
    /// </summary>
    public void SetInternalEdgeRemovalVertexToleranceSq(float value)
    {
        // Any nonzero value turns on internal edge removal for static mesh shapes.
        Jolt.PInvoke.CollideShapeSettings_SetInternalEdgeRemovalVertexToleranceSq(this, value);
    }

    /// <summary>
    /// Converts a value of type <see cref="CollideShapeSettings"/> to <see cref="CollideSettingsBase"/>.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>A instance of the destination type.</returns>
    public static implicit operator CollideSettingsBase(CollideShapeSettings value)
    {
        // A valid reinterpretation, since both types are a single pointer-sized handle. The
        // resulting base view aliases this object and does not own a separate one.
        return Unsafe.BitCast<CollideShapeSettings, CollideSettingsBase>(value);
    }

    /// <summary>
    /// Destroys the object.
    /// </summary>
    public void Dispose()
    {
        // Releases the native object through the derived destroy call. Do not also dispose a base
        // view of the same pointer.
        Jolt.PInvoke.CollideShapeSettings_Destroy(this);
    }

    /// <inheritdoc cref="CollideSettingsBase.GetActiveEdgeMode"/>
    public ActiveEdgeMode GetActiveEdgeMode()
    {
        // Every inherited accessor below forwards through the bit-cast base view, so it reads and
        // writes the same native object.
        return ((CollideSettingsBase)this).GetActiveEdgeMode();
    }

    /// <inheritdoc cref="CollideSettingsBase.SetActiveEdgeMode"/>
    public void SetActiveEdgeMode(ActiveEdgeMode value)
    {
        ((CollideSettingsBase)this).SetActiveEdgeMode(value);
    }

    /// <inheritdoc cref="CollideSettingsBase.GetCollectFacesMode"/>
    public CollectFacesMode GetCollectFacesMode()
    {
        // This reads the base setting on the same native object.
        return ((CollideSettingsBase)this).GetCollectFacesMode();
    }

    /// <inheritdoc cref="CollideSettingsBase.SetCollectFacesMode"/>
    public void SetCollectFacesMode(CollectFacesMode value)
    {
        ((CollideSettingsBase)this).SetCollectFacesMode(value);
    }

    /// <inheritdoc cref="CollideSettingsBase.GetCollisionTolerance"/>
    public float GetCollisionTolerance()
    {
        // This returns the tolerance stored on the same native object as the base view.
        return ((CollideSettingsBase)this).GetCollisionTolerance();
    }

    /// <inheritdoc cref="CollideSettingsBase.SetCollisionTolerance"/>
    public void SetCollisionTolerance(float value)
    {
        ((CollideSettingsBase)this).SetCollisionTolerance(value);
    }

    /// <inheritdoc cref="CollideSettingsBase.GetPenetrationTolerance"/>
    public float GetPenetrationTolerance()
    {
        // The penetration tolerance is shared with the base view because both wrap the same
        // pointer.
        return ((CollideSettingsBase)this).GetPenetrationTolerance();
    }

    /// <inheritdoc cref="CollideSettingsBase.SetPenetrationTolerance"/>
    public void SetPenetrationTolerance(float value)
    {
        ((CollideSettingsBase)this).SetPenetrationTolerance(value);
    }

    /// <inheritdoc cref="CollideSettingsBase.GetActiveEdgeMovementDirection"/>
    public float3 GetActiveEdgeMovementDirection()
    {
        // The movement direction is shared with the base view for the same reason.
        return ((CollideSettingsBase)this).GetActiveEdgeMovementDirection();
    }

    /// <inheritdoc cref="CollideSettingsBase.SetActiveEdgeMovementDirection"/>
    public void SetActiveEdgeMovementDirection(float3 value)
    {
        ((CollideSettingsBase)this).SetActiveEdgeMovementDirection(value);
    }

    /// <summary>
    /// Interop handle for Jolt.CollideShapeSettings.Handle.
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
        /// Equality compares pointer values only.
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
            // The hash is derived from the pointer value alone.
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
        // Only a zero pointer counts as null.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Creates a instance with the specified value.
    /// </summary>
    public static implicit operator CollideShapeSettings(void* ptr)
    {
        // Wraps an existing pointer without taking ownership.
        return new CollideShapeSettings { Pointer = new Handle((nint)ptr) };
    }
}
