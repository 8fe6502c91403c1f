/*
 * Wraps a native wheel object by address and exposes its state through direct native calls. These
 * cover spin and steering angles, contact data, suspension and solver lambdas, and two
 * constraint-solving steps. Unlike the other vehicle wrappers it has no Create and does not
 * implement IDisposable, so values come from a raw pointer conversion or from native returns, and
 * this type never frees them. Bool8 results are converted to bool at each call.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Wheel, Wheel.Handle>))]
public readonly struct Wheel : IInteropHandle<Wheel.Handle, Wheel>, INullable
{
    /// <summary>
    /// Returns whatever settings handle native code reports for this wheel; nothing here creates or
    /// frees it.
    /// </summary>
    public WheelSettings GetSettings()
    {
        return Jolt.PInvoke.Wheel_GetSettings(this);
    }
    public float GetAngularVelocity()
    {
        return Jolt.PInvoke.Wheel_GetAngularVelocity(this);
    }
    public void SetAngularVelocity(float vel)
    {
        Jolt.PInvoke.Wheel_SetAngularVelocity(this, vel);
    }
    public float GetRotationAngle()
    {
        return Jolt.PInvoke.Wheel_GetRotationAngle(this);
    }
    public void SetRotationAngle(float angle)
    {
        Jolt.PInvoke.Wheel_SetRotationAngle(this, angle);
    }
    public float GetSteerAngle()
    {
        return Jolt.PInvoke.Wheel_GetSteerAngle(this);
    }
    public void SetSteerAngle(float angle)
    {
        Jolt.PInvoke.Wheel_SetSteerAngle(this, angle);
    }
    public bool HasContact()
    {
        return (bool)Jolt.PInvoke.Wheel_HasContact(this);
    }
    /// <summary>
    /// Contact body and sub-shape identifiers come back from native code as plain uint values.
    /// </summary>
    public uint GetContactBodyID()
    {
        return Jolt.PInvoke.Wheel_GetContactBodyID(this);
    }
    public uint GetContactSubShapeID()
    {
        return Jolt.PInvoke.Wheel_GetContactSubShapeID(this);
    }
    /// <summary>
    /// Vector results are float3 structs, so the caller receives a value copy, not a view of native
    /// state.
    /// </summary>
    public float3 GetContactPosition()
    {
        return Jolt.PInvoke.Wheel_GetContactPosition(this);
    }
    public float3 GetContactPointVelocity()
    {
        return Jolt.PInvoke.Wheel_GetContactPointVelocity(this);
    }
    public float3 GetContactNormal()
    {
        return Jolt.PInvoke.Wheel_GetContactNormal(this);
    }
    public float3 GetContactLongitudinal()
    {
        return Jolt.PInvoke.Wheel_GetContactLongitudinal(this);
    }
    public float3 GetContactLateral()
    {
        return Jolt.PInvoke.Wheel_GetContactLateral(this);
    }
    public float GetSuspensionLength()
    {
        return Jolt.PInvoke.Wheel_GetSuspensionLength(this);
    }
    public bool HasHitHardPoint()
    {
        return (bool)Jolt.PInvoke.Wheel_HasHitHardPoint(this);
    }
    public float GetSuspensionLambda()
    {
        return Jolt.PInvoke.Wheel_GetSuspensionLambda(this);
    }
    public float GetLongitudinalLambda()
    {
        return Jolt.PInvoke.Wheel_GetLongitudinalLambda(this);
    }
    public float GetLateralLambda()
    {
        return Jolt.PInvoke.Wheel_GetLateralLambda(this);
    }
    /// <summary>
    /// Passes this wheel, the constraint handle and the impulse bounds to native code and returns
    /// its Bool8 result as bool. The lateral variant below has the same shape.
    /// </summary>
    public bool SolveLongitudinalConstraintPart(VehicleConstraint constraint, float minImpulse, float maxImpulse)
    {
        return (bool)Jolt.PInvoke.Wheel_SolveLongitudinalConstraintPart(this, constraint, minImpulse, maxImpulse);
    }
    public bool SolveLateralConstraintPart(VehicleConstraint constraint, float minImpulse, float maxImpulse)
    {
        return (bool)Jolt.PInvoke.Wheel_SolveLateralConstraintPart(this, constraint, minImpulse, maxImpulse);
    }
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == default;

    /// <summary>
    /// A null pointer yields a value whose IsNull reports true.
    /// </summary>
    public static unsafe implicit operator Wheel(void* ptr) => new() { Pointer = new(checked((nint)ptr)) };

    public record struct Handle(nint Value);
}
