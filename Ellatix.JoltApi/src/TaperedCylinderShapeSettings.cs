/*
 * Wraps a native settings object for a tapered cylinder, held as a pointer-sized handle that every
 * copy of the value shares. Settings are created either empty or from a half height, top and
 * bottom radii, an optional convex radius and an optional material. They are then adjusted through
 * paired getters and setters that call the native side directly. CreateShape, type queries and
 * reference counting are forwarded after converting to ShapeSettings. The implicit conversions
 * reinterpret the handle for use where ConvexShapeSettings or ShapeSettings is expected.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[Mark<GenerateNative, InteropHandle, GenerateUsings>]
[NativeMarshalling(typeof(InteropHandleMarshaller<TaperedCylinderShapeSettings, TaperedCylinderShapeSettings.Handle>))]
public unsafe readonly partial struct TaperedCylinderShapeSettings : IInteropHandle<TaperedCylinderShapeSettings.Handle, TaperedCylinderShapeSettings>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_Create"/>
    public static TaperedCylinderShapeSettings Create()
    {
        // Returned without an IsNull check.
        return Jolt.PInvoke.TaperedCylinderShapeSettings_Create();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_Create_2"/>
    public static TaperedCylinderShapeSettings Create(float halfHeightOfTaperedCylinder, float topRadius, float bottomRadius, float convexRadius = 0.05f, PhysicsMaterial material = default)
    {
        // convexRadius defaults to 0.05 and material to its default value. No argument is checked
        // on this side before the native call.
        return Jolt.PInvoke.TaperedCylinderShapeSettings_Create_2(halfHeightOfTaperedCylinder, topRadius, bottomRadius, convexRadius, material);
    }
    
    /// <inheritdoc cref="Jolt.PInvoke.ShapeSettings_GetRTTI"/>
    [MarkInherited(InheritedUsing.All)]
    public new RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    /// <inheritdoc cref="Jolt.PInvoke.ShapeSettings_CastTo"/>
    [MarkInherited(InheritedUsing.All)]
    public new Ptr CastTo(RTTI rtti)
    {
        // Gives back an untyped Ptr, obtained through ShapeSettings.
        return ((ShapeSettings)this).CastTo(rtti);
    }

    /// <inheritdoc cref="Jolt.PInvoke.ShapeSettings_CreateShape"/>
    [MarkInherited(InheritedUsing.All)]
    public new Shape CreateShape()
    {
        // Forwarded to ShapeSettings, and the returned Shape is not checked for null here.
        // TaperedCylinderShape.Create(settings), by contrast, throws on a null result.
        return ((ShapeSettings)this).CreateShape();
    }


    #region Properties

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_GetHalfHeight"/>
    public float GetHalfHeight()
    {
        return Jolt.PInvoke.TaperedCylinderShapeSettings_GetHalfHeight(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_SetHalfHeight"/>
    public void SetHalfHeight(float value)
    {
        // Each setter writes straight to the native object, so every copy of this value sees the
        // change, and no range check happens here.
        Jolt.PInvoke.TaperedCylinderShapeSettings_SetHalfHeight(this, value);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_GetTopRadius"/>
    public float GetTopRadius()
    {
        return Jolt.PInvoke.TaperedCylinderShapeSettings_GetTopRadius(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_SetTopRadius"/>
    public void SetTopRadius(float value)
    {
        // Writes the top radius on the shared native object.
        Jolt.PInvoke.TaperedCylinderShapeSettings_SetTopRadius(this, value);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_GetBottomRadius"/>
    public float GetBottomRadius()
    {
        return Jolt.PInvoke.TaperedCylinderShapeSettings_GetBottomRadius(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_SetBottomRadius"/>
    public void SetBottomRadius(float value)
    {
        // Writes the bottom radius on the shared native object.
        Jolt.PInvoke.TaperedCylinderShapeSettings_SetBottomRadius(this, value);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_GetConvexRadius"/>
    public float GetConvexRadius()
    {
        return Jolt.PInvoke.TaperedCylinderShapeSettings_GetConvexRadius(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShapeSettings_SetConvexRadius"/>
    public void SetConvexRadius(float value)
    {
        // Writes the convex radius on the shared native object, with no check against the other
        // radii.
        Jolt.PInvoke.TaperedCylinderShapeSettings_SetConvexRadius(this, value);
    }
    #endregion
    
    /// <inheritdoc cref="Jolt.PInvoke.ReferenceTarget_AddRef"/>
    [MarkInherited(InheritedUsing.All)]
    public new void AddRef()
    {
        ((ShapeSettings)this).AddRef();
    }

    /// <inheritdoc cref="Jolt.PInvoke.ReferenceTarget_Release"/>
    [MarkInherited(InheritedUsing.All)]
    public new void Release()
    {
        ((ShapeSettings)this).Release();
    }

    /// <inheritdoc cref="Jolt.PInvoke.ReferenceTarget_GetRefCount"/>
    [MarkInherited(InheritedUsing.All)]
    public new uint GetRefCount()
    {
        // Reference counting goes through ShapeSettings and acts on the single native object
        // behind every copy.
        return ((ShapeSettings)this).GetRefCount();
    }

    /// <summary>
    /// Bit cast of the handle: both types must be the same size, and no type check happens.
    /// </summary>
    [Mark<GenerateNative, InteropHandle, GenerateUsings>(ExcludeBase = true)]
    public static implicit operator ConvexShapeSettings(TaperedCylinderShapeSettings value) => Unsafe.BitCast<TaperedCylinderShapeSettings, ConvexShapeSettings>(value);
    [Mark<GenerateNative, InteropHandle, GenerateUsings>(ExcludeBase = true)]
    public static implicit operator ShapeSettings(TaperedCylinderShapeSettings value) => Unsafe.BitCast<TaperedCylinderShapeSettings, ShapeSettings>(value);

    /// <summary>
    /// Raw native address. Record equality compares the address.
    /// </summary>
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only a zero handle counts as null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer unchecked. A null pointer yields a handle that IsNull reports as null.
    /// </summary>
    public static unsafe implicit operator TaperedCylinderShapeSettings(void* ptr) => new TaperedCylinderShapeSettings { Pointer = new Handle((nint)ptr) };
}
