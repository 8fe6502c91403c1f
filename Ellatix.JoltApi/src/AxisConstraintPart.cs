/*
 * Wraps a native axis constraint part as a handle-only struct whose methods each forward to the
 * PInvoke function of matching name, passing this handle first. It mirrors the angle part but
 * works along a world-space axis between two anchor offsets. Property setup therefore also takes
 * r1PlusU and r2, and warm starting and position solving take the axis as well. A caller primes
 * the part with one CalculateConstraintProperties variant, may warm start, solves velocity and
 * position, and can read the accumulated lambda; the wrapper enforces none of this order. Copies
 * share the native part, which Dispose frees once.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AxisConstraintPart, Handle>))]
public readonly partial struct AxisConstraintPart : IDisposable, IInteropHandle<AxisConstraintPart.Handle, AxisConstraintPart>, INullable
{
    /// <summary>
    /// Each call allocates a new native part that remains owned by the caller until Dispose.
    /// </summary>
    public static AxisConstraintPart Create() => PInvoke.AxisConstraintPart_Create();

    /// <summary>
    /// r1PlusU is passed for body1 and r2 for body2 in that interleaved order, so swapping the
    /// bodies also means swapping these vectors. The bias default of 0 applies only through this
    /// defining declaration.
    /// </summary>
    public partial void CalculateConstraintProperties(Body body1,
                                                      float3 r1PlusU,
                                                      Body body2,
                                                      float3 r2,
                                                      float3 worldSpaceAxis,
                                                      float bias = 0);
    /// <summary>
    /// Besides the plain arguments, the softened variants take deltaTime and the current error c.
    /// They then take either frequency and damping, stiffness and damping, or a SpringSettings
    /// value.
    /// </summary>
    public partial void CalculateConstraintPropertiesWithFrequencyAndDamping(float deltaTime,
                                                                             Body body1,
                                                                             float3 r1PlusU,
                                                                             Body body2,
                                                                             float3 r2,
                                                                             float3 worldSpaceAxis,
                                                                             float bias,
                                                                             float c,
                                                                             float frequency,
                                                                             float damping);
    public partial void CalculateConstraintPropertiesWithStiffnessAndDamping(float deltaTime,
                                                                             Body body1,
                                                                             float3 r1PlusU,
                                                                             Body body2,
                                                                             float3 r2,
                                                                             float3 worldSpaceAxis,
                                                                             float bias,
                                                                             float c,
                                                                             float stiffness,
                                                                             float damping);
    /// <summary>
    /// The limit and motor variants share one signature and differ only in the native function they
    /// call.
    /// </summary>
    public partial void CalculateConstraintPropertiesWithSettingsForLimit(float deltaTime,
                                                                          Body body1,
                                                                          float3 r1PlusU,
                                                                          Body body2,
                                                                          float3 r2,
                                                                          float3 worldSpaceAxis,
                                                                          float bias,
                                                                          float c,
                                                                          SpringSettings springSettings);
    public partial void CalculateConstraintPropertiesWithSettingsForMotor(float deltaTime,
                                                                           Body body1,
                                                                           float3 r1PlusU,
                                                                           Body body2,
                                                                           float3 r2,
                                                                           float3 worldSpaceAxis,
                                                                           float bias,
                                                                           float c,
                                                                           SpringSettings springSettings);
    /// <summary>
    /// Deactivate and IsActive reset or read native state only; nothing on the managed side tracks
    /// activity.
    /// </summary>
    public partial void Deactivate();
    public partial bool IsActive();
    /// <summary>
    /// Unlike AngleConstraintPart.WarmStart this also takes worldSpaceAxis, as does
    /// SolvePositionConstraint below.
    /// </summary>
    public partial void WarmStart(Body body1, Body body2, float3 worldSpaceAxis, float warmStartImpulseRatio);
    /// <summary>
    /// minLambda and maxLambda clamp the accumulated lambda that GetTotalLambda returns afterwards;
    /// the native bool comes back unchanged.
    /// </summary>
    public partial bool SolveVelocityConstraint(Body body1, Body body2, float3 worldSpaceAxis, float minLambda, float maxLambda);
    public partial float GetTotalLambda();
    /// <summary>
    /// c is the position error along the axis and baumgarte the fraction of it to correct; the
    /// result is passed through.
    /// </summary>
    public partial bool SolvePositionConstraint(Body body1, Body body2, float3 worldSpaceAxis, float c, float baumgarte);
    public partial void Dispose();

    public partial void CalculateConstraintProperties(Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias) => PInvoke.AxisConstraintPart_CalculateConstraintProperties(this, body1, r1PlusU, body2, r2, worldSpaceAxis, bias);

    public partial void CalculateConstraintPropertiesWithFrequencyAndDamping(float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, float frequency, float damping) => PInvoke.AxisConstraintPart_CalculateConstraintPropertiesWithFrequencyAndDamping(this, deltaTime, body1, r1PlusU, body2, r2, worldSpaceAxis, bias, c, frequency, damping);

    public partial void CalculateConstraintPropertiesWithStiffnessAndDamping(float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, float stiffness, float damping) => PInvoke.AxisConstraintPart_CalculateConstraintPropertiesWithStiffnessAndDamping(this, deltaTime, body1, r1PlusU, body2, r2, worldSpaceAxis, bias, c, stiffness, damping);

    public partial void CalculateConstraintPropertiesWithSettingsForLimit(float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings) => PInvoke.AxisConstraintPart_CalculateConstraintPropertiesWithSettingsForLimit(this, deltaTime, body1, r1PlusU, body2, r2, worldSpaceAxis, bias, c, springSettings);

    public partial void CalculateConstraintPropertiesWithSettingsForMotor(float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings) => PInvoke.AxisConstraintPart_CalculateConstraintPropertiesWithSettingsForMotor(this, deltaTime, body1, r1PlusU, body2, r2, worldSpaceAxis, bias, c, springSettings);

    public partial void Deactivate() => PInvoke.AxisConstraintPart_Deactivate(this);

    public partial bool IsActive() => PInvoke.AxisConstraintPart_IsActive(this);

    public partial void WarmStart(Body body1, Body body2, float3 worldSpaceAxis, float warmStartImpulseRatio) => PInvoke.AxisConstraintPart_WarmStart(this, body1, body2, worldSpaceAxis, warmStartImpulseRatio);

    public partial bool SolveVelocityConstraint(Body body1, Body body2, float3 worldSpaceAxis, float minLambda, float maxLambda) => PInvoke.AxisConstraintPart_SolveVelocityConstraint(this, body1, body2, worldSpaceAxis, minLambda, maxLambda);

    public partial float GetTotalLambda() => PInvoke.AxisConstraintPart_GetTotalLambda(this);

    public partial bool SolvePositionConstraint(Body body1, Body body2, float3 worldSpaceAxis, float c, float baumgarte) => PInvoke.AxisConstraintPart_SolvePositionConstraint(this, body1, body2, worldSpaceAxis, c, baumgarte);

    /// <summary>
    /// Frees the native part; all copies of this struct then hold the same stale handle and must
    /// not be used.
    /// </summary>
    public partial void Dispose() => PInvoke.AxisConstraintPart_Destroy(this);

    /// <summary>
    /// Value equality from the record struct means two handles are equal exactly when their
    /// addresses are.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// Must be set in an initializer, yet a defaulted struct still carries address zero, which
    /// IsNull catches.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only checks for zero; a non-zero handle that was already disposed still reports false.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Performs no validation: the pointer is stored as is, so converting null gives a part whose
    /// IsNull is true.
    /// </summary>
    public static unsafe implicit operator AxisConstraintPart(void* ptr) => new AxisConstraintPart { Pointer = new Handle((nint)ptr) };
}
