/*
 * Wraps a native helper that computes effective mass and impulses for a two-body rotation
 * constraint, with one handle per native instance. Each instance member is a direct native call
 * that passes this handle along with the bodies involved, so all solver state lives on the native
 * side. The static GetInvInitialOrientation helpers produce the quaternion that is later passed to
 * SolvePositionConstraint. Dispose destroys the native instance, because this type has no AddRef
 * or Release.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Helper class that calculates the inverse effective mass and impulse for a rotation (Euler axis) constraint.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RotationEulerConstraintPart, Handle>))]
public readonly partial struct RotationEulerConstraintPart : IDisposable, IInteropHandle<RotationEulerConstraintPart.Handle, RotationEulerConstraintPart>, INullable
{
    public static RotationEulerConstraintPart Create()
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_Create();
    }

    /// <summary>
    /// Static, so it needs no instance. Its result is the invInitialOrientation argument that
    /// SolvePositionConstraint expects.
    /// </summary>
    public static floatQuat GetInvInitialOrientation(Body body1, Body body2)
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_GetInvInitialOrientation(body1, body2);
    }

    /// <summary>
    /// Builds the same kind of quaternion from two axes per body instead of from the bodies. XY and
    /// XZ select which second axis is supplied.
    /// </summary>
    public static floatQuat GetInvInitialOrientationXY(float3 axisX1, float3 axisY1, float3 axisX2, float3 axisY2)
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_GetInvInitialOrientationXY(axisX1, axisY1, axisX2, axisY2);
    }

    public static floatQuat GetInvInitialOrientationXZ(float3 axisX1, float3 axisZ1, float3 axisX2, float3 axisZ2)
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_GetInvInitialOrientationXZ(axisX1, axisZ1, axisX2, axisZ2);
    }

    /// <summary>
    /// Takes a rotation matrix for each body. Unlike the quaternion version, it takes no initial
    /// orientation here.
    /// </summary>
    public void CalculateConstraintProperties(Body body1, in float4x4 rotation1, Body body2, in float4x4 rotation2)
    {
        Jolt.PInvoke.RotationEulerConstraintPart_CalculateConstraintProperties(this, body1, in rotation1, body2,
            in rotation2);
    }
    
    public void Deactivate()
    {
        Jolt.PInvoke.RotationEulerConstraintPart_Deactivate(this);
    }

    public bool IsActive()
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_IsActive(this);
    }

    public void WarmStart(Body body1, Body body2, float warmStartImpulseRatio)
    {
        Jolt.PInvoke.RotationEulerConstraintPart_WarmStart(this, body1, body2, warmStartImpulseRatio);
    }

    public bool SolveVelocityConstraint(Body body1, Body body2)
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_SolveVelocityConstraint(this, body1, body2);
    }

    /// <summary>
    /// baumgarte is passed through unchanged, along with the quaternion from one of the static
    /// helpers.
    /// </summary>
    public bool SolvePositionConstraint(Body body1, Body body2, floatQuat invInitialOrientation, float baumgarte)
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_SolvePositionConstraint(this, body1, body2, invInitialOrientation,
            baumgarte);
    }

    /// <summary>
    /// Returns the accumulated lambda as a float3, one component per axis.
    /// </summary>
    public float3 GetTotalLambda()
    {
        return Jolt.PInvoke.RotationEulerConstraintPart_GetTotalLambda(this);
    }

    /// <summary>
    /// The handle goes straight to the native destroy call.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.RotationEulerConstraintPart_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    /// <summary>
    /// True for default values and for values made from a null pointer.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator RotationEulerConstraintPart(void* ptr) => new RotationEulerConstraintPart { Pointer = new Handle((nint)ptr) };
}
