/*
 * Wraps a native shape-to-ID map behind a value handle: Create obtains one through Jolt.PInvoke,
 * GetCount reads its entry count, and Dispose destroys it.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ShapeToIDMap, ShapeToIDMap.Handle>))]
public readonly struct ShapeToIDMap : IDisposable, IInteropHandle<ShapeToIDMap.Handle, ShapeToIDMap>, INullable
{
    public static ShapeToIDMap Create()
    {
        return Jolt.PInvoke.ShapeToIDMapCreate();
    }

    public uint GetCount()
    {
        return Jolt.PInvoke.ShapeToIDMapGetCount(this);
    }

    public void Dispose()
    {
        // Every copy of this struct holds the same address, so calling Dispose on any one copy
        // destroys the map for all of them.
        Jolt.PInvoke.ShapeToIDMapDestroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator ShapeToIDMap(void* ptr)
    {
        return new ShapeToIDMap { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
