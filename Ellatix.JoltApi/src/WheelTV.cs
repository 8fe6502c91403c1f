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
/// Value-type view of a native wheel built from WheelSettingsTV, holding only its native address.
/// Track-specific members call WheelTV_ exports. Wheel-level state is read through a Wheel
/// reinterpretation of the same pointer.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<WheelTV, WheelTV.Handle>))]
public readonly struct WheelTV :
        IDisposable, IInteropHandle<WheelTV.Handle, WheelTV>, INullable
{
    public record struct Handle(nint Value) :
            IEquatable<Handle>;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Returns whatever handle WheelTV_Create yields for the given settings; GetSettings later
    /// reads a WheelSettingsTV back through WheelTV_GetSettings.
    /// </summary>
    public static WheelTV Create(WheelSettingsTV wheel) => Jolt.PInvoke.WheelTV_Create(wheel);

    /// <summary>
    /// Passes this wheel and the VehicleConstraint handle straight to the native export; nothing is
    /// computed on the managed side.
    /// </summary>
    public void CalculateAngularVelocity(VehicleConstraint constraint) => Jolt.PInvoke.WheelTV_CalculateAngularVelocity(this, constraint);

    public WheelSettingsTV GetSettings() => Jolt.PInvoke.WheelTV_GetSettings(this);

    /// <summary>
    /// The native export reports success through an out value rather than a return value; a result
    /// of zero means it rejected the index.
    /// </summary>
    public void Update(uint wheelIndex, float deltaTime, VehicleConstraint constraint)
        { uint __invokeResult;
        Jolt.PInvoke.WheelTV_Update(this, wheelIndex, deltaTime, constraint, out __invokeResult);
        // For example, if the native side writes 0 for wheelIndex 7, the exception carries
        // ParamName "wheelIndex" and ActualValue 7; any nonzero result returns normally.
        if (__invokeResult == 0) throw new ArgumentOutOfRangeException("wheelIndex", wheelIndex, "Expected an index below the number of wheels."); }

    /// <summary>
    /// The track index is a signed int that is read and written only through WheelTV_ exports, here
    /// and in SetTrackIndex.
    /// </summary>
    public int GetTrackIndex() => Jolt.PInvoke.WheelTV_GetTrackIndex(this);

    public float GetBrakeImpulse() => Jolt.PInvoke.WheelTV_GetBrakeImpulse(this);

    public float GetCombinedLateralFriction() => Jolt.PInvoke.WheelTV_GetCombinedLateralFriction(this);

    public float GetCombinedLongitudinalFriction() => Jolt.PInvoke.WheelTV_GetCombinedLongitudinalFriction(this);

    public void SetTrackIndex(int value) => Jolt.PInvoke.WheelTV_SetTrackIndex(this, value);

    public void SetBrakeImpulse(float value) => Jolt.PInvoke.WheelTV_SetBrakeImpulse(this, value);

    public void SetCombinedLateralFriction(float value) => Jolt.PInvoke.WheelTV_SetCombinedLateralFriction(this, value);

    public void SetCombinedLongitudinalFriction(float value) => Jolt.PInvoke.WheelTV_SetCombinedLongitudinalFriction(this, value);

    /// <summary>
    /// Same unchecked pointer wrap as the other handle types; (WheelTV)(void*)0 has IsNull true.
    /// </summary>
    public static unsafe implicit operator WheelTV(void* ptr) => new WheelTV { Pointer = new((nint)ptr) };

    /// <summary>
    /// From here on, angles, contact data, suspension and solver lambdas are read through the
    /// bit-cast Wheel view, so they report on the same native wheel.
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
    /// Both Solve methods forward their impulse bounds and return the Wheel method's bool
    /// unchanged.
    /// </summary>
    public bool SolveLongitudinalConstraintPart(VehicleConstraint constraint, float minImpulse, float maxImpulse) => ((Wheel)this).SolveLongitudinalConstraintPart(constraint, minImpulse, maxImpulse);

    public bool SolveLateralConstraintPart(VehicleConstraint constraint, float minImpulse, float maxImpulse) => ((Wheel)this).SolveLateralConstraintPart(constraint, minImpulse, maxImpulse);

    public void SetAngularVelocity(float vel) => ((Wheel)this).SetAngularVelocity(vel);

    public void SetRotationAngle(float angle) => ((Wheel)this).SetRotationAngle(angle);

    public void SetSteerAngle(float angle) => ((Wheel)this).SetSteerAngle(angle);

    /// <summary>
    /// Unsafe.BitCast keeps the pointer bits, so the Wheel value addresses the same native wheel;
    /// both structs must be the same size.
    /// </summary>
    public static implicit operator Wheel(WheelTV value) => Unsafe.BitCast<WheelTV, Wheel>(value);

    /// <summary>
    /// Ends the native wheel through WheelTV_Destroy rather than through Release as WheelSettingsWV
    /// does, and it makes no IsNull check first.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.WheelTV_Destroy(this);

    }
