/*
 * Wraps a native broad-phase layer filter in a value struct that holds one handle. Create obtains
 * the native object, ShouldCollide asks it about one layer value, and Dispose passes the handle to
 * the native destroy call. The nested Handle type lets the raw pointer value be compared, hashed
 * and printed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseLayerFilter, BroadPhaseLayerFilter.Handle>))]
public readonly struct BroadPhaseLayerFilter : IDisposable, IInteropHandle<BroadPhaseLayerFilter.Handle, BroadPhaseLayerFilter>, INullable
{
    public static BroadPhaseLayerFilter Create()
    {
        return Jolt.PInvoke.BroadPhaseLayerFilter_Create();
    }

    /// <summary>
    /// The native result is cast to bool; the layer is passed as one byte, so only values 0 to 255
    /// can be expressed.
    /// </summary>
    public bool ShouldCollide(byte layer) => (bool)Jolt.PInvoke.BroadPhaseLayerFilter_ShouldCollide(this, layer);

    /// <summary>
    /// The handle is not cleared, so copies made before disposal keep the same pointer value and
    /// IsNull stays false.
    /// </summary>
    public readonly void Dispose()
    {
        Jolt.PInvoke.BroadPhaseLayerFilter_Destroy(this);
    }

    /// <summary>
    /// Object initializers must set this; a default instance holds 0, which IsNull reports as null.
    /// </summary>
    public required Handle Pointer { get; init; }

    public readonly bool IsNull() => Pointer.Value is 0;

    /// <summary>
    /// Wraps the pointer without checks; a null pointer gives a handle of 0.
    /// </summary>
    public static unsafe implicit operator BroadPhaseLayerFilter(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };

    public struct Handle : IEquatable<Handle>
    {
        public nint Value { get; set; }

        public Handle(nint Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Yields text such as "Handle { Value = 7 }"; PrintMembers always returns true, so the
        /// space before the brace is always written.
        /// </summary>
        public override readonly string ToString()
        {
            StringBuilder builder = new();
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

        public static bool operator !=(Handle left, Handle right) => !left.Equals(right);

        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode() => EqualityComparer<nint>.Default.GetHashCode(Value);

        public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is Handle other && Equals(other);

        /// <summary>
        /// Compares by Value alone, so two handles that wrap the same pointer are equal.
        /// </summary>
        public readonly bool Equals(Handle other) => EqualityComparer<nint>.Default.Equals(Value, other.Value);

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
