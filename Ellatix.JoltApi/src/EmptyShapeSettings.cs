/*
 * Wraps native, reference-counted settings for an empty shape. Most members convert the handle to
 * ShapeSettings and forward to that wrapper; only the constructors and the center-of-mass getter
 * and setter call native functions specific to empty-shape settings. Dispose releases one
 * reference instead of destroying the object.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using float3 = Ellatix.Numerics.float3;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<EmptyShapeSettings, EmptyShapeSettings.Handle>))]
public readonly unsafe partial struct EmptyShapeSettings : IDisposable, IInteropHandle<EmptyShapeSettings.Handle, EmptyShapeSettings>, INullable
{
    /// <summary>
    /// Default constructor
    /// </summary>
    public static EmptyShapeSettings Create()
    {
        return Jolt.PInvoke.EmptyShapeSettings_Create();
    }

    /// <summary>
    /// Constructor for an empty shape with its center of mass `inCenter`
    /// </summary>
    public static EmptyShapeSettings Create(float3 centerOfMass)
    {
        return Jolt.PInvoke.EmptyShapeSettings_Create_2(centerOfMass);
    }

    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    public Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    public Shape CreateShape()
    {
        // Returns the base wrapper's result as is; EmptyShape.Create(settings) differs by throwing
        // the last Jolt error when the native result is null.
        return ((ShapeSettings)this).CreateShape();
    }

    public float3 GetCenterOfMass()
    {
        return Jolt.PInvoke.EmptyShapeSettings_GetCenterOfMass(this);
    }

    public void SetCenterOfMass(float3 value)
    {
        Jolt.PInvoke.EmptyShapeSettings_SetCenterOfMass(this, value);
    }

    public void AddRef()
    {
        ((ShapeSettings)this).AddRef();
    }

    public void Release()
    {
        ((ShapeSettings)this).Release();
    }

    public uint GetRefCount()
    {
        return ((ShapeSettings)this).GetRefCount();
    }

    public static implicit operator ShapeSettings(EmptyShapeSettings value)
    {
        // Unsafe.BitCast reinterprets the struct's bytes, so the resulting ShapeSettings carries
        // the same native pointer; it requires both structs to be the same size.
        return Unsafe.BitCast<EmptyShapeSettings, ShapeSettings>(value);
    }

    public void Dispose()
    {
        // A null handle, such as one from default, is skipped, so Dispose on it makes no native
        // call.
        if (IsNull())
        {
            return;
        }
        Release();
    }

    public void ClearCachedResult()
    {
        ((ShapeSettings)this).ClearCachedResult();
    }

    public ulong GetUserData()
    {
        return ((ShapeSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((ShapeSettings)this).SetUserData(value);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator EmptyShapeSettings(void* ptr) => new EmptyShapeSettings { Pointer = new Handle((nint)ptr) };
}
