/*
 * Wraps a native shape-functions pointer as a value handle, with every operation forwarded to
 * Jolt.PInvoke. Create and Get return handles, and GetColor and Dispose pass this struct back to
 * native code, which marshals it through its Handle.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ShapeFunctions, ShapeFunctions.Handle>))]
public readonly struct ShapeFunctions : IDisposable, IInteropHandle<ShapeFunctions.Handle, ShapeFunctions>, INullable
{
    public static ShapeFunctions Create()
    {
        return Jolt.PInvoke.ShapeFunctions_Create();
    }

    public static ShapeFunctions Get(ShapeSubType subType)
    {
        return Jolt.PInvoke.ShapeFunctions_Get(subType);
    }

    public uint GetColor()
    {
        return Jolt.PInvoke.ShapeFunctions_GetColor(this);
    }

    public void Dispose()
    {
        Jolt.PInvoke.ShapeFunctions_Destroy(this);
    }

    /// <summary>
    /// Holds the raw native address and is required, so every instance starts with one; a value of
    /// zero marks a null handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator ShapeFunctions(void* ptr)
    {
        return new ShapeFunctions { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
