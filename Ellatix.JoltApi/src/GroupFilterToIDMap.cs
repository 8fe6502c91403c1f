/*
 * Wraps a native group-filter-to-ID map that is created, queried for its entry count and destroyed
 * directly, with no reference counting. Dispose therefore frees the native object for every copy
 * of the handle.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GroupFilterToIDMap, GroupFilterToIDMap.Handle>))]
public readonly struct GroupFilterToIDMap : IDisposable, IInteropHandle<GroupFilterToIDMap.Handle, GroupFilterToIDMap>, INullable
{
    public static GroupFilterToIDMap Create()
    {
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterToIDMapCreate());
    }

    public uint GetCount()
    {
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterToIDMapGetCount(this));
    }

    public void Dispose()
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterToIDMapDestroy(this);
    }

    public required Handle Pointer { get; init; }

    /// <summary>
    /// Zero is the only value treated as null.
    /// </summary>
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator GroupFilterToIDMap(void* ptr)
    {
        return new GroupFilterToIDMap { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
