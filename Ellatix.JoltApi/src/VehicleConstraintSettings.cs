/*
 * Exposes a native vehicle constraint settings object to C# as a struct holding only its handle.
 * Vehicle-specific members (up and forward vectors, maximum pitch/roll angle, wheels, anti-roll
 * bars, controller) call Jolt.PInvoke directly. The general constraint members are forwarded by
 * bit-casting the same handle to ConstraintSettings. Lifetime follows a reference count: AddRef
 * and Release adjust it, and Dispose releases once unless the handle is zero. The array setters
 * pin a managed span only for the length of one native call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// The NativeMarshalling attribute makes source-generated interop pass this struct through
/// InteropHandleMarshaller, which is how `this` reaches native code in each Jolt.PInvoke call.
/// Every copy holds the same handle, so all copies refer to one native object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleConstraintSettings, VehicleConstraintSettings.Handle>))]
public readonly struct VehicleConstraintSettings :
    IDisposable,
    IInteropHandle<VehicleConstraintSettings.Handle, VehicleConstraintSettings>,
    INullable
{
    /// <summary>
    /// Wraps the address that the native create call returns; manage its lifetime afterwards with
    /// AddRef, Release and Dispose.
    /// </summary>
    public static VehicleConstraintSettings Create() => Jolt.PInvoke.VehicleConstraintSettings_Create();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L66"/>
    public RTTI GetRTTI() => ((ConstraintSettings)this).GetRTTI();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L69"/>
    public Ptr CastTo(RTTI rtti) => ((ConstraintSettings)this).CastTo(rtti);

    /// <site href="jolt-physics/Jolt/Core/StreamTypes.h#L46"/>
    public void SaveBinaryState(StreamOut stream) => ((ConstraintSettings)this).SaveBinaryState(stream);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L39"/>
    public float3 GetUp() => Jolt.PInvoke.VehicleConstraintSettings_GetUp(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L39"/>
    public void SetUp(float3 value) => Jolt.PInvoke.VehicleConstraintSettings_SetUp(this, value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L40"/>
    public float3 GetForward() => Jolt.PInvoke.VehicleConstraintSettings_GetForward(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L40"/>
    public void SetForward(float3 value) => Jolt.PInvoke.VehicleConstraintSettings_SetForward(this, value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L41"/>
    public float GetMaxPitchRollAngle() => Jolt.PInvoke.VehicleConstraintSettings_GetMaxPitchRollAngle(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L41"/>
    public void SetMaxPitchRollAngle(float value) => Jolt.PInvoke.VehicleConstraintSettings_SetMaxPitchRollAngle(this,
        value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L42"/>
    public NativeArray<WheelSettings> GetWheels() =>
        new NativeArray<WheelSettings>(Jolt.PInvoke.VehicleConstraintSettings_GetWheels(this));

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L42"/>
    public void SetWheels(ReadOnlySpan<WheelSettings> value)
    {
        unsafe
        {
            // fixed pins the first element so the garbage collector cannot move the data while
            // native code reads it. For an empty span GetPinnableReference yields a null
            // reference, so native code receives a null pointer with a count of zero.
            fixed (WheelSettings* valuePtr = &value.GetPinnableReference())
            {
                // The pointer stays pinned only until the fixed block ends, so native code must
                // not keep it after this call returns.
                Jolt.PInvoke.VehicleConstraintSettings_SetWheels(this, valuePtr, (nuint)value.Length);
            }
        }
    }

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L44"/>
    [return: Fixed]
    public Span<VehicleAntiRollBar> GetAntiRollBars()
    {
        unsafe
        {
            // Native code fills in a view of its own anti-roll bar storage: a data pointer and an
            // element count.
            Jolt.PInvoke.VehicleConstraintSettings_GetAntiRollBars(this, out NativeSpanView span);
            // The span wraps native memory directly, so writes through it change the settings in
            // place, and it stays valid only while that storage does. checked turns a count above
            // int.MaxValue into an OverflowException instead of a negative length.
            return new Span<VehicleAntiRollBar>((void*)span.Data, checked((int)span.Count));
        }
    }

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L44"/>
    public void SetAntiRollBars(ReadOnlySpan<VehicleAntiRollBar> value)
    {
        unsafe
        {
            // Pinning works as in SetWheels: an empty span passes a null pointer and a count of
            // zero, valid only during this call.
            fixed (VehicleAntiRollBar* valuePtr = &value.GetPinnableReference())
            {
                Jolt.PInvoke.VehicleConstraintSettings_SetAntiRollBars(this, valuePtr, (nuint)value.Length);
            }
        }
    }

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L47"/>
    public VehicleControllerSettings GetController() => Jolt.PInvoke.VehicleConstraintSettings_GetController(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleConstraint.h#L47"/>
    public void SetController(VehicleControllerSettings value) => Jolt.PInvoke.VehicleConstraintSettings_SetController(
        this, value);

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L117"/>
    public void AddRef() => ((ConstraintSettings)this).AddRef();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L120"/>
    public void Release() => ((ConstraintSettings)this).Release();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L143"/>
    public uint GetRefCount() => ((ConstraintSettings)this).GetRefCount();

    /// <summary>
    /// Unsafe.BitCast reinterprets the handle bits, so the ConstraintSettings value names the same
    /// native object without touching its reference count. Both structs must be the same size. The
    /// forwarded general members depend on this conversion.
    /// </summary>
    public static implicit operator ConstraintSettings(VehicleConstraintSettings value) => Unsafe.BitCast<
        VehicleConstraintSettings, ConstraintSettings>(value);

    /// <summary>
    /// Each call on a non-null copy releases again, so dispose once per reference held, not once
    /// per struct copy.
    /// </summary>
    public void Dispose()
    {
        // A zero handle has no native object behind it, so disposing a default value does nothing.
        if (IsNull())
        {
            return;
        }

        Release();
    }

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L12"/>
    public bool GetEnabled() => ((ConstraintSettings)this).GetEnabled();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L15"/>
    public void SetEnabled(bool value) => ((ConstraintSettings)this).SetEnabled(value);

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L18"/>
    public uint GetConstraintPriority() => ((ConstraintSettings)this).GetConstraintPriority();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L21"/>
    public void SetConstraintPriority(uint value) => ((ConstraintSettings)this).SetConstraintPriority(value);

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L24"/>
    public uint GetNumVelocityStepsOverride() => ((ConstraintSettings)this).GetNumVelocityStepsOverride();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L27"/>
    public void SetNumVelocityStepsOverride(uint value) => ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L30"/>
    public uint GetNumPositionStepsOverride() => ((ConstraintSettings)this).GetNumPositionStepsOverride();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L33"/>
    public void SetNumPositionStepsOverride(uint value) => ((ConstraintSettings)this).SetNumPositionStepsOverride(value);

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L34"/>
    public float GetDrawConstraintSize() => ((ConstraintSettings)this).GetDrawConstraintSize();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L37"/>
    public void SetDrawConstraintSize(float value) => ((ConstraintSettings)this).SetDrawConstraintSize(value);

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L41"/>
    public ulong GetUserData() => ((ConstraintSettings)this).GetUserData();

    /// <site href="jolt-physics/Jolt/Physics/Constraints/Constraint.h#L44"/>
    public void SetUserData(ulong value) => ((ConstraintSettings)this).SetUserData(value);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// A null pointer yields a zero handle, which IsNull reports and Dispose skips.
    /// </summary>
    public static unsafe implicit operator VehicleConstraintSettings(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    /// <summary>
    /// As a record struct it compares by value, so two handles holding the same address are equal.
    /// </summary>
    public record struct Handle(nint Value);
}
