/*
 * Wraps a native shared-settings-to-ID map behind a value handle. Create allocates it through
 * Jolt.PInvoke, GetCount asks native code for its number of entries, and Dispose destroys it.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SharedSettingsToIDMap, SharedSettingsToIDMap.Handle>))]
public readonly struct SharedSettingsToIDMap : IDisposable, IInteropHandle<SharedSettingsToIDMap.Handle, SharedSettingsToIDMap>, INullable
{
    public static SharedSettingsToIDMap Create()
    {
        return Jolt.PInvoke.SharedSettingsToIDMapCreate();
    }

    public uint GetCount()
    {
        return Jolt.PInvoke.SharedSettingsToIDMapGetCount(this);
    }

    public void Dispose()
    {
        Jolt.PInvoke.SharedSettingsToIDMapDestroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps the raw pointer as is, with no validation; a null pointer gives a handle for which
    /// IsNull returns true.
    /// </summary>
    public static unsafe implicit operator SharedSettingsToIDMap(void* ptr)
    {
        return new SharedSettingsToIDMap { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
