/*
 * Wraps native settings for a six-degree-of-freedom constraint as a readonly struct around one
 * pointer-sized handle. Field getters and setters call Jolt.PInvoke directly. Per-axis operations
 * let native code validate the Axis and report through an out flag, while the two indexed getters
 * validate their index locally before calling. Reference counting, serialization and constraint
 * creation are reached by reinterpreting the handle as ConstraintSettings or
 * TwoBodyConstraintSettings.
 */
#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SixDOFConstraintSettings, SixDOFConstraintSettings.Handle>))]
public readonly partial struct SixDOFConstraintSettings : IDisposable, IInteropHandle<SixDOFConstraintSettings.Handle, SixDOFConstraintSettings>, INullable
{
    /// Constraint axes. The first 3 axes are the translation axes, second 3 the rotation axes.
    public enum Axis
    {
        /// <summary>
        /// TranslationX through RotationZ take the values 0 to 5, so an Axis value can double as an
        /// index; for example, (uint)Axis.RotationX is 3.
        /// </summary>
        TranslationX,
        TranslationY,
        TranslationZ,
        RotationX,
        RotationY,
        RotationZ,
        /// <summary>
        /// Num is 6, the count of real axes. It is itself an Axis value, so a loop over the axes
        /// should stop before reaching it.
        /// </summary>
        Num,
        /// <summary>
        /// Computed as TranslationZ + 1 = 3, the count of translation axes. It has the same value 3
        /// as RotationX, so the two compare equal.
        /// </summary>
        NumTranslation = TranslationZ + 1,
    }

    public static SixDOFConstraintSettings Create()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_Create();
    }

    public new RTTI GetRTTI()
    {
        return ((ConstraintSettings)this).GetRTTI();
    }

    public new Ellatix.Pointers.Ptr CastTo(RTTI rtti)
    {
        // The result is returned exactly as the base wrapper produced it, with no null check on
        // this side.
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    public new void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        // Builds the constraint through the TwoBodyConstraintSettings view and returns a
        // TwoBodyConstraint wrapper, not a SixDOFConstraint. SixDOFConstraint.Create, by contrast,
        // uses its own native entry point and returns the specific type.
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    public void MakeFreeAxis(Axis axis)
    {
        // Native code reports an invalid axis through inRange. The exception comes after the call,
        // so it signals the rejection after the fact rather than preventing the call.
        Jolt.PInvoke.SixDOFConstraintSettings_MakeFreeAxis(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }
    }

    public bool IsFreeAxis(Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraintSettings_IsFreeAxis(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return (bool)result;
    }

    public void MakeFixedAxis(Axis axis)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_MakeFixedAxis(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }
    }

    public bool IsFixedAxis(Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraintSettings_IsFixedAxis(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return (bool)result;
    }

    public void SetLimitedAxis(Axis axis, float min, float max)
    {
        // min and max go to native code unchecked, and nothing here requires min <= max.
        Jolt.PInvoke.SixDOFConstraintSettings_SetLimitedAxis(this, axis, min, max, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }
    }

    public ConstraintSpace GetSpace()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetSpace(this);
    }

    public void SetSpace(ConstraintSpace value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetSpace(this, value);
    }

    public float3 GetPosition1()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetPosition1(this);
    }

    /// <summary>
    /// The position and axis setters pass each vector through unchanged. No normalization is
    /// applied, and nothing checks that the X and Y axes are orthogonal.
    /// </summary>
    public void SetPosition1(float3 value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetPosition1(this, value);
    }

    public float3 GetAxisX1()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetAxisX1(this);
    }

    public void SetAxisX1(float3 value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetAxisX1(this, value);
    }

    public float3 GetAxisY1()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetAxisY1(this);
    }

    public void SetAxisY1(float3 value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetAxisY1(this, value);
    }

    public float3 GetPosition2()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetPosition2(this);
    }

    public void SetPosition2(float3 value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetPosition2(this, value);
    }

    public float3 GetAxisX2()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetAxisX2(this);
    }

    public void SetAxisX2(float3 value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetAxisX2(this, value);
    }

    public float3 GetAxisY2()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetAxisY2(this);
    }

    public void SetAxisY2(float3 value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetAxisY2(this, value);
    }

    /// Type of swing twist constraint
    public SwingType GetSwingType()
    {
        return Jolt.PInvoke.SixDOFConstraintSettings_GetSwingType(this);
    }

    public void SetSwingType(SwingType value)
    {
        Jolt.PInvoke.SixDOFConstraintSettings_SetSwingType(this, value);
    }

    public SpringSettings GetLimitsSpringSettings(uint index)
    {
        // Checked locally rather than through a native flag. Because index is a uint, negatives
        // are impossible; indices 0 to 2 pass and 3 throws, which matches Axis.NumTranslation.
        if (index >= 3)
        {
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below 3.");
        }

        return Jolt.PInvoke.SixDOFConstraintSettings_GetLimitsSpringSettings(this, index);
    }

    public MotorSettings GetMotorSettings(uint index)
    {
        // Same local check with a limit of 6: indices from (uint)Axis.TranslationX = 0 to
        // (uint)Axis.RotationZ = 5 are accepted, and (uint)Axis.Num = 6 throws.
        if (index >= 6)
        {
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below 6.");
        }

        return Jolt.PInvoke.SixDOFConstraintSettings_GetMotorSettings(this, index);
    }

    /// <summary>
    /// Reference counting goes through the ConstraintSettings view, so all wrapper copies of one
    /// handle share a single count.
    /// </summary>
    public new void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    public new void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    public new uint GetRefCount()
    {
        return ((ConstraintSettings)this).GetRefCount();
    }

    public static implicit operator TwoBodyConstraintSettings(SixDOFConstraintSettings value)
    {
        // Unsafe.BitCast keeps the handle bits unchanged and needs both structs to be the same
        // size, throwing NotSupportedException otherwise.
        return Unsafe.BitCast<SixDOFConstraintSettings, TwoBodyConstraintSettings>(value);
    }

    public static implicit operator ConstraintSettings(SixDOFConstraintSettings value)
    {
        return Unsafe.BitCast<SixDOFConstraintSettings, ConstraintSettings>(value);
    }

    public void Dispose()
    {
        // A zero handle is skipped, so a default wrapper never reaches the native Release.
        if (IsNull())
        {
            return;
        }

        // Pointer stays set after Release. Calling Dispose again on the same wrapper or on a copy
        // releases again.
        Release();
    }

    /// <summary>
    /// The enabled flag, priority, step overrides, draw size and user data all forward unchanged to
    /// the ConstraintSettings view.
    /// </summary>
    public new bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    public new void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    public new uint GetConstraintPriority()
    {
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    public new void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    public new uint GetNumVelocityStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    public new void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    public new uint GetNumPositionStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    public new void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    public new float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    public new void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    public new ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    public new void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }

    /// <summary>
    /// As a record struct, Handle has value equality: handles are equal exactly when their pointers
    /// are equal.
    /// </summary>
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without changing any reference count. A null pointer produces a wrapper
    /// whose IsNull returns true.
    /// </summary>
    public static unsafe implicit operator SixDOFConstraintSettings(void* ptr) => new SixDOFConstraintSettings { Pointer = new Handle((nint)ptr) };
}
