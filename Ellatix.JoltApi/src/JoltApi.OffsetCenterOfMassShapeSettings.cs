namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

/// <summary>
/// Value-type handle over a native OffsetCenterOfMassShapeSettings; copies share one native object,
/// so only one copy should be disposed per reference held.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<OffsetCenterOfMassShapeSettings, OffsetCenterOfMassShapeSettings.Handle>))]
public readonly struct OffsetCenterOfMassShapeSettings : IDisposable, IInteropHandle<OffsetCenterOfMassShapeSettings.Handle, OffsetCenterOfMassShapeSettings>, INullable
{
    /// <summary>
    /// Wraps a shape around the bounds, moving the center of mass of a shape and keeping the same moment of inertia by shifting the shape.
    /// Note that operations like the mass calculations will include the original (unshifted) shape, so this operation is only useful
    /// to fake the shifting of the center of mass if you've already baked in an inertia tensor in the sub shape.
    /// When you get the sub shape, it will be returned without the OffsetCenterOfMassShape, so when you use it to construct a new
    /// OffsetCenterOfMassShape, it will display the same behavior.
    /// </summary>
    public static OffsetCenterOfMassShapeSettings Create()
        => PInvoke.OffsetCenterOfMassShapeSettings_Create();

    /// <summary>
    /// Wraps a shape around the bounds, moving the center of mass of a shape and keeping the same moment of inertia by shifting the shape.
    /// Note that operations like the mass calculations will include the original (unshifted) shape, so this operation is only useful
    /// to fake the shifting of the center of mass if you've already baked in an inertia tensor in the sub shape.
    /// When you get the sub shape, it will be returned without the OffsetCenterOfMassShape, so when you use it to construct a new
    /// OffsetCenterOfMassShape, it will display the same behavior.
    /// </summary>
    public static OffsetCenterOfMassShapeSettings Create(float3 offset, ShapeSettings shape)
        => PInvoke.OffsetCenterOfMassShapeSettings_Create_2(offset, shape);

    /// <summary>
    /// Wraps a shape around the bounds, moving the center of mass of a shape and keeping the same moment of inertia by shifting the shape.
    /// Note that operations like the mass calculations will include the original (unshifted) shape, so this operation is only useful
    /// to fake the shifting of the center of mass if you've already baked in an inertia tensor in the sub shape.
    /// When you get the sub shape, it will be returned without the OffsetCenterOfMassShape, so when you use it to construct a new
    /// OffsetCenterOfMassShape, it will display the same behavior.
    /// </summary>
    public static OffsetCenterOfMassShapeSettings Create(float3 offset, Shape shape)
        => PInvoke.OffsetCenterOfMassShapeSettings_Create_3(offset, shape);
    /// <summary>
    /// Base-class members are reached by reinterpreting the same handle bits as the base wrapper,
    /// so no native call is made for the cast itself.
    /// </summary>
    public RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();
    public Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);
    public Shape CreateShape() => ((ShapeSettings)this).CreateShape();
    /// <summary>
    /// The offset is read from the native settings each time; the wrapper caches nothing.
    /// </summary>
    public float3 GetOffset()
        => PInvoke.OffsetCenterOfMassShapeSettings_GetOffset(this);
    public void SetOffset(float3 value)
        => PInvoke.OffsetCenterOfMassShapeSettings_SetOffset(this, value);
    /// <summary>
    /// AddRef and Release adjust the native reference count; each AddRef needs a matching Release
    /// or Dispose.
    /// </summary>
    public void AddRef() => ((ShapeSettings)this).AddRef();
    public void Release() => ((ShapeSettings)this).Release();
    public uint GetRefCount() => ((ShapeSettings)this).GetRefCount();

    /// <summary>
    /// OffsetCenterOfMassShapeSettings inherits from DecoratedShapeSettings.
    /// </summary>
    public static implicit operator DecoratedShapeSettings(OffsetCenterOfMassShapeSettings value)
        => Unsafe.BitCast<OffsetCenterOfMassShapeSettings, DecoratedShapeSettings>(value);

    /// <summary>
    /// OffsetCenterOfMassShapeSettings inherits from DecoratedShapeSettings.
    /// </summary>
    public static implicit operator ShapeSettings(OffsetCenterOfMassShapeSettings value)
        => Unsafe.BitCast<OffsetCenterOfMassShapeSettings, ShapeSettings>(value);
    /// <summary>
    /// Dispose releases one native reference rather than destroying the object, so settings still
    /// referenced elsewhere stay alive.
    /// </summary>
    public void Dispose()
    {
        // A default or zero handle owns nothing, so disposing it is a no-op instead of a native
        // call on a null pointer.
        if (IsNull())
        {
            return;
        }
        Release();
    }
    /// <summary>
    /// Inner-shape accessors go through the DecoratedShapeSettings view of the same handle.
    /// </summary>
    public ShapeSettings GetInnerShape() => ((DecoratedShapeSettings)this).GetInnerShape();
    public void SetInnerShape(ShapeSettings value) => ((DecoratedShapeSettings)this).SetInnerShape(value);
    public Shape GetInnerShapePtr() => ((DecoratedShapeSettings)this).GetInnerShapePtr();
    public void SetInnerShapePtr(Shape value) => ((DecoratedShapeSettings)this).SetInnerShapePtr(value);
    /// <summary>
    /// Drops the shape cached by an earlier CreateShape so later setting changes take effect on the
    /// next build.
    /// </summary>
    public void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();
    public ulong GetUserData() => ((ShapeSettings)this).GetUserData();
    public void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);
    /// <summary>
    /// The handle must be set at construction; a zero value marks a null wrapper.
    /// </summary>
    public required Handle Pointer { get; init; }
    public unsafe bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps a raw native pointer without adding a reference, so the caller keeps ownership of
    /// whatever count that pointer carries.
    /// </summary>
    public static unsafe implicit operator OffsetCenterOfMassShapeSettings(void* ptr) => new() { Pointer = new((nint)ptr) };

    /// <summary>
    /// Typed wrapper around the raw pointer so handles of different native types cannot be mixed
    /// up.
    /// </summary>
    public record struct Handle(nint Value);
}
