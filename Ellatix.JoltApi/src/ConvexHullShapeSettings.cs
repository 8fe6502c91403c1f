/*
 * Wraps a native convex hull shape settings object in a struct whose only state is a pointer-sized
 * Handle. Hull-specific operations (creating from points, reading and writing the point list,
 * convex radius, its error bound and hull tolerance) call their own native entry points. Density,
 * material, user data, reference counting and shape creation work differently: the handle is
 * reinterpreted as ConvexShapeSettings or ShapeSettings and those wrappers do the work, so the
 * code behind them is shared. Dispose releases the reference a non-null handle stands for.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConvexHullShapeSettings, ConvexHullShapeSettings.Handle>))]
public readonly struct ConvexHullShapeSettings : IDisposable, IInteropHandle<ConvexHullShapeSettings.Handle, ConvexHullShapeSettings>, INullable
{
    /// <summary>
    /// Pins the points only for the duration of the native call and passes their count as nuint. An
    /// empty span gives a null pointer with length 0.
    /// </summary>
    public static unsafe ConvexHullShapeSettings Create(ReadOnlySpan<float3> points, float convexRadius = 0.05f, PhysicsMaterial material = default)
    {
        fixed (float3* points_ = &points.GetPinnableReference())
            return PInvoke.ConvexHullShapeSettings_Create(points_, (nuint)points.Length, convexRadius, material);
    }

    public static ConvexHullShapeSettings Create()
    {
        return PInvoke.ConvexHullShapeSettings_Create_2();
    }

    public RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();

    public Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);

    public Shape CreateShape() => ((ShapeSettings)this).CreateShape();

    /// <summary>
    /// Passes the native call's return value straight to NativeArray's constructor, so nothing is
    /// copied on this side.
    /// </summary>
    public NativeArray<float3> GetPoints()
    {
        return new NativeArray<float3>(PInvoke.ConvexHullShapeSettings_GetPoints(this));
    }

    /// <summary>
    /// Uses the same pinning as Create, so the pointer is valid only until the native call returns.
    /// </summary>
    public unsafe void SetPoints(ReadOnlySpan<float3> value)
    {
        fixed (float3* value_ = &value.GetPinnableReference())
            PInvoke.ConvexHullShapeSettings_SetPoints(this, value_, (nuint)value.Length);
    }

    public float GetMaxConvexRadius()
    {
        return PInvoke.ConvexHullShapeSettings_GetMaxConvexRadius(this);
    }

    public void SetMaxConvexRadius(float value)
    {
        PInvoke.ConvexHullShapeSettings_SetMaxConvexRadius(this, value);
    }

    public float GetMaxErrorConvexRadius()
    {
        return PInvoke.ConvexHullShapeSettings_GetMaxErrorConvexRadius(this);
    }

    public void SetMaxErrorConvexRadius(float value)
    {
        PInvoke.ConvexHullShapeSettings_SetMaxErrorConvexRadius(this, value);
    }

    public float GetHullTolerance()
    {
        return PInvoke.ConvexHullShapeSettings_GetHullTolerance(this);
    }

    public void SetHullTolerance(float value)
    {
        PInvoke.ConvexHullShapeSettings_SetHullTolerance(this, value);
    }

    public void AddRef() => ((ShapeSettings)this).AddRef();
    public void Release() => ((ShapeSettings)this).Release();
    public uint GetRefCount() => ((ShapeSettings)this).GetRefCount();

    /// <summary>
    /// BitCast reinterprets the single Handle field, so the converted value points at the same
    /// native object. The reference count is left unchanged, so both views share one reference.
    /// </summary>
    public static implicit operator ConvexShapeSettings(ConvexHullShapeSettings value)
        => Unsafe.BitCast<ConvexHullShapeSettings, ConvexShapeSettings>(value);

    public static implicit operator ShapeSettings(ConvexHullShapeSettings value)
        => Unsafe.BitCast<ConvexHullShapeSettings, ShapeSettings>(value);

    /// <summary>
    /// A null handle is skipped; otherwise one reference is dropped. The readonly struct keeps its
    /// pointer, so each further Dispose, on this value or on any copy, drops another reference.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        Release();
    }

    public void SetDensity(float density) => ((ConvexShapeSettings)this).SetDensity(density);

    public PhysicsMaterial GetMaterial() => ((ConvexShapeSettings)this).GetMaterial();

    public void SetMaterial(PhysicsMaterial value) => ((ConvexShapeSettings)this).SetMaterial(value);

    public float GetDensity() => ((ConvexShapeSettings)this).GetDensity();

    public void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();

    public ulong GetUserData() => ((ShapeSettings)this).GetUserData();

    public void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);

    /// <summary>
    /// Must be set when the struct is built. A default instance holds 0 and reports IsNull.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw native pointer without adding a reference. A null pointer yields a handle whose
    /// IsNull is true.
    /// </summary>
    public static unsafe implicit operator ConvexHullShapeSettings(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    public record struct Handle(nint Value);
}
