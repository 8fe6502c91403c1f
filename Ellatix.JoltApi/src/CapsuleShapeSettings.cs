/*
 * Wraps a native capsule shape settings object in a readonly struct that holds only its pointer,
 * so every copy refers to the same native object. The capsule radius, half height and validity
 * calls go straight to PInvoke. The inherited members reinterpret the same handle as ShapeSettings
 * or ConvexShapeSettings and forward to those wrappers. Dispose gives back one reference through
 * Release.
 */
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CapsuleShapeSettings, CapsuleShapeSettings.Handle>))]
public readonly struct CapsuleShapeSettings : System.IDisposable, IInteropHandle<CapsuleShapeSettings.Handle, CapsuleShapeSettings>, INullable
{
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a raw pointer as it is, with no AddRef and no null check; a null pointer gives a value
    /// whose IsNull returns true.
    /// </summary>
    public static unsafe implicit operator CapsuleShapeSettings(void* ptr) => new CapsuleShapeSettings { Pointer = new Handle((nint)ptr) };

    public static CapsuleShapeSettings Create()
    {
        return PInvoke.CapsuleShapeSettings_Create();
    }

    /// <summary>
    /// When material is omitted, its default value is passed to native code unchanged.
    /// </summary>
    public static CapsuleShapeSettings Create(float halfHeightOfCylinder, float radius, PhysicsMaterial material = default)
    {
        return PInvoke.CapsuleShapeSettings_Create_2(halfHeightOfCylinder, radius, material);
    }

    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    public Ellatix.Pointers.Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    public bool IsValid()
    {
        return PInvoke.CapsuleShapeSettings_IsValid(this);
    }

    public bool IsSphere()
    {
        return PInvoke.CapsuleShapeSettings_IsSphere(this);
    }

    /// <summary>
    /// Create a shape
    /// </summary>
    public Shape CreateShape()
    {
        return ((ShapeSettings)this).CreateShape();
    }

    /// <summary>
    /// Capsule properties
    /// </summary>
    public float GetRadius()
    {
        return PInvoke.CapsuleShapeSettings_GetRadius(this);
    }

    public void SetRadius(float value)
    {
        PInvoke.CapsuleShapeSettings_SetRadius(this, value);
    }

    public float GetHalfHeightOfCylinder()
    {
        return PInvoke.CapsuleShapeSettings_GetHalfHeightOfCylinder(this);
    }

    public void SetHalfHeightOfCylinder(float value)
    {
        PInvoke.CapsuleShapeSettings_SetHalfHeightOfCylinder(this, value);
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

    /// <summary>
    /// Unsafe.BitCast reinterprets the single handle field as the base wrapper, so the result
    /// points at the same native object and adds no reference.
    /// </summary>
    public static implicit operator ConvexShapeSettings(CapsuleShapeSettings value) => Unsafe.BitCast<CapsuleShapeSettings, ConvexShapeSettings>(value);

    public static implicit operator ShapeSettings(CapsuleShapeSettings value) => Unsafe.BitCast<CapsuleShapeSettings, ShapeSettings>(value);

    /// <summary>
    /// A null handle is skipped so Release never runs on a zero pointer; each copy that is disposed
    /// calls Release once, so disposing two copies of one handle releases twice.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
            return;
        Release();
    }

    public void SetDensity(float density)
    {
        ((ConvexShapeSettings)this).SetDensity(density);
    }

    public PhysicsMaterial GetMaterial()
    {
        return ((ConvexShapeSettings)this).GetMaterial();
    }

    public void SetMaterial(PhysicsMaterial value)
    {
        ((ConvexShapeSettings)this).SetMaterial(value);
    }

    public float GetDensity()
    {
        return ((ConvexShapeSettings)this).GetDensity();
    }

    public void ClearCachedResult()
    {
        ((ShapeSettings)this).ClearCachedResult();
    }

    /// <summary>
    /// User data value (can be used by the application for any purpose)
    /// </summary>
    public ulong GetUserData()
    {
        return ((ShapeSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((ShapeSettings)this).SetUserData(value);
    }
}
