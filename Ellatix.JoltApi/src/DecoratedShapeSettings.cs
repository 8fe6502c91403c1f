/*
 * Exposes native settings for a decorated shape as a value-type handle. The inner-shape getters
 * and setters call native functions of their own, in two pairs: one pair exchanges a ShapeSettings
 * and the other exchanges a built Shape. Everything else, including CreateShape and reference
 * counting, forwards through the ShapeSettings view produced by the implicit conversion. Dispose
 * releases one reference unless the handle is zero.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DecoratedShapeSettings, DecoratedShapeSettings.Handle>))]
public readonly partial struct DecoratedShapeSettings : IDisposable, IInteropHandle<DecoratedShapeSettings.Handle, DecoratedShapeSettings>, INullable
{
    public RTTI GetRTTI()
    {
        return ((ShapeSettings) this).GetRTTI();
    }
    
    public Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings) this).CastTo(rtti);
    }
    
    /// <summary>
    /// Paired with SetInnerShape; these go through a ShapeSettings-typed native accessor, separate
    /// from the Shape-typed GetInnerShapePtr and SetInnerShapePtr pair below.
    /// </summary>
    public ShapeSettings GetInnerShape()
    {
        return PInvoke.DecoratedShapeSettings_GetInnerShape(this);
    }
    
    public void SetInnerShape(ShapeSettings value)
    {
        PInvoke.DecoratedShapeSettings_SetInnerShape(this, value);
    }
    
    public Shape GetInnerShapePtr()
    {
        return PInvoke.DecoratedShapeSettings_GetInnerShapePtr(this);
    }
    
    public void SetInnerShapePtr(Shape value)
    {
        PInvoke.DecoratedShapeSettings_SetInnerShapePtr(this, value);
    }
    
    public void AddRef()
    {
        ((ShapeSettings) this).AddRef();
    }
    
    public void Release()
    {
        ((ShapeSettings) this).Release();
    }
    
    public uint GetRefCount()
    {
        return ((ShapeSettings) this).GetRefCount();
    }
    
    public static implicit operator ShapeSettings(DecoratedShapeSettings value) =>
        Unsafe.BitCast<DecoratedShapeSettings, ShapeSettings>(value);
    
    /// <summary>
    /// Returns early on a zero handle, so disposing a value made from a null pointer makes no
    /// native call; every other call releases one reference.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        Release();
    }
    
    public Shape CreateShape()
    {
        return ((ShapeSettings) this).CreateShape();
    }
    
    public void ClearCachedResult()
    {
        ((ShapeSettings) this).ClearCachedResult();
    }
    
    public ulong GetUserData()
    {
        return ((ShapeSettings) this).GetUserData();
    }
    
    public void SetUserData(ulong value)
    {
        ((ShapeSettings) this).SetUserData(value);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator DecoratedShapeSettings(void* ptr) => new DecoratedShapeSettings { Pointer = new Handle((nint)ptr) };
}
