/*
 * Wraps a native map object behind one pointer-sized handle. Create gets one from Jolt.PInvoke,
 * and GetCount and Dispose pass the struct itself back to the native side. Every copy of the
 * struct holds the same Pointer value.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IDToMaterialMap, IDToMaterialMap.Handle>))]
public readonly struct IDToMaterialMap : IDisposable, IInteropHandle<IDToMaterialMap.Handle, IDToMaterialMap>, INullable
{
    public static IDToMaterialMap Create()
    {
        return Jolt.PInvoke.IDToMaterialMapCreate();
    }

    public uint GetCount()
    {
        return Jolt.PInvoke.IDToMaterialMapGetCount(this);
    }

    public void Dispose()
    {
        Jolt.PInvoke.IDToMaterialMapDestroy(this);
    }

    /// <summary>
    /// Unmanaged memory handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        // A default-initialized struct has Pointer.Value 0, so it reports null here.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator IDToMaterialMap(void* ptr)
    {
        return new IDToMaterialMap { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
