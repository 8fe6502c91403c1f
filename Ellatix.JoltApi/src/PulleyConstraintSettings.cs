/*
 * Wraps native pulley-constraint settings in a pointer-sized handle whose copies share one native
 * object. The pulley geometry, ratio and length bounds go straight to native getters and setters.
 * Inherited members bit-cast the handle to ConstraintSettings or TwoBodyConstraintSettings and
 * call that wrapper. Create(body1, body2) passes these settings through the two-body view to build
 * a constraint. Lifetime is reference counted, with Dispose sending one Release per non-null call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// A pulley constraint.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PulleyConstraintSettings, PulleyConstraintSettings.Handle>))]
public readonly unsafe struct PulleyConstraintSettings
    : IDisposable,
        INullable,
        IInteropHandle<PulleyConstraintSettings.Handle, PulleyConstraintSettings>
{
    /// <summary>
    /// Returns the handle from the native constructor without touching its reference count.
    /// </summary>
    public static PulleyConstraintSettings Create() => Jolt.PInvoke.PulleyConstraintSettings_Create();

    public RTTI GetRTTI()
    {
        // Unsafe.BitCast turns the same address into a ConstraintSettings value. It throws if the
        // struct sizes differ.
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
    /// Builds a constraint between the two bodies from the current values of these settings. Set
    /// geometry and limits first.
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    /// <summary>
    /// Space tells how the body and fixed points are interpreted, so set it together with them.
    /// </summary>
    public ConstraintSpace GetSpace() => Jolt.PInvoke.PulleyConstraintSettings_GetSpace(this);
    public void SetSpace(ConstraintSpace value) => Jolt.PInvoke.PulleyConstraintSettings_SetSpace(this, value);
    /// <summary>
    /// Each side of the pulley has a body point and a fixed point. Each accessor maps to its own
    /// native getter or setter.
    /// </summary>
    public float3 GetBodyPoint1() => Jolt.PInvoke.PulleyConstraintSettings_GetBodyPoint1(this);
    public void SetBodyPoint1(float3 value) => Jolt.PInvoke.PulleyConstraintSettings_SetBodyPoint1(this, value);
    public float3 GetFixedPoint1() => Jolt.PInvoke.PulleyConstraintSettings_GetFixedPoint1(this);
    public void SetFixedPoint1(float3 value) => Jolt.PInvoke.PulleyConstraintSettings_SetFixedPoint1(this, value);
    public float3 GetBodyPoint2() => Jolt.PInvoke.PulleyConstraintSettings_GetBodyPoint2(this);
    public void SetBodyPoint2(float3 value) => Jolt.PInvoke.PulleyConstraintSettings_SetBodyPoint2(this, value);
    public float3 GetFixedPoint2() => Jolt.PInvoke.PulleyConstraintSettings_GetFixedPoint2(this);
    public void SetFixedPoint2(float3 value) => Jolt.PInvoke.PulleyConstraintSettings_SetFixedPoint2(this, value);
    /// <summary>
    /// The ratio is stored and read back as a single float through the native object. This wrapper
    /// applies no range check.
    /// </summary>
    public float GetRatio() => Jolt.PInvoke.PulleyConstraintSettings_GetRatio(this);
    public void SetRatio(float value) => Jolt.PInvoke.PulleyConstraintSettings_SetRatio(this, value);
    /// <summary>
    /// Min and max are set separately here, while PulleyConstraint.SetLength takes both at once. No
    /// ordering between them is enforced in this struct.
    /// </summary>
    public float GetMinLength() => Jolt.PInvoke.PulleyConstraintSettings_GetMinLength(this);
    public void SetMinLength(float value) => Jolt.PInvoke.PulleyConstraintSettings_SetMinLength(this, value);
    public float GetMaxLength() => Jolt.PInvoke.PulleyConstraintSettings_GetMaxLength(this);
    public void SetMaxLength(float value) => Jolt.PInvoke.PulleyConstraintSettings_SetMaxLength(this, value);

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
    /// The implicit upcasts reinterpret the same bits. The resulting value shares the native object
    /// and its count without AddRef.
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(PulleyConstraintSettings value)
    {
        return Unsafe.BitCast<PulleyConstraintSettings, TwoBodyConstraintSettings>(value);
    }

    public static implicit operator ConstraintSettings(PulleyConstraintSettings value)
    {
        return Unsafe.BitCast<PulleyConstraintSettings, ConstraintSettings>(value);
    }

    /// <summary>
    /// A default handle has address zero, so Dispose returns early instead of releasing.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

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

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without AddRef; the reference stays with the pointer's source.
    /// </summary>
    public static implicit operator PulleyConstraintSettings(void* ptr) { return new() { Pointer = new((nint)ptr) }; }

    public record struct Handle(nint Value);
}
