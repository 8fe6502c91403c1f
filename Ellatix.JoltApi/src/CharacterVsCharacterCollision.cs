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
/// Interop handle for Jolt.CharacterVsCharacterCollision.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterVsCharacterCollision, Handle>))]
public readonly unsafe struct CharacterVsCharacterCollision : IInteropHandle<CharacterVsCharacterCollision.Handle, CharacterVsCharacterCollision>
{
    /// <summary>
    /// Collide a character against another character.
    /// The system will pass all contact points to your callback. The points are returned in world space,
    /// while all collision check happen in relative space to the center of mass of character on the other side.
    /// The baseOffset allows testing the collision at a different position than the character is currently located which can be useful for prediction.
    /// </summary>
    public uint CollideCharacter(CharacterVirtual character, in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, Span<CollideShapeResult> results, out uint totalHits)
    {
        // Pinning the span keeps the buffer from moving while native code writes into it. An empty
        // span gives a null pointer with capacity 0, so only the total count comes back.
        fixed (CollideShapeResult* buf = results)
        {
            // The native side reports every hit it found, which can be more than the buffer holds.
            // Only the first results.Length entries are written.
            totalHits = Jolt.PInvoke.CharacterVsCharacterCollision_CollideCharacter(this, character, centerOfMassTransform, collideShapeSettings, baseOffset, buf, (uint)results.Length);
            // Clamps to the buffer size so callers never read past what was filled. For example,
            // 12 hits into a span of 8 returns 8, with totalHits still 12.
            return totalHits < results.Length ? totalHits : (uint)results.Length;
        }
    }

    /// <summary>
    /// Collide a character against another character.
    /// The system will pass all contact points to your callback. The points are returned in world space,
    /// while all collision check happen in relative space to the center of mass of character on the other side.
    /// The baseOffset allows testing the collision at a different position than the character is currently located which can be useful for prediction.
    /// </summary>
    public bool CollideCharacterClosest(CharacterVirtual character, in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, out CollideShapeResult result)
    {
        // The native side returns an integer flag, and any nonzero value means a hit was found.
        // The result is only meaningful when this returns true.
        return Jolt.PInvoke.CharacterVsCharacterCollision_CollideCharacterClosest(this, character, centerOfMassTransform, collideShapeSettings, baseOffset, out result) != 0;
    }

    /// <summary>
    /// Cast a character against another character.
    /// The system will pass all shapecast hits to your callback. The fractions are relative to the direction vector and can thus be > 1.
    /// </summary>
    public uint CastCharacter(CharacterVirtual character, in float4x4 centerOfMassTransform, float3 direction, ShapeCastSettings shapeCastSettings, float3 baseOffset, Span<ShapeCastResult> results, out uint totalHits)
    {
        // Pinning works the same way as in CollideCharacter, so native code can write cast results
        // straight into the caller's span.
        fixed (ShapeCastResult* buf = results)
        {
            // Fractions in the results are relative to direction and may exceed 1. totalHits can
            // be larger than the span.
            totalHits = Jolt.PInvoke.CharacterVsCharacterCollision_CastCharacter(this, character, centerOfMassTransform, direction, shapeCastSettings, baseOffset, buf, (uint)results.Length);
            // Returns min(totalHits, capacity). For example, 3 hits into a span of 10 returns 3.
            return totalHits < results.Length ? totalHits : (uint)results.Length;
        }
    }

    /// <summary>
    /// Cast a character against another character.
    /// The system will pass all shapecast hits to your callback. The fractions are relative to the direction vector and can thus be > 1.
    /// </summary>
    public bool CastCharacterClosest(CharacterVirtual character, in float4x4 centerOfMassTransform, float3 direction, ShapeCastSettings shapeCastSettings, float3 baseOffset, out ShapeCastResult result)
    {
        // A nonzero native flag means a hit. Without a hit, result should not be relied on.
        return Jolt.PInvoke.CharacterVsCharacterCollision_CastCharacterClosest(this, character, centerOfMassTransform, direction, shapeCastSettings, baseOffset, out result) != 0;
    }

    /// <summary>
    /// Interop handle for Jolt.CharacterVsCharacterCollision.Handle.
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
        /// Equality is pointer identity only: two handles are equal exactly when they wrap the same
        /// native address.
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
            // The hash comes from the pointer value alone, to stay consistent with Equals.
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
        public override readonly bool Equals(object? obj)
        {
            // Only a boxed Handle of this same type can compare equal. Other handle types with the
            // same pointer do not.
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
            // PrintMembers always returns true here, so a space always precedes the closing brace,
            // giving "Handle { Value = 1234 }".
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
        // Only checks for a zero pointer. A disposed object keeps its old nonzero value and still
        // reports not null.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Creates a instance with the specified value.
    /// </summary>
    public static implicit operator CharacterVsCharacterCollision(void* ptr)
    {
        // Wraps the pointer without ownership checks. The caller decides whether this handle is
        // later disposed.
        return new CharacterVsCharacterCollision { Pointer = new Handle((nint)ptr) };
    }
}
