/*
 * Wraps a native output stream as a pointer-only handle; each method passes the struct to the
 * matching PInvoke function, so every copy refers to the same native stream.
 */
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[NativeMarshalling(typeof(InteropHandleMarshaller<StreamOut, Handle>))]
[InteropHandle]
public readonly partial struct StreamOut : IInteropHandle<StreamOut.Handle, StreamOut>, INullable
{
    /// <summary>
    /// Converts Ptr and ByteSize through their explicit casts into the raw pointer and length that
    /// the native write takes.
    /// </summary>
    public unsafe void WriteBytes(Ptr data, ByteSize numBytes)
    {
        PInvoke.StreamOut_WriteBytes(this, (void*)data, (nuint)numBytes);
    }

    public bool IsFailed()
    {
        return PInvoke.StreamOut_IsFailed(this);
    }

    public void Write(float3 vec)
    {
        PInvoke.StreamOut_Write(this, vec);
    }

    public void Write(double3 vec)
    {
        PInvoke.StreamOut_Write_2(this, vec);
    }

    public void Write(in double4x4 vec)
    {
        PInvoke.StreamOut_Write_3(this, in vec);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator StreamOut(void* ptr) => new StreamOut { Pointer = new Handle((nint)ptr) };
}
