/*
 * Exposes a reference-counted native group filter. Type queries (GetRTTI, CastTo), the collision
 * test between two collision groups, and binary save and restore each forward this handle to a
 * native call. Lifetime follows AddRef and Release rather than a destroy call, and Dispose gives
 * up one reference.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GroupFilter, GroupFilter.Handle>))]
public readonly struct GroupFilter : IDisposable, IInteropHandle<GroupFilter.Handle, GroupFilter>, INullable
{
    public RTTI GetRTTI()
    {
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_GetRTTI(this));
    }

    public unsafe Ptr CastTo(RTTI rtti)
    {
        // The native result comes back as an untyped Ptr, which the caller must interpret
        // according to the requested RTTI.
        return ((Ptr)global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_CastTo(this, rtti));
    }

    public bool CanCollide(CollisionGroup group1, CollisionGroup group2)
    {
        return ((bool)global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_CanCollide(this, group1, group2));
    }

    public void SaveBinaryState(StreamOut stream)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_SaveBinaryState(this, stream);
    }

    public static GroupFilter RestoreFromBinaryState(StreamIn stream)
    {
        GroupFilter _returnValue = (global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_RestoreFromBinaryState(stream));
        // A null handle from the native restore is treated as failure and becomes an exception
        // built from the last native error, so this method never returns a null filter.
        if (_returnValue.IsNull())
        {
            throw JoltException.FromLastError();
        }

        return (_returnValue);
    }

    public void AddRef()
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_AddRef(this);
    }

    public void Release()
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_Release(this);
    }

    public uint GetRefCount()
    {
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilter_GetRefCount(this));
    }

    public void Dispose()
    {
        // Skipping null handles makes disposing a default struct harmless. A live handle drops one
        // reference, so each Dispose must match a reference the caller actually holds.
        if (IsNull())
        {
            return;
        }
        Release();
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator GroupFilter(void* ptr)
    {
        return new GroupFilter { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
