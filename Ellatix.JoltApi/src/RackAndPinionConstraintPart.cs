/*
 * Wraps a native rack-and-pinion constraint part in a value-type handle and forwards each call to
 * a matching PInvoke entry point. Unlike the constraint wrapper, this type has its own Create and
 * Dispose pair, and Dispose calls the native destroy function. CalculateConstraintProperties and
 * SolveVelocityConstraint take the same bodies, axes and ratio in the same order. WarmStart and
 * SolvePositionConstraint take only the two bodies plus their own scalar arguments.
 */
namespace Ellatix.JoltApi;

using Numerics;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RackAndPinionConstraintPart, RackAndPinionConstraintPart.Handle>))]
public readonly partial struct RackAndPinionConstraintPart : IDisposable, IInteropHandle<RackAndPinionConstraintPart.Handle, RackAndPinionConstraintPart>, INullable
{
    public static RackAndPinionConstraintPart Create()
        => PInvoke.RackAndPinionConstraintPart_Create();

    public void CalculateConstraintProperties
        (Body body1, float3 worldSpaceHingeAxis, Body body2, float3 worldSpaceSliderAxis,
            float ratio) =>
        PInvoke.RackAndPinionConstraintPart_CalculateConstraintProperties
        (this, body1, worldSpaceHingeAxis, body2, worldSpaceSliderAxis, ratio);

    public void Deactivate()
        => PInvoke.RackAndPinionConstraintPart_Deactivate(this);

    public bool IsActive()
        => PInvoke.RackAndPinionConstraintPart_IsActive(this);

    public void WarmStart
        (Body body1, Body body2, float warmStartImpulseRatio) =>
        PInvoke.RackAndPinionConstraintPart_WarmStart
        (this, body1, body2, warmStartImpulseRatio);

    /// <summary>
    /// Returns the native call's bool unchanged; this wrapper does not interpret it.
    /// </summary>
    public bool SolveVelocityConstraint
        (Body body1, float3 worldSpaceHingeAxis, Body body2, float3 worldSpaceSliderAxis,
            float ratio) =>
        PInvoke.RackAndPinionConstraintPart_SolveVelocityConstraint
        (this, body1, worldSpaceHingeAxis, body2, worldSpaceSliderAxis, ratio);

    public float GetTotalLambda()
        => PInvoke.RackAndPinionConstraintPart_GetTotalLambda(this);

    /// <summary>
    /// The c and baumgarte values pass straight through, with no range check here.
    /// </summary>
    public bool SolvePositionConstraint
        (Body body1, Body body2, float c, float baumgarte) =>
        PInvoke.RackAndPinionConstraintPart_SolvePositionConstraint
        (this, body1, body2, c, baumgarte);

    /// <summary>
    /// Calls the native destroy entry point without first testing IsNull. Every copy of the struct
    /// holds the same handle value, so all copies are affected.
    /// </summary>
    public void Dispose()
        => PInvoke.RackAndPinionConstraintPart_Destroy(this);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator RackAndPinionConstraintPart(void* ptr) => new RackAndPinionConstraintPart { Pointer = new Handle((nint)ptr) };
}
