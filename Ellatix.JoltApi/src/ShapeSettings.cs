/*
 * Exposes a reference-counted native shape-settings object through a value handle whose methods
 * each forward to Jolt.PInvoke. CreateShape turns the settings into a Shape, and user data and the
 * cached result are read or changed in place. Lifetime goes through AddRef, Release and
 * GetRefCount, and Dispose drops one reference.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ShapeSettings, ShapeSettings.Handle>))]
public readonly struct ShapeSettings : IDisposable, IInteropHandle<ShapeSettings.Handle, ShapeSettings>, INullable
{
    public RTTI GetRTTI()
    {
        return Jolt.PInvoke.ShapeSettings_GetRTTI(this);
    }

    public unsafe Ptr CastTo(RTTI rtti)
    {
        return (Ptr)Jolt.PInvoke.ShapeSettings_CastTo(this, rtti);
    }

    public Shape CreateShape()
    {
        // A zero Shape handle means native creation failed, and the error is turned into a
        // JoltException, so callers never receive a null Shape from this method.
        Shape result = Jolt.PInvoke.ShapeSettings_CreateShape(this);
        if (result.IsNull())
            throw JoltException.FromLastError();
        return result;
    }

    public void ClearCachedResult()
    {
        Jolt.PInvoke.ShapeSettings_ClearCachedResult(this);
    }

    public ulong GetUserData()
    {
        return Jolt.PInvoke.ShapeSettings_GetUserData(this);
    }

    public void SetUserData(ulong value)
    {
        Jolt.PInvoke.ShapeSettings_SetUserData(this, value);
    }

    public void AddRef()
    {
        Jolt.PInvoke.ShapeSettings_AddRef(this);
    }

    public void Release()
    {
        Jolt.PInvoke.ShapeSettings_Release(this);
    }

    public uint GetRefCount()
    {
        return Jolt.PInvoke.ShapeSettings_GetRefCount(this);
    }

    public void Dispose()
    {
        // A default or zeroed handle has nothing to release, so Dispose returns early instead of
        // passing a zero pointer to Release.
        if (IsNull())
            return;

        Release();
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator ShapeSettings(void* ptr)
    {
        return new ShapeSettings { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
