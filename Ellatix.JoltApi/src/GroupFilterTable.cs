/*
 * Wraps a native group filter table that has its own constructor and per-sub-group collision
 * switches. Every member it shares with GroupFilter goes through an implicit conversion that
 * reinterprets the same handle as a GroupFilter. Those calls therefore reach the GroupFilter
 * native entry points with the table's pointer. Lifetime is reference counted in the same way.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GroupFilterTable, GroupFilterTable.Handle>))]
public readonly struct GroupFilterTable : IDisposable, IInteropHandle<GroupFilterTable.Handle, GroupFilterTable>, INullable
{
    /// <summary>
    /// With the default of 0 the native constructor gets no sub-groups; the count is passed on
    /// unchanged.
    /// </summary>
    public static GroupFilterTable Create(uint numSubGroups = 0)
    {
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterTable_Create(numSubGroups));
    }

    public RTTI GetRTTI()
    {
        return (((GroupFilter)this).GetRTTI());
    }

    public Ptr CastTo(RTTI rtti)
    {
        return (((GroupFilter)this).CastTo(rtti));
    }

    public void DisableCollision(uint subGroup1, uint subGroup2)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterTable_DisableCollision(this, subGroup1, subGroup2);
    }

    public void EnableCollision(uint subGroup1, uint subGroup2)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterTable_EnableCollision(this, subGroup1, subGroup2);
    }

    public bool IsCollisionEnabled(uint subGroup1, uint subGroup2)
    {
        return ((bool)global::Ellatix.JoltApi.Jolt.PInvoke.GroupFilterTable_IsCollisionEnabled(this, subGroup1, subGroup2));
    }

    public bool CanCollide(CollisionGroup group1, CollisionGroup group2)
    {
        return (((GroupFilter)this).CanCollide(group1, group2));
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((GroupFilter)this).SaveBinaryState(stream);
    }

    public void AddRef()
    {
        ((GroupFilter)this).AddRef();
    }

    public void Release()
    {
        ((GroupFilter)this).Release();
    }

    public uint GetRefCount()
    {
        return (((GroupFilter)this).GetRefCount());
    }

    public static implicit operator GroupFilter(GroupFilterTable value)
    {
        // BitCast copies the bits of one struct into the other. This works because both structs
        // hold only a Handle wrapping one nint. It would throw if their sizes ever differed.
        return Unsafe.BitCast<GroupFilterTable, GroupFilter>(value);
    }

    public void Dispose()
    {
        // As in GroupFilter, null handles are skipped and a live handle drops a single reference.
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

    public static unsafe implicit operator GroupFilterTable(void* ptr)
    {
        return new GroupFilterTable { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
