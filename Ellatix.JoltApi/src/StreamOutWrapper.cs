/*
 * Handle for a native stream wrapper that reuses StreamOut's calls. It bit-casts itself to
 * StreamOut and forwards there, which works because both structs hold only one Handle of nint.
 */
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[NativeMarshalling(typeof(InteropHandleMarshaller<StreamOutWrapper, Handle>))]
[InteropHandle]
public readonly partial struct StreamOutWrapper : IInteropHandle<StreamOutWrapper.Handle, StreamOutWrapper>, INullable
{
    /// <summary>
    /// This nuint overload calls the wrapper's own native write, while the ByteSize overload below
    /// goes through StreamOut's native write instead.
    /// </summary>
    public unsafe void WriteBytes(Ptr data, nuint numBytes)
    {
        PInvoke.StreamOutWrapper_WriteBytes(this, (void*)data, numBytes);
    }

    public new bool IsFailed()
    {
        return ((StreamOut)this).IsFailed();
    }

    public static implicit operator StreamOut(StreamOutWrapper value)
    {
        return Unsafe.BitCast<StreamOutWrapper, StreamOut>(value);
    }

    public void WriteBytes(Ptr data, ByteSize numBytes)
    {
        ((StreamOut)this).WriteBytes(data, numBytes);
    }

    public void Write(float3 vec)
    {
        ((StreamOut)this).Write(vec);
    }

    public void Write(double3 vec)
    {
        ((StreamOut)this).Write(vec);
    }

    public void Write(in double4x4 vec)
    {
        ((StreamOut)this).Write(in vec);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps the raw pointer unchecked; a null pointer gives a handle whose IsNull returns true.
    /// </summary>
    public static unsafe implicit operator StreamOutWrapper(void* ptr) => new StreamOutWrapper { Pointer = new Handle((nint)ptr) };
}
