/*
 * Wraps a native settings object for a rotated and translated inner shape, using the same
 * one-handle layout as the shape wrapper. Position and rotation have their own native getters and
 * setters. The inner-shape members go through a DecoratedShapeSettings bit-cast view, and the rest
 * go through a ShapeSettings view. CreateShape returns a Shape built from these settings, and
 * Dispose releases any non-null handle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// A shape that rotates and/or translates another shape.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RotatedTranslatedShapeSettings, Handle>))]
public readonly partial struct RotatedTranslatedShapeSettings : IDisposable, IInteropHandle<RotatedTranslatedShapeSettings.Handle, RotatedTranslatedShapeSettings>, INullable
{
    public static RotatedTranslatedShapeSettings Create()
    {
        return Jolt.PInvoke.RotatedTranslatedShapeSettings_Create();
    }

    /// <summary>
    /// The two positional overloads differ only in the inner shape: this one takes a ShapeSettings,
    /// the next one an existing Shape. Neither result is null-checked.
    /// </summary>
    public static RotatedTranslatedShapeSettings Create(
        float3 position,
        floatQuat rotation,
        ShapeSettings shape)
    {
        return Jolt.PInvoke.RotatedTranslatedShapeSettings_Create_2(position, rotation, shape);
    }

    public static RotatedTranslatedShapeSettings Create(
        float3 position,
        floatQuat rotation,
        Shape shape)
    {
        return Jolt.PInvoke.RotatedTranslatedShapeSettings_Create_3(position, rotation, shape);
    }

    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    /// <summary>
    /// Returns a raw Ptr for the requested RTTI, as reported by the ShapeSettings view.
    /// </summary>
    public Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    public Shape CreateShape()
    {
        return ((ShapeSettings)this).CreateShape();
    }
    
    public float3 GetPosition()
    {
        return Jolt.PInvoke.RotatedTranslatedShapeSettings_GetPosition(this);
    }

    /// <summary>
    /// Writes straight into the native settings. Nothing is kept on the managed side, because the
    /// struct holds only the handle.
    /// </summary>
    public void SetPosition(float3 value)
    {
        Jolt.PInvoke.RotatedTranslatedShapeSettings_SetPosition(this, value);
    }

    public floatQuat GetRotation()
    {
        return Jolt.PInvoke.RotatedTranslatedShapeSettings_GetRotation(this);
    }

    public void SetRotation(floatQuat value)
    {
        Jolt.PInvoke.RotatedTranslatedShapeSettings_SetRotation(this, value);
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
    /// Unsafe.BitCast keeps the same handle bits, so the cast views share one native object.
    /// BitCast throws if the struct sizes differ.
    /// </summary>
    public static implicit operator DecoratedShapeSettings(RotatedTranslatedShapeSettings value)
    {
        return Unsafe.BitCast<RotatedTranslatedShapeSettings, DecoratedShapeSettings>(value);
    }

    public static implicit operator ShapeSettings(RotatedTranslatedShapeSettings value)
    {
        return Unsafe.BitCast<RotatedTranslatedShapeSettings, ShapeSettings>(value);
    }

    /// <summary>
    /// A zero handle is skipped, so disposing a default value makes no native call.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        
        Release();
    }

    /// <summary>
    /// GetInnerShape returns the inner ShapeSettings and GetInnerShapePtr returns the inner Shape.
    /// Each has a matching setter below.
    /// </summary>
    public ShapeSettings GetInnerShape()
    {
        return ((DecoratedShapeSettings)this).GetInnerShape();
    }

    public void SetInnerShape(ShapeSettings value)
    {
        ((DecoratedShapeSettings)this).SetInnerShape(value);
    }

    public Shape GetInnerShapePtr()
    {
        return ((DecoratedShapeSettings)this).GetInnerShapePtr();
    }

    public void SetInnerShapePtr(Shape value)
    {
        ((DecoratedShapeSettings)this).SetInnerShapePtr(value);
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

    /// <summary>
    /// True for default values and for values made from a null pointer.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer unchecked.
    /// </summary>
    public static unsafe implicit operator RotatedTranslatedShapeSettings(void* ptr) => new RotatedTranslatedShapeSettings { Pointer = new Handle((nint)ptr) };
}
