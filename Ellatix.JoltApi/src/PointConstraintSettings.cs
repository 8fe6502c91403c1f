/*
 * Wraps a native point-constraint settings object in one pointer-sized handle, so copying the
 * struct copies only the address. The point and space accessors call the native side directly.
 * Inherited members bit-cast the handle to ConstraintSettings or TwoBodyConstraintSettings and
 * call through that wrapper. Lifetime follows a reference count: AddRef and Release are forwarded,
 * and Dispose releases once per call on a non-null handle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Determines how two bodies are connected together using a point constraint.
/// A point constraint is the equivalent of a ball-and-socket joint.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PointConstraintSettings, PointConstraintSettings.Handle>))]
public readonly unsafe struct PointConstraintSettings
    : IDisposable,
        INullable,
        IInteropHandle<PointConstraintSettings.Handle, PointConstraintSettings>
{
    /// <summary>
    /// Returns the native constructor's handle unchanged; nothing on this side adjusts its
    /// reference count.
    /// </summary>
    public static PointConstraintSettings Create() => Jolt.PInvoke.PointConstraintSettings_Create();

    public RTTI GetRTTI()
    {
        // Unsafe.BitCast reinterprets the handle bits as a ConstraintSettings value, so the base
        // wrapper's call runs against the same native address. BitCast throws if the two struct
        // sizes differ.
        return ((ConstraintSettings)this).GetRTTI();
    }

    public Ptr CastTo(RTTI rtti)
    {
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// This two-argument overload builds a constraint joining body1 and body2, unlike the
    /// parameterless static factory that creates settings. It goes through the
    /// TwoBodyConstraintSettings view of the same handle.
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    /// <summary>
    /// Space tells how Point1 and Point2 are interpreted, so set it together with the points. Each
    /// setter writes straight into the native object.
    /// </summary>
    public ConstraintSpace GetSpace() => Jolt.PInvoke.PointConstraintSettings_GetSpace(this);
    public void SetSpace(ConstraintSpace value) => Jolt.PInvoke.PointConstraintSettings_SetSpace(this, value);
    public float3 GetPoint1() => Jolt.PInvoke.PointConstraintSettings_GetPoint1(this);
    public void SetPoint1(float3 value) => Jolt.PInvoke.PointConstraintSettings_SetPoint1(this, value);
    public float3 GetPoint2() => Jolt.PInvoke.PointConstraintSettings_GetPoint2(this);
    public void SetPoint2(float3 value) => Jolt.PInvoke.PointConstraintSettings_SetPoint2(this, value);

    public void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    public void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    public uint GetRefCount()
    {
        return ((ConstraintSettings)this).GetRefCount();
    }

    /// <summary>
    /// The implicit upcasts copy only the address, so the result shares the native object and its
    /// reference count. No AddRef happens here.
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(PointConstraintSettings value)
    {
        return Unsafe.BitCast<PointConstraintSettings, TwoBodyConstraintSettings>(value);
    }

    public static implicit operator ConstraintSettings(PointConstraintSettings value)
    {
        return Unsafe.BitCast<PointConstraintSettings, ConstraintSettings>(value);
    }

    /// <summary>
    /// A default struct has address zero, so disposing it does nothing instead of calling Release.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        // Each call drops one reference. Disposing two copies of the same handle releases twice.
        Release();
    }

    public bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    public void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    public uint GetConstraintPriority()
    {
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    public void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    public uint GetNumVelocityStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    public void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    public uint GetNumPositionStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    public void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    public float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    public void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    public ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }

    /// <summary>
    /// Required, so object-initializer construction must set the address. A default value still
    /// carries zero.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without AddRef, so whoever held the pointer keeps its reference.
    /// </summary>
    public static implicit operator PointConstraintSettings(void* ptr) { return new() { Pointer = new((nint)ptr) }; }

    /// <summary>
    /// Record struct, so two handles compare equal when their addresses match.
    /// </summary>
    public record struct Handle(nint Value);
}
