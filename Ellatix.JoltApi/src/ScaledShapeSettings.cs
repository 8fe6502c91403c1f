/*
 * Wraps native settings for a scaled shape in a handle-only struct. The Create overloads and the
 * scale accessors call their own PInvoke entry points. Every other member reinterprets the handle
 * as ShapeSettings or DecoratedShapeSettings through a bit cast and forwards to that wrapper. The
 * settings are reference counted through AddRef and Release, and Dispose drops one reference when
 * the handle is non-zero.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ScaledShapeSettings, Handle>))]
public readonly partial struct ScaledShapeSettings : IDisposable, IInteropHandle<ScaledShapeSettings.Handle, ScaledShapeSettings>, INullable
{
    public static ScaledShapeSettings Create()
    {
        return PInvoke.ScaledShapeSettings_Create();
    }

    /// <summary>
    /// The wrapped shape can come from another settings object or, in the next overload, from an
    /// already built Shape. Neither result is checked for null, unlike
    /// ScaledShape.Create(ScaledShapeSettings).
    /// </summary>
    public static ScaledShapeSettings Create(ShapeSettings shape, float3 scale)
    {
        return PInvoke.ScaledShapeSettings_Create_2(shape, scale);
    }

    public static ScaledShapeSettings Create(Shape shape, float3 scale)
    {
        return PInvoke.ScaledShapeSettings_Create_3(shape, scale);
    }

    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }
    
    public Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    /// <summary>
    /// Builds through ShapeSettings; ScaledShape.Create(ScaledShapeSettings) is a separate path
    /// that throws when its native result is null.
    /// </summary>
    public Shape CreateShape()
    {
        return ((ShapeSettings)this).CreateShape();
    }

    public float3 GetScale()
    {
        return PInvoke.ScaledShapeSettings_GetScale(this);
    }

    /// <summary>
    /// Writes straight to the native settings; nothing here validates the value.
    /// </summary>
    public void SetScale(float3 value)
    {
        PInvoke.ScaledShapeSettings_SetScale(this, value);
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

    public static implicit operator DecoratedShapeSettings(ScaledShapeSettings value)
    {
        return Unsafe.BitCast<ScaledShapeSettings, DecoratedShapeSettings>(value);
    }
    
    public static implicit operator ShapeSettings(ScaledShapeSettings value)
    {
        return Unsafe.BitCast<ScaledShapeSettings, ShapeSettings>(value);
    }
    
    /// <summary>
    /// A zero handle returns early; otherwise one reference is released while the struct keeps
    /// holding the same handle.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }
            
        Release();
    }

    /// <summary>
    /// The inner shape can be read or set either as settings or as a built Shape pointer, and both
    /// pairs forward to DecoratedShapeSettings.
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

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ScaledShapeSettings(void* ptr) => new ScaledShapeSettings { Pointer = new Handle((nint)ptr) };
}
