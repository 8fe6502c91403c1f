// ReSharper disable All

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Memory;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Value-type view of a native wheel built from WheelSettingsWV, holding only its native address.
/// Members specific to this wheel, including torque and slip, use WheelWV_ exports. Shared wheel
/// state goes through a Wheel reinterpretation of the same pointer.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<WheelWV, WheelWV.Handle>))]
public readonly struct WheelWV :
        IDisposable, IInteropHandle<WheelWV.Handle, WheelWV>, INullable
{
    public record struct Handle(nint Value) :
            IEquatable<Handle>;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// The settings value is marshalled as its handle, and the new wheel's handle comes back from
    /// WheelWV_Create.
    /// </summary>
    public static WheelWV Create(WheelSettingsWV wheel) => Jolt.PInvoke.WheelWV_Create(wheel);

    /// <summary>
    /// Torque and deltaTime go to the native export unchanged; the wrapper does no scaling or range
    /// checks.
    /// </summary>
    public void ApplyTorque(float torque, float deltaTime) => Jolt.PInvoke.WheelWV_ApplyTorque(this, torque, deltaTime);

    /// <summary>
    /// The returned settings value is an ordinary handle; calling Dispose on it runs Release on
    /// that native settings object.
    /// </summary>
    public WheelSettingsWV GetSettings() => Jolt.PInvoke.WheelWV_GetSettings(this);

    /// <summary>
    /// Success comes back through an out value; zero means the native side rejected wheelIndex.
    /// </summary>
    public void Update(uint wheelIndex, float deltaTime, VehicleConstraint constraint)
        { uint __invokeResult;
        Jolt.PInvoke.WheelWV_Update(this, wheelIndex, deltaTime, constraint, out __invokeResult);
        // For example, a zero result for wheelIndex 3 throws with ParamName "wheelIndex" and
        // ActualValue 3; any nonzero value returns normally.
        if (__invokeResult == 0) throw new ArgumentOutOfRangeException("wheelIndex", wheelIndex, "Expected an index below the number of wheels."); }

    public float GetCombinedLateralFriction() => Jolt.PInvoke.WheelWV_GetCombinedLateralFriction(this);

    public float GetBrakeImpulse() => Jolt.PInvoke.WheelWV_GetBrakeImpulse(this);

    public float GetCombinedLongitudinalFriction() => Jolt.PInvoke.WheelWV_GetCombinedLongitudinalFriction(this);

    /// <summary>
    /// Slip values are kept on the native side and change here only through SetLateralSlip and
    /// SetLongitudinalSlip.
    /// </summary>
    public float GetLateralSlip() => Jolt.PInvoke.WheelWV_GetLateralSlip(this);

    public float GetLongitudinalSlip() => Jolt.PInvoke.WheelWV_GetLongitudinalSlip(this);

    public void SetCombinedLateralFriction(float value) => Jolt.PInvoke.WheelWV_SetCombinedLateralFriction(this, value);

    public void SetBrakeImpulse(float value) => Jolt.PInvoke.WheelWV_SetBrakeImpulse(this, value);

    public void SetCombinedLongitudinalFriction(float value) => Jolt.PInvoke.WheelWV_SetCombinedLongitudinalFriction(this, value);

    public void SetLateralSlip(float value) => Jolt.PInvoke.WheelWV_SetLateralSlip(this, value);

    public void SetLongitudinalSlip(float value) => Jolt.PInvoke.WheelWV_SetLongitudinalSlip(this, value);

    /// <summary>
    /// Wraps any raw pointer without a check; a null pointer gives Pointer.Value 0 and IsNull true.
    /// </summary>
    public static unsafe implicit operator WheelWV(void* ptr) => new WheelWV { Pointer = new((nint)ptr) };

    /// <summary>
    /// The remaining getters and setters, up to the conversion operator, forward through the
    /// bit-cast Wheel view of this same pointer.
    /// </summary>
    public float GetAngularVelocity() => ((Wheel)this).GetAngularVelocity();

    public float GetRotationAngle() => ((Wheel)this).GetRotationAngle();

    public float GetSteerAngle() => ((Wheel)this).GetSteerAngle();

    public bool HasContact() => ((Wheel)this).HasContact();

    public uint GetContactBodyID() => ((Wheel)this).GetContactBodyID();

    public uint GetContactSubShapeID() => ((Wheel)this).GetContactSubShapeID();

    public Ellatix.Numerics.float3 GetContactPosition() => ((Wheel)this).GetContactPosition();

    public Ellatix.Numerics.float3 GetContactPointVelocity() => ((Wheel)this).GetContactPointVelocity();

    public Ellatix.Numerics.float3 GetContactNormal() => ((Wheel)this).GetContactNormal();

    public Ellatix.Numerics.float3 GetContactLongitudinal() => ((Wheel)this).GetContactLongitudinal();

    public Ellatix.Numerics.float3 GetContactLateral() => ((Wheel)this).GetContactLateral();

    public float GetSuspensionLength() => ((Wheel)this).GetSuspensionLength();

    public bool HasHitHardPoint() => ((Wheel)this).HasHitHardPoint();

    public float GetSuspensionLambda() => ((Wheel)this).GetSuspensionLambda();

    public float GetLongitudinalLambda() => ((Wheel)this).GetLongitudinalLambda();

    public float GetLateralLambda() => ((Wheel)this).GetLateralLambda();

    /// <summary>
    /// Returns the Wheel solver's bool as is; the impulse bounds pass through untouched.
    /// </summary>
    public bool SolveLongitudinalConstraintPart(VehicleConstraint constraint, float minImpulse, float maxImpulse) => ((Wheel)this).SolveLongitudinalConstraintPart(constraint, minImpulse, maxImpulse);

    public bool SolveLateralConstraintPart(VehicleConstraint constraint, float minImpulse, float maxImpulse) => ((Wheel)this).SolveLateralConstraintPart(constraint, minImpulse, maxImpulse);

    public void SetAngularVelocity(float vel) => ((Wheel)this).SetAngularVelocity(vel);

    public void SetRotationAngle(float angle) => ((Wheel)this).SetRotationAngle(angle);

    public void SetSteerAngle(float angle) => ((Wheel)this).SetSteerAngle(angle);

    /// <summary>
    /// Reinterprets the handle bits as Wheel, which requires both structs to be the same size, so
    /// the Wheel view addresses this native wheel.
    /// </summary>
    public static implicit operator Wheel(WheelWV value) => Unsafe.BitCast<WheelWV, Wheel>(value);

    /// <summary>
    /// Ends the native wheel through WheelWV_Destroy with no IsNull check, unlike the reference
    /// release in WheelSettingsWV.Dispose.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.WheelWV_Destroy(this);

    }
