/*
 * Wraps native convex shape settings in a pointer-sized handle struct. Density and material go
 * through their own native calls, while everything else is forwarded to ShapeSettings after a
 * bit-reinterpreting conversion.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConvexShapeSettings, ConvexShapeSettings.Handle>))]
public readonly struct ConvexShapeSettings : IDisposable, IInteropHandle<ConvexShapeSettings.Handle, ConvexShapeSettings>, INullable
{
    public RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();

    public Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);

    /// <summary>
    /// These four accessors call native code directly; ConvexHullShapeSettings reaches them by
    /// converting to this type.
    /// </summary>
    public void SetDensity(float density) => PInvoke.ConvexShapeSettings_SetDensity(this, density);

    public PhysicsMaterial GetMaterial() => PInvoke.ConvexShapeSettings_GetMaterial(this);

    public void SetMaterial(PhysicsMaterial value) => PInvoke.ConvexShapeSettings_SetMaterial(this, value);

    public float GetDensity() => PInvoke.ConvexShapeSettings_GetDensity(this);

    public void AddRef() => ((ShapeSettings)this).AddRef();
    public void Release() => ((ShapeSettings)this).Release();
    public uint GetRefCount() => ((ShapeSettings)this).GetRefCount();

    /// <summary>
    /// Shares the pointer without changing the reference count.
    /// </summary>
    public static implicit operator ShapeSettings(ConvexShapeSettings value)
        => Unsafe.BitCast<ConvexShapeSettings, ShapeSettings>(value);

    /// <summary>
    /// Releases one reference per call on a non-null handle, and the pointer stays as it was.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        Release();
    }

    public Shape CreateShape() => ((ShapeSettings)this).CreateShape();

    public void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();

    public ulong GetUserData() => ((ShapeSettings)this).GetUserData();

    public void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ConvexShapeSettings(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    public record struct Handle(nint Value);
}
