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
/// Interop handle for Jolt.CharacterVsCharacterCollisionSimple.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterVsCharacterCollisionSimple, Handle>))]
public readonly unsafe struct CharacterVsCharacterCollisionSimple : IDisposable, IInteropHandle<CharacterVsCharacterCollisionSimple.Handle, CharacterVsCharacterCollisionSimple>
{
    /// <summary>
    /// Creates a new instance of Jolt.CharacterVsCharacterCollisionSimple.
    /// </summary>
    public static CharacterVsCharacterCollisionSimple Create()
    {
        // The returned handle owns a native object and must be released with Dispose exactly once.
        return Jolt.PInvoke.CharacterVsCharacterCollisionSimple_Create();
    }

    /// <summary>
    /// Add character to array of characters inside this object.
    /// You can also add the same character to multiple different CharacterVsCharacterCollision objects.
    /// </summary>
    public void Add(CharacterVirtual character)
    {
        // The same character may be registered in several collision objects. Whether adding it
        // twice here is deduplicated is left to the native side.
        Jolt.PInvoke.CharacterVsCharacterCollisionSimple_Add(this, character);
    }

    /// <summary>
    /// Remove character from array of characters inside this object.
    /// </summary>
    public void Remove(CharacterVirtual character)
    {
        // Characters should be removed before they are destroyed so the native array holds no
        // stale entries.
        Jolt.PInvoke.CharacterVsCharacterCollisionSimple_Remove(this, character);
    }

    /// <summary>
    /// Collide a character against another character.
    /// The system will pass all contact points to your callback. The points are returned in world space,
    /// while all collision check happen in relative space to the center of mass of character on the other side.
    /// The baseOffset allows testing the collision at a different position than the character is currently located which can be useful for prediction.
    /// </summary>
    public uint CollideCharacter(CharacterVirtual character, in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, Span<CollideShapeResult> results, out uint totalHits)
    {
        // Reuses the base handle implementation by reinterpreting this handle's pointer. No new
        // native object is created.
        return ((CharacterVsCharacterCollision)this).CollideCharacter(character, centerOfMassTransform, collideShapeSettings, baseOffset, results, out totalHits);
    }

    /// <summary>
    /// Collide a character against another character.
    /// The system will pass all contact points to your callback. The points are returned in world space,
    /// while all collision check happen in relative space to the center of mass of character on the other side.
    /// The baseOffset allows testing the collision at a different position than the character is currently located which can be useful for prediction.
    /// </summary>
    public bool CollideCharacterClosest(CharacterVirtual character, in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, out CollideShapeResult result)
    {
        // This works through the same pointer reinterpretation as CollideCharacter, so the base
        // closest-hit query runs on this object.
        return ((CharacterVsCharacterCollision)this).CollideCharacterClosest(character, centerOfMassTransform, collideShapeSettings, baseOffset, out result);
    }

    /// <summary>
    /// Cast a character against another character.
    /// The system will pass all shapecast hits to your callback. The fractions are relative to the direction vector and can thus be > 1.
    /// </summary>
    public uint CastCharacter(CharacterVirtual character, in float4x4 centerOfMassTransform, float3 direction, ShapeCastSettings shapeCastSettings, float3 baseOffset, Span<ShapeCastResult> results, out uint totalHits)
    {
        // This forwards to the base cast, which also clamps the returned count to the span length.
        return ((CharacterVsCharacterCollision)this).CastCharacter(character, centerOfMassTransform, direction, shapeCastSettings, baseOffset, results, out totalHits);
    }

    /// <summary>
    /// Cast a character against another character.
    /// The system will pass all shapecast hits to your callback. The fractions are relative to the direction vector and can thus be > 1.
    /// </summary>
    public bool CastCharacterClosest(CharacterVirtual character, in float4x4 centerOfMassTransform, float3 direction, ShapeCastSettings shapeCastSettings, float3 baseOffset, out ShapeCastResult result)
    {
        // This is the closest-hit cast, run through the reinterpreted base handle.
        return ((CharacterVsCharacterCollision)this).CastCharacterClosest(character, centerOfMassTransform, direction, shapeCastSettings, baseOffset, out result);
    }

    /// <summary>
    /// Get an array of characters registered with this object
    /// </summary>
    [return: Fixed]
    public ReadOnlySpan<CharacterVirtual> GetCharacters()
    {
        // The native call fills a view over its own internal array. Nothing is copied.
        Jolt.PInvoke.CharacterVsCharacterCollisionSimple_GetCharacters(this, out NativeSpanView temp);
        // The span aliases native memory and stays valid only until the character list changes or
        // the object is disposed. checked throws OverflowException if the count exceeds
        // int.MaxValue.
        return new ReadOnlySpan<CharacterVirtual>((void*)temp.Data, checked((int)temp.Count));
    }

    /// <summary>
    /// Converts a value of type <see cref="CharacterVsCharacterCollisionSimple"/> to <see cref="CharacterVsCharacterCollision"/>.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>A instance of the destination type.</returns>
    public static implicit operator CharacterVsCharacterCollision(CharacterVsCharacterCollisionSimple value)
    {
        // A bit cast is valid because both structs hold only a single pointer-sized handle of
        // identical layout.
        return Unsafe.BitCast<CharacterVsCharacterCollisionSimple, CharacterVsCharacterCollision>(value);
    }

    /// <summary>
    /// Destroys the object.
    /// </summary>
    public void Dispose()
    {
        // This frees the native object. Later calls through any copy of this struct use a dangling
        // pointer, because copies share the same address.
        Jolt.PInvoke.CharacterVsCharacterCollisionSimple_Destroy(this);
    }

    /// <summary>
    /// Interop handle for Jolt.CharacterVsCharacterCollisionSimple.Handle.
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
        /// Handles compare equal only when they hold the same native address.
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
            // The hash uses the pointer value only, matching Equals.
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
        // A zero check only. It cannot detect that the object was already disposed.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Creates a instance with the specified value.
    /// </summary>
    public static implicit operator CharacterVsCharacterCollisionSimple(void* ptr)
    {
        // Wraps an existing pointer. Ownership of the native object is not taken or checked.
        return new CharacterVsCharacterCollisionSimple { Pointer = new Handle((nint)ptr) };
    }
}
