/*
 * Gives managed code a value-type handle to a native map. Create returns a new one from
 * Jolt.PInvoke, GetCount reports its count as a uint, and Dispose hands the same handle to the
 * native destroy call.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IDToSharedSettingsMap, IDToSharedSettingsMap.Handle>))]
public readonly struct IDToSharedSettingsMap : IDisposable, IInteropHandle<IDToSharedSettingsMap.Handle, IDToSharedSettingsMap>, INullable
{
    public static IDToSharedSettingsMap Create()
    {
        return Jolt.PInvoke.IDToSharedSettingsMapCreate();
    }

    public uint GetCount()
    {
        return Jolt.PInvoke.IDToSharedSettingsMapGetCount(this);
    }

    public void Dispose()
    {
        // Copies of this struct share the same Pointer, so Dispose on one copy leaves the others
        // holding that same value.
        Jolt.PInvoke.IDToSharedSettingsMapDestroy(this);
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

    public static unsafe implicit operator IDToSharedSettingsMap(void* ptr)
    {
        return new IDToSharedSettingsMap { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
