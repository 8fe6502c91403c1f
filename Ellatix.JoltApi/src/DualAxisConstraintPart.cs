namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.JoltApi;
using Ellatix.Numerics;

/// <summary>
/// Helper class for solving constraints that use 2 axis with the same effective mass.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<DualAxisConstraintPart, DualAxisConstraintPart.Handle>))]
public readonly struct DualAxisConstraintPart : IDisposable, IInteropHandle<DualAxisConstraintPart.Handle, DualAxisConstraintPart>, INullable
{
    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public static DualAxisConstraintPart Create()
    {
        // Not reference counted; the caller owns it and must dispose it once.
        return Jolt.PInvoke.DualAxisConstraintPart_Create();
    }

    /// <summary>
    /// Internal helper function to calculate the friction and normal effective mass.
    /// </summary>
    public void CalculateConstraintProperties(Body body1, in float4x4 rotation1, float3 r1PlusU, Body body2, in float4x4 rotation2, float3 r2, float3 n1, float3 n2)
    {
        // Must run before WarmStart or the solve calls, since those use the effective mass
        // computed here.
        Jolt.PInvoke.DualAxisConstraintPart_CalculateConstraintProperties(this, body1, in rotation1, r1PlusU, body2, in rotation2, r2, n1, n2);
    }

    /// <summary>
    /// Deactivate this constraint.
    /// </summary>
    public void Deactivate()
    {
        // After deactivation the stored impulse is gone, so the next warm start applies nothing.
        Jolt.PInvoke.DualAxisConstraintPart_Deactivate(this);
    }

    /// <summary>
    /// Check if constraint is active
    /// </summary>
    public bool IsActive()
    {
        // The native result is converted explicitly to a managed bool.
        return (bool)Jolt.PInvoke.DualAxisConstraintPart_IsActive(this);
    }

    /// <summary>
    /// Warm starting: Apply previous frame impulse
    /// </summary>
    public void WarmStart(Body body1, Body body2, float3 n1, float3 n2, float warmStartImpulseRatio)
    {
        // A ratio of one reapplies the full previous impulse, zero applies none.
        Jolt.PInvoke.DualAxisConstraintPart_WarmStart(this, body1, body2, n1, n2, warmStartImpulseRatio);
    }

    /// <summary>
    /// <![CDATA[Solve velocity constraint, returns true if the velocity changed.]]>
    /// </summary>
    public bool SolveVelocityConstraint(Body body1, Body body2, float3 n1, float3 n2)
    {
        // False means this iteration left the velocities unchanged.
        return (bool)Jolt.PInvoke.DualAxisConstraintPart_SolveVelocityConstraint(this, body1, body2, n1, n2);
    }

    /// <summary>
    /// <![CDATA[Solve position constraint, returns true if the position error is smaller than inBaumgarte * mLinearSlop.]]>
    /// </summary>
    public bool SolvePositionConstraint(Body body1, Body body2, float3 u, float3 n1, float3 n2, float baumgarte)
    {
        // True once the error is within baumgarte times linear slop.
        return (bool)Jolt.PInvoke.DualAxisConstraintPart_SolvePositionConstraint(this, body1, body2, u, n1, n2, baumgarte);
    }

    /// <summary>
    /// Destroys the instance.
    /// </summary>
    public void Dispose()
    {
        // Destroys directly without a null check; dispose only once and never on a default struct.
        Jolt.PInvoke.DualAxisConstraintPart_Destroy(this);
    }

    /// <summary>
    /// The native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Checks whether the native handle is null.
    /// </summary>
    public bool IsNull()
    {
        // Zero handle marks a wrapper with no native object.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a native pointer.
    /// </summary>
    public static unsafe implicit operator DualAxisConstraintPart(void* ptr)
    {
        return new DualAxisConstraintPart { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
