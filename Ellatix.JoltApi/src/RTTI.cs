/*
 * Wraps a native runtime type-information handle. Each query (name, size, abstractness, hash, base
 * classes, kind-of tests) and each object operation (create, destruct, cast, add base) passes this
 * handle to a matching PInvoke entry point and returns its result unchanged. The one exception is
 * a missing base class, which becomes an exception. The struct holds only the handle, so every
 * copy refers to the same native type record, and nothing here frees it.
 */
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RTTI, Handle>))]
public readonly partial struct RTTI : IInteropHandle<RTTI.Handle, RTTI>, INullable
{
    /// <summary>
    /// Fixes a 16-byte layout with the type handle at byte 0 and the int Offset at byte 8, leaving
    /// the last four bytes unused.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct BaseClass
    {
        [FieldOffset(0)] public RTTI RTTI;
        [FieldOffset(8)] public int Offset;
    }
    
    public unsafe RefString8 GetName()
    {
        return (RefString8)(Ptr<byte>)PInvoke.RTTI_GetName(this);
    }
    
    public int GetSize()
    {
        return PInvoke.RTTI_GetSize(this);
    }
    
    public bool IsAbstract()
    {
        return PInvoke.RTTI_IsAbstract(this);
    }
    
    public int GetBaseClassCount()
    {
        return PInvoke.RTTI_GetBaseClassCount(this);
    }
    
    public RTTI GetBaseClass(int idx)
    {
        // The native call reports through exists whether idx named a base class. A zero flag means
        // result is not usable, so an exception is thrown instead of returning it. For example,
        // idx equal to GetBaseClassCount() takes that path.
        var result = PInvoke.RTTI_GetBaseClass(this, idx, out var exists);

        if (exists == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(idx), idx, "Expected an index below the number of base classes.");
        }
        
        return result;
    }
    
    public uint GetHash()
    {
        return PInvoke.RTTI_GetHash(this);
    }
    
    public Ptr CreateObject()
    {
        return PInvoke.RTTI_CreateObject(this);
    }
    
    public void DestructObject(Ptr @object)
    {
        PInvoke.RTTI_DestructObject(this, @object);
    }
    
    public void AddBaseClass(RTTI rtti, int offset)
    {
        PInvoke.RTTI_AddBaseClass(this, rtti, offset);
    }

    public bool IsKindOf(RTTI rtti)
    {
        return PInvoke.RTTI_IsKindOf(this, rtti);
    }
    
    public Ptr CastTo(Ptr @object, RTTI rtti)
    {
        return PInvoke.RTTI_CastTo(this, @object, rtti);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero handle, including the one in default(RTTI), counts as null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator RTTI(void* ptr) => new RTTI { Pointer = new Handle((nint)ptr) };
}
