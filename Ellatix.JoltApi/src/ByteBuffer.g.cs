using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ByteBuffer, ByteBuffer.Handle>))]
public readonly struct ByteBuffer : System.IDisposable, IInteropHandle<ByteBuffer.Handle, ByteBuffer>, INullable
{
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator ByteBuffer(void* ptr) => new ByteBuffer { Pointer = new Handle((nint)ptr) };

    public static ByteBuffer Create()
    {
        return PInvoke.ByteBuffer_Create();
    }

    public nuint Align(ByteSize size)
    {
        return PInvoke.ByteBuffer_Align(this, size);
    }

    public void Dispose()
    {
        PInvoke.ByteBuffer_Destroy(this);
    }
}
