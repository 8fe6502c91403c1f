/*
 * Handle to a native sub-shape ID builder. Create obtains it from native code, PushID returns a
 * creator from native code, the getters read the ID and bit count, and Dispose passes the handle
 * to the native destroy function.
 */
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[NativeMarshalling(typeof(InteropHandleMarshaller<SubShapeIDCreator, Handle>))]
[InteropHandle]
public readonly partial struct SubShapeIDCreator : IDisposable, IInteropHandle<SubShapeIDCreator.Handle, SubShapeIDCreator>, INullable
{
    public static SubShapeIDCreator Create()
    {
        return PInvoke.SubShapeIDCreator_Create();
    }

    /// <summary>
    /// This struct is readonly and its Pointer cannot change, so the result of a push reaches the
    /// caller only through the returned creator.
    /// </summary>
    public SubShapeIDCreator PushID(uint value, uint bits)
    {
        return PInvoke.SubShapeIDCreator_PushID(this, value, bits);
    }

    public uint GetID()
    {
        return PInvoke.SubShapeIDCreator_GetID(this);
    }

    public uint GetNumBitsWritten()
    {
        return PInvoke.SubShapeIDCreator_GetNumBitsWritten(this);
    }

    public void Dispose()
    {
        PInvoke.SubShapeIDCreator_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SubShapeIDCreator(void* ptr) => new SubShapeIDCreator { Pointer = new Handle((nint)ptr) };
}
