/*
 * Wraps a native constraint part whose solver steps are driven from managed code. Create allocates
 * it, and CalculateConstraintProperties prepares it from two bodies, four vectors and a ratio.
 * WarmStart, SolveVelocityConstraint and SolvePositionConstraint then act on the same bodies. Each
 * method forwards its arguments unchanged and in order to Jolt.PInvoke along with this handle, and
 * Dispose releases it.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IndependentAxisConstraintPart, IndependentAxisConstraintPart.Handle>))]
public readonly struct IndependentAxisConstraintPart : IDisposable, IInteropHandle<IndependentAxisConstraintPart.Handle, IndependentAxisConstraintPart>, INullable
{
    public static IndependentAxisConstraintPart Create()
    {
        return Jolt.PInvoke.IndependentAxisConstraintPart_Create();
    }

    //
    // Summary:
    //     Calculate properties used during the functions below
    public void CalculateConstraintProperties(Body body1, Body body2, float3 r1, float3 n1, float3 r2, float3 n2, float ratio)
    {
        // Of the vectors, only r1 and r2 are unique to this call; WarmStart and both Solve methods
        // take n1, n2 and ratio again as separate arguments.
        Jolt.PInvoke.IndependentAxisConstraintPart_CalculateConstraintProperties(this, body1, body2, r1, n1, r2, n2, ratio);
    }

    //
    // Summary:
    //     Deactivate this constraint.
    public void Deactivate()
    {
        Jolt.PInvoke.IndependentAxisConstraintPart_Deactivate(this);
    }

    /// <summary>
    /// Check if constraint is active.
    /// </summary>
    public bool IsActive()
    {
        // The native result is explicitly cast to bool, as are the results of both Solve methods.
        return (bool)Jolt.PInvoke.IndependentAxisConstraintPart_IsActive(this);
    }

    /// <summary>
    /// Warm starting.
    /// </summary>
    public void WarmStart(Body body1, Body body2, float3 n1, float3 n2, float ratio, float warmStartImpulseRatio)
    {
        Jolt.PInvoke.IndependentAxisConstraintPart_WarmStart(this, body1, body2, n1, n2, ratio, warmStartImpulseRatio);
    }

    /// <summary>
    /// Solve velocity constraint.
    /// </summary>
    public bool SolveVelocityConstraint(Body body1, Body body2, float3 n1, float3 n2, float ratio, float minLambda, float maxLambda)
    {
        // minLambda and maxLambda go to the native side unchanged; this wrapper applies no check
        // that minLambda is at most maxLambda.
        return (bool)Jolt.PInvoke.IndependentAxisConstraintPart_SolveVelocityConstraint(this, body1, body2, n1, n2, ratio, minLambda, maxLambda);
    }

    /// <summary>
    /// Get total lambda that was applied this iteration.
    /// </summary>
    public float GetTotalLambda()
    {
        // Returns the native float as is, with no managed caching of the value.
        return Jolt.PInvoke.IndependentAxisConstraintPart_GetTotalLambda(this);
    }

    /// <summary>
    /// Solve position constraint.
    /// </summary>
    public bool SolvePositionConstraint(Body body1, Body body2, float3 n1, float3 n2, float ratio, float c, float baumgarte)
    {
        return (bool)Jolt.PInvoke.IndependentAxisConstraintPart_SolvePositionConstraint(this, body1, body2, n1, n2, ratio, c, baumgarte);
    }

    public void Dispose()
    {
        Jolt.PInvoke.IndependentAxisConstraintPart_Destroy(this);
    }

    /// <summary>
    /// Pointer to memory allocated on the Jolt's side.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator IndependentAxisConstraintPart(void* ptr)
    {
        // A null void* yields a struct whose IsNull is true, because the pointer converts to nint
        // 0.
        return new IndependentAxisConstraintPart { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
