/*
 * Wraps a native quaternion-based rotation constraint helper, laid out like the Euler version as a
 * single handle whose members call the native side directly. The main difference is that
 * CalculateConstraintProperties also takes the inverse initial orientation. As a result, the
 * quaternion from GetInvInitialOrientation is passed both there and to SolvePositionConstraint.
 * Dispose destroys the native instance outright.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Helper class that calculates the inverse effective mass and impulse for a rotation constraint using quaternions.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RotationQuatConstraintPart, Handle>))]
public readonly unsafe partial struct RotationQuatConstraintPart : IDisposable, IInteropHandle<RotationQuatConstraintPart.Handle, RotationQuatConstraintPart>, INullable
{
    public static RotationQuatConstraintPart Create()
    {
        return Jolt.PInvoke.RotationQuatConstraintPart_Create();
    }

    public static floatQuat GetInvInitialOrientation(Body body1, Body body2)
    {
        return Jolt.PInvoke.RotationQuatConstraintPart_GetInvInitialOrientation(body1, body2);
    }

    /// <summary>
    /// invInitialOrientation should be the same quaternion that is later handed to
    /// SolvePositionConstraint, typically obtained from GetInvInitialOrientation.
    /// </summary>
    public void CalculateConstraintProperties(
        Body body1,
        in float4x4 rotation1,
        Body body2,
        in float4x4 rotation2,
        floatQuat invInitialOrientation)
    {
        Jolt.PInvoke.RotationQuatConstraintPart_CalculateConstraintProperties(this, body1, in rotation1, body2,
            in rotation2, invInitialOrientation);
    }
    
    public void Deactivate()
    {
        Jolt.PInvoke.RotationQuatConstraintPart_Deactivate(this);
    }

    public bool IsActive()
    {
        return Jolt.PInvoke.RotationQuatConstraintPart_IsActive(this);
    }

    /// <summary>
    /// warmStartImpulseRatio is passed to the native call unchanged.
    /// </summary>
    public void WarmStart(Body body1, Body body2, float warmStartImpulseRatio)
    {
        Jolt.PInvoke.RotationQuatConstraintPart_WarmStart(this, body1, body2, warmStartImpulseRatio);
    }

    /// <summary>
    /// The bool is returned exactly as the native solve reports it.
    /// </summary>
    public bool SolveVelocityConstraint(Body body1, Body body2)
    {
        return Jolt.PInvoke.RotationQuatConstraintPart_SolveVelocityConstraint(this, body1, body2);
    }

    public bool SolvePositionConstraint(Body body1, Body body2, floatQuat invInitialOrientation, float baumgarte)
    {
        return Jolt.PInvoke.RotationQuatConstraintPart_SolvePositionConstraint(this, body1, body2, invInitialOrientation,
            baumgarte);
    }

    /// <summary>
    /// Returns the accumulated lambda as a float3 read from the native instance.
    /// </summary>
    public float3 GetTotalLambda()
    {
        return Jolt.PInvoke.RotationQuatConstraintPart_GetTotalLambda(this);
    }
    
    public void Dispose()
    {
        // Disposing the struct.
        Jolt.PInvoke.RotationQuatConstraintPart_Destroy(this);
    }

    /// <summary>
    /// Pointer-sized native address, where zero means no instance.
    /// </summary>
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer unchecked. A null pointer gives a value whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator RotationQuatConstraintPart(void* ptr) => new RotationQuatConstraintPart { Pointer = new Handle((nint)ptr) };
}
