/*
 * Wraps a native input stream pointer so binary data can be read through the native stream
 * functions. ReadBytes copies a byte count into caller memory, and the Read overloads fill vectors
 * and matrices. IsEOF and IsFailed report the stream's state after reads. The struct is not
 * IDisposable and has no release call, so nothing here ends the native stream's lifetime.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StreamIn, Handle>))]
public readonly struct StreamIn : IInteropHandle<StreamIn.Handle, StreamIn>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.StreamIn_ReadBytes(Ellatix.JoltApi.StreamIn,System.Void*,nuint)"/>
    public unsafe void ReadBytes(Ptr data, ByteSize numBytes)
    {
        // Ptr is converted to a raw pointer and ByteSize to nuint before the native call, so the
        // buffer behind data must hold at least numBytes bytes.
        Jolt.PInvoke.StreamIn_ReadBytes(this, (void*)data, (nuint)numBytes);
    }

    /// <inheritdoc cref="Jolt.PInvoke.StreamIn_IsEOF(Ellatix.JoltApi.StreamIn)"/>
    public bool IsEOF()
    {
        // Every read method here returns void, so these state queries are the only way shown to
        // learn whether a read hit the end or failed.
        return Jolt.PInvoke.StreamIn_IsEOF(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.StreamIn_IsFailed(Ellatix.JoltApi.StreamIn)"/>
    public bool IsFailed()
    {
        return Jolt.PInvoke.StreamIn_IsFailed(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.StreamIn_Read(Ellatix.JoltApi.StreamIn,System.Single*)"/>
    public void Read(out float3 vec)
    {
        // Each Read overload calls its own native entry point: float3 goes to StreamIn_Read,
        // double3 to StreamIn_Read_2 and double4x4 to StreamIn_Read_3.
        Jolt.PInvoke.StreamIn_Read(this, out vec);
    }

    /// <inheritdoc cref="Jolt.PInvoke.StreamIn_Read_2(Ellatix.JoltApi.StreamIn,System.Double*)"/>
    public void Read(out double3 vec)
    {
        Jolt.PInvoke.StreamIn_Read_2(this, out vec);
    }

    /// <inheritdoc cref="Jolt.PInvoke.StreamIn_Read_3(Ellatix.JoltApi.StreamIn,System.Double*)"/>
    public void Read(out double4x4 vec)
    {
        Jolt.PInvoke.StreamIn_Read_3(this, out vec);
    }

    /// <summary>
    /// Address zero means null, so default(StreamIn) is null.
    /// </summary>
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    ///     Wraps a native pointer as a <see cref="StreamIn"/>.
    /// </summary>
    public static unsafe implicit operator StreamIn(void* ptr) => new StreamIn { Pointer = new Handle((nint)ptr) };

    /// <summary>
    ///     A pointer wrapper for <see cref="StreamIn"/>.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        /// <inheritdoc cref="StreamIn"/>
        public nint Value { readonly get; set; } = Value;

        /// <inheritdoc/>
        public override readonly string ToString()
        {
            // Renders "Handle { Value = <address> }"; an address of 4096 gives "Handle { Value =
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
        /// Always returns true, so ToString always adds the space before "}".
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
