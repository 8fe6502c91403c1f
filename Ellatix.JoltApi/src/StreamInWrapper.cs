/*
 * Wraps a native stream-in wrapper pointer and reads from it either through its own native
 * byte-read function or by viewing the same handle as a StreamIn. Only the nuint ReadBytes
 * overload calls a StreamInWrapper-specific native function. The ByteSize ReadBytes overload, the
 * Read overloads and the state queries bit-cast the handle to StreamIn and call StreamIn's native
 * functions. As with StreamIn, there is no disposal, so the wrapper never releases the native
 * object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StreamInWrapper, Handle>))]
public readonly struct StreamInWrapper : IInteropHandle<StreamInWrapper.Handle, StreamInWrapper>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.StreamInWrapper_ReadBytes(Ellatix.JoltApi.StreamInWrapper,System.Void*,nuint)"/>
    public unsafe void ReadBytes(Ptr data, nuint numBytes)
    {
        // This nuint overload goes to StreamInWrapper_ReadBytes, while the ByteSize overload below
        // is routed to StreamIn_ReadBytes. The argument type a caller passes therefore decides
        // which native function runs.
        Jolt.PInvoke.StreamInWrapper_ReadBytes(this, (void*)data, numBytes);
    }

    /// <inheritdoc cref="StreamIn.IsEOF()"/>
    public new bool IsEOF() => ((StreamIn)this).IsEOF();

    /// <inheritdoc cref="StreamIn.IsFailed()"/>
    public new bool IsFailed() => ((StreamIn)this).IsFailed();

    /// <summary>
    ///     Converts to <see cref="StreamIn"/>.
    /// </summary>
    public static implicit operator StreamIn(StreamInWrapper value) => Unsafe.BitCast<StreamInWrapper, StreamIn>(value);

    /// <inheritdoc cref="StreamIn.ReadBytes(Ellatix.Pointers.Ptr,Ellatix.Numerics.ByteSize)" />
    public new void ReadBytes(Ptr data, ByteSize numBytes) => ((StreamIn)this).ReadBytes(data, numBytes);

    /// <inheritdoc cref="StreamIn.Read(out Ellatix.Numerics.float3)" />
    public new void Read(out float3 vec) => ((StreamIn)this).Read(out vec);

    /// <inheritdoc cref="StreamIn.Read(out Ellatix.Numerics.double3)" />
    public new void Read(out double3 vec) => ((StreamIn)this).Read(out vec);

    /// <inheritdoc cref="StreamIn.Read(out Ellatix.Numerics.double4x4)" />
    public new void Read(out double4x4 vec) => ((StreamIn)this).Read(out vec);

    /// <summary>
    /// Address zero means null. The StreamIn conversion keeps the same bits, so a null wrapper
    /// becomes a null StreamIn.
    /// </summary>
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    ///     Wraps a native pointer as a <see cref="StreamInWrapper"/>.
    /// </summary>
    public static unsafe implicit operator StreamInWrapper(void* ptr) => new StreamInWrapper { Pointer = new Handle((nint)ptr) };

    /// <summary>
    ///     A pointer wrapper for <see cref="StreamInWrapper"/>.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        /// <inheritdoc cref="StreamInWrapper"/>
        public nint Value { readonly get; set; } = Value;

        /// <inheritdoc/>
        public override readonly string ToString()
        {
            // Same format as the other handles: an address of 4096 renders as "Handle { Value =
            // 4096 }".
            var builder = new System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Always returns true, so the space before the closing brace is always written.
        /// </summary>
        private readonly bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        /// <inheritdoc/>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        /// <inheritdoc/>
        public override readonly int GetHashCode() => System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);

        /// <inheritdoc/>
        public override readonly bool Equals(object? obj) => obj is Handle h && Equals(h);

        /// <inheritdoc/>
        public readonly bool Equals(Handle other) => System.Collections.Generic.EqualityComparer<nint>.Default.Equals(Value, other.Value);

        /// <inheritdoc cref="Handle(nint)"/>
        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
