/*
 * Holds a pointer-sized handle to a native map that Create makes, GetCount queries and Dispose
 * releases, each through a direct call into Jolt.PInvoke with no managed state beyond Pointer.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IDToShapeMap, IDToShapeMap.Handle>))]
public readonly struct IDToShapeMap : IDisposable, IInteropHandle<IDToShapeMap.Handle, IDToShapeMap>, INullable
{
    public static IDToShapeMap Create()
    {
        return Jolt.PInvoke.IDToShapeMapCreate();
    }

    public uint GetCount()
    {
        return Jolt.PInvoke.IDToShapeMapGetCount(this);
    }

    public void Dispose()
    {
        Jolt.PInvoke.IDToShapeMapDestroy(this);
    }

    /// <summary>
    /// Unmanaged memory handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator IDToShapeMap(void* ptr)
    {
        // The void* converts to nint unchanged, so a null pointer yields a struct whose IsNull
        // returns true.
        return new IDToShapeMap { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
