using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Core;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

/// <summary>
/// Simple implementation of a MaterialID to PhysicsMaterial lookup table.
/// Care needs to be taken when passing IDs to shapes as the set of IDs is limited by Shape::EMaterial::Unknown.
/// </summary>
[InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<MaterialToIDMap, MaterialToIDMap.Handle>))]
public readonly struct MaterialToIDMap :
    IInteropHandle<MaterialToIDMap.Handle, MaterialToIDMap>,
    IDisposable,
    INullable
{
    /// <summary>
    /// The caller owns the map and must Dispose it once.
    /// </summary>
    public static MaterialToIDMap Create()
    {
        return global::Ellatix.JoltApi.Jolt.PInvoke.MaterialToIDMapCreate();
    }

    /// <summary>
    /// The amount of materials in the mapping.
    /// </summary>
    public uint GetCount()
    {
        return global::Ellatix.JoltApi.Jolt.PInvoke.MaterialToIDMapGetCount(this);
    }

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <inheritdoc />
    public void Dispose()
    {
        // Frees native memory while Pointer keeps its value; every copy of this struct is then
        // invalid.
        global::Ellatix.JoltApi.Jolt.PInvoke.MaterialToIDMapDestroy(this);
    }

    /// <inheritdoc />
    public static unsafe implicit operator MaterialToIDMap(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Single pointer-sized field, so the handle marshals as a plain native pointer.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    public record struct Handle(nint Value);
}
